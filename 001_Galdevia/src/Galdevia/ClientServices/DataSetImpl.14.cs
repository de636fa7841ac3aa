/*
 * Walks a DataSetImpl's m_pDataSetList by position for foreach and LINQ callers. A constructed
 * enumerator sits before the first element, MoveNext advances one index under a lock on that list,
 * and Current reads the element at that index. Reset is refused and disposal holds no resources.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            public T Current
            {
                get
                {
                    // No bounds check here, so a valid read relies on a preceding MoveNext that
                    // returned true.
                    T element = coreList.m_pDataSetList[currentIndex];
                    System.GC.KeepAlive(this);
                    return element;
                }
            }
            public object Current2
            {
                get
                {
                    object element = coreList.m_pDataSetList[currentIndex];
                    System.GC.KeepAlive(this);
                    return element;
                }
            }

            /// <summary>
            /// Non-generic callers go through Current2, which returns the element as object and so
            /// boxes value types.
            /// </summary>
            object IEnumerator.Current
            {
                get { return Current2; }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starting at -1 makes the first MoveNext land on index 0.
                currentIndex = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public bool MoveNext()
            {
                // Locking the list makes reading Count and advancing one atomic step against other
                // code locking the same object.
                System.Threading.Monitor.Enter(coreList.m_pDataSetList);
                bool result;
                try
                {
                    int lastIndex = coreList.m_pDataSetList.Count - 1;
                    int index = currentIndex;
                    // With Count 3, lastIndex is 2, so the index goes -1 to 0, 1, 2 and the next
                    // call returns false. An empty list gives -1 and false at once.
                    if (index < lastIndex)
                    {
                        currentIndex = index + 1;
                        System.GC.KeepAlive(this);
                        result = true;
                    }
                    else
                    {
                        System.GC.KeepAlive(this);
                        result = false;
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(coreList.m_pDataSetList);
                }
                return result;
            }

            public void Reset()
            {
                // To enumerate again, callers must request a new enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            private void ReleaseResources()
            {
            }

            protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }

            public void Dispose()
            {
                // Dispose(true) has an empty body, so disposal only suppresses finalization.
                Dispose(true);
                System.GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }
    }
}
