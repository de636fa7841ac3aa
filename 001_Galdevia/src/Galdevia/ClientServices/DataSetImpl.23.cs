/*
 * Walks a data set's backing list forward by index, one element per MoveNext call. Current then
 * reads the list at that index, and the walk can't be restarted.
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
            /// <summary>
            /// Read from the list on each access, so it gives whatever now sits at the current
            /// index. It is meaningful only after MoveNext returned true.
            /// </summary>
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
                // Starts before the first element so the first MoveNext moves to index 0.
                currentIndex = -1;
            }

            public bool MoveNext()
            {
                lock (coreList.m_pDataSetList)
                {
                    int num;
                    // Count is checked on every call, so items appended during the walk are
                    // reached. An empty list returns false at once.
                    if ((num = currentIndex + 1) < coreList.m_pDataSetList.Count)
                    {
                        currentIndex = num;
                        return true;
                    }
                    return false;
                }
            }

            public void Reset()
            {
                // A new enumerator is needed to iterate again.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            protected void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                // Dispose(bool) holds no resources to release.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
