/*
 * Enumerates a DataSetImpl's m_pDataSetList by index: MoveNext advances a cursor under a lock on
 * that list, and Current reads the element at the cursor without the lock. A new enumerator is
 * needed to start again, since Reset throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;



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
                    // Reads without the lock and is valid only after MoveNext returned true,
                    // because the cursor starts at -1.
                    var res = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return res;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    object res = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return res;
                }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                this.coreList = lclList;
                // Minus one places the cursor before the first element, so the first MoveNext
                // moves to index 0.
                this.currentIndex = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public bool MoveNext()
            {
                Monitor.Enter(coreList.m_pDataSetList);
                try
                {
                    // Count is re-read on each call under the lock, e.g. with currentIndex 2 and
                    // count 3, index 3 fails the test, so false is returned and the cursor stays
                    // at 2.
                    int count = coreList.m_pDataSetList.Count;
                    int index = this.currentIndex + 1;
                    if (index < count)
                    {
                        currentIndex = index;
                        GC.KeepAlive(this);
                        return true;
                    }
                    GC.KeepAlive(this);
                    return false;
                }
                finally
                {
                    Monitor.Exit(coreList.m_pDataSetList);
                }
            }

            public void Reset()
            {
                // Every call throws.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }
    }
}
