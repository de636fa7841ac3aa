/*
 * Forward-only enumerator over the owning data set's m_pDataSetList. MoveNext advances an index
 * cursor while holding a lock on that list, and Current reads the element at that index. Reset is
 * not supported, so iterating again needs a new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T>: IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            public T Current
            {
                get
                {
                    // Reads at the index MoveNext last set, without taking the list's lock.
                    return coreList.m_pDataSetList[currentIndex];
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return coreList.m_pDataSetList[currentIndex];
                }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starts before the first element, so the first MoveNext moves to index 0.
                currentIndex = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public bool MoveNext()
            {
                Monitor.Enter(coreList.m_pDataSetList);
                try
                {
                    int num;
                    // Last valid index. For an empty list it is -1, so MoveNext returns false at
                    // once. Count is read again on each call.
                    int num2 = coreList.m_pDataSetList.Count - 1;
                    num = currentIndex;
                    if (num < num2)
                    {
                        currentIndex = num + 1;
                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(coreList.m_pDataSetList);
                }
            }

            public void Reset()
            {
                throw new NotSupportedException("Invalid operation for data set.");
            }

            private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }

            /// <summary>
            /// The disposing overload has no body, so disposal releases nothing.
            /// </summary>
            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
