/*
 * Walks the items of a DataSetImpl's m_pDataSetList by index. MoveNext advances the index while
 * holding a lock on that list, so the bounds check and the step happen together. Current then
 * reads the item at the stored index. Reset is not supported, so an enumerator can only make one
 * forward pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Galdevia.ClientServices
{
    partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            private DataSetImpl<T> coreList;
            private int currentIndex;

            public T Current
            {
                get { return coreList.m_pDataSetList[currentIndex]; }
            }

            object IEnumerator.Current
            {
                get { return this.coreList.m_pDataSetList[currentIndex]; }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starting at -1 means the first MoveNext moves to index 0, so Current is
                // meaningful only after MoveNext has returned true.
                currentIndex = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public bool MoveNext()
            {
                // The lock is taken on the list object itself, so reading Count and stepping the
                // index share one monitor with any other code that locks the same list.
                Monitor.Enter(this.coreList.m_pDataSetList);
                try
                {
                    // With Count 3, lastIndex is 2, so calls step 0, 1, 2 and then return false
                    // with the index left at 2; an empty list gives -1, so the first call returns
                    // false.
                    int lastIndex = this.coreList.m_pDataSetList.Count - 1;
                    int index = currentIndex;
                    if (index < lastIndex)
                    {
                        this.currentIndex = index + 1;
                        return true;
                    }

                    return false;
                }

                finally
                {
                    Monitor.Exit(this.coreList.m_pDataSetList);
                }
            }

            public void Reset()
            {
                // Restarting is impossible; callers needing another pass must obtain a new
                // enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
