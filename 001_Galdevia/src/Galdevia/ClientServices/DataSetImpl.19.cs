/*
 * Enumerates a DataSetImpl<T> forward only, reading items by index from the owning list's
 * m_pDataSetList. MoveNext locks that list while it checks the count and advances, and Current
 * reads the item at the index reached. Reset is not supported, and Dispose only suppresses
 * finalization.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SCPMedia;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class is used when DataSet is passed in properties as a parameter,
    /// instead of calling get on the individual properties.
    /// </summary>
    partial class DataSetImpl<T>: IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            private DataSetImpl<T> coreList;
            private int currentIndex;

            #region IEnumerator<T> Members

            public T Current
            {
                get
                {
                    return coreList.m_pDataSetList[currentIndex];
                }
            }
            #endregion

            #region IEnumerator Members

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return coreList.m_pDataSetList[currentIndex];
                }
            }

            #endregion
            public enumerator(DataSetImpl<T> lclList) 
            {
                coreList = lclList;
                // Starting before the first item means the first MoveNext moves to index 0.
                currentIndex = -1;
            }

            public bool MoveNext()
            {
                lock (coreList.m_pDataSetList)
                {
                    // With 3 items, maxIndex is 2, so indexes 0, 1 and 2 are visited and the
                    // fourth call returns false. An empty list gives -1, so the first call fails.
                    int maxIndex = coreList.m_pDataSetList.Count -1;
                    if (currentIndex < maxIndex)
                    {
                        currentIndex = currentIndex + 1;
                        return true;
                    }
                    else
                        return false;
                }
            }

            public void Reset()
            {
                // A fresh pass needs a new enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            protected  void Dispose(bool disposing)
            {
            }

            #region IDisposable Members

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        #endregion
        }
    }
}
