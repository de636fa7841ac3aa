/*
 * Walks a DataSetImpl by advancing an index over its m_pDataSetList. Each MoveNext re-reads the
 * list's count under a lock on that list, so items added during enumeration are still reached.
 */
using System;
using System.Collections;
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
                // Starts before the first item, so Current is only valid once MoveNext has
                // returned true.
                currentIndex = -1;
            }

            public bool MoveNext()
            {
                lock (coreList.m_pDataSetList)
                {
                    // Example: with 3 items count is 2, so the index goes 0, 1, 2 and the fourth
                    // call returns false; an empty list stops at once.
                    var count = coreList.m_pDataSetList.Count - 1;
                    if (currentIndex < count)
                    {
                        currentIndex++;
                        return true;
                    }
                    return false;
                }
            }

            public void Reset()
            {
                // Rewinding is refused, so starting over needs a new enumerator.
                throw new System.NotSupportedException("Invalid operation for data set.");
            }

            protected void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
