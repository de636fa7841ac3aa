namespace Galdevia.ClientServices
{
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Data set implmetation
/// </summary>
internal partial class DataSetImpl<T>: IList<T>
{
    #region Class(es)

    /// <summary>
    /// data set enumerator
    /// </summary>
    private sealed partial class enumerator: System.Collections.Generic.IEnumerator<T>
    {
        /// <summary>
        /// read only current item
        /// </summary>
        T System.Collections.Generic.IEnumerator<T>.Current 
        {
            get 
            {
                return this.coreList.m_pDataSetList[this.currentIndex];
            }
        }

        /// <summary>
        /// read only current item
        /// </summary>
        object System.Collections.IEnumerator.Current 
        {
            get 
            {
                return this.coreList.m_pDataSetList[this.currentIndex];
            }
        }

        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="lclList">DataSetImpl impl.</param>
        public enumerator(DataSetImpl<T> lclList)
        {
            this.coreList = lclList;
            // Starts before the first item, so MoveNext must return true before Current is read.
            this.currentIndex = -1;
        }

        /// <summary>
        /// move to the next item
        /// </summary>
        /// <returns>true/false</returns>
        public bool MoveNext()
        {
            // The lock is taken on the underlying list itself and held only while the index is
            // compared and advanced, so Current reads without it.
            var myLock = coreList.m_pDataSetList;
            lock (myLock)
            {
                // Count is read again on every call, so an empty list returns false at once and
                // the index never moves past the last item.
                if ((this.currentIndex < (this.coreList.m_pDataSetList.Count - 1)))
                {
                    this.currentIndex = (this.currentIndex + 1);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// unsupported operation
        /// </summary>
        void System.Collections.IEnumerator.Reset() 
        {
			// To walk the items again, create a new enumerator.
			throw new NotSupportedException("Invalid operation for data set.");
        }

        /// <summary>
        /// dispose data set
        /// </summary>
        /// <param name="disposing">disposing initiated by managed code?</param>
        protected void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// dispose data set
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    
    #endregion
}
}
