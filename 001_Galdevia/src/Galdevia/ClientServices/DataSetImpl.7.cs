/*
 * Walks the items of the enclosing DataSetImpl's m_pDataSetList by index. The enumerator starts
 * before the first item, MoveNext advances under a lock on that list, and Current reads the list
 * at the current position. Reset is not supported, so each enumerator runs only once.
 */
using System.Collections.Generic;
using System;
using System.Collections;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>, IEnumerator, IDisposable
        {
            private readonly DataSetImpl<T> coreList;
            /// <summary>
            /// Position in m_pDataSetList; -1 means before the first item.
            /// </summary>
            private int currentIndex;

            public T Current
            {
                get { return coreList.m_pDataSetList[currentIndex]; }
            }

            object IEnumerator.Current
            {
                get { return coreList.m_pDataSetList[currentIndex]; }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                currentIndex = -1;
            }

            public bool MoveNext()
            {
                lock (coreList.m_pDataSetList)
                {
                    // Count is read again on every call, so items added during the walk are
                    // reached; with 3 items, calls move to 0, 1 and 2, then return false.
                    int lastIndex = coreList.m_pDataSetList.Count - 1;
                    if (currentIndex < lastIndex)
                    {
                        currentIndex++;
                        return true;
                    }
                    return false;
                }
            }

            public void Reset()
            {
                // Starting over needs a new enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            public void Dispose()
            {
                GC.SuppressFinalize(this);
            }
        }
    }
}
