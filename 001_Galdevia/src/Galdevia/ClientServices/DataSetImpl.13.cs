/*
 * Walks a DataSetImpl's m_pDataSetList by index, locking the list only while advancing. Current
 * reads the list at the current index without taking the lock, so it is meaningful only after
 * MoveNext has returned true. Reset is not supported, and Dispose does nothing beyond suppressing
 * finalization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            #region Implementation of IEnumerator

            /// <summary>
            /// Used to retreive the current object in the enumraotor.
            /// </summary>
            public T Current { get { return coreList.m_pDataSetList[currentIndex]; } }

            object IEnumerator.Current
			{
                get { return coreList.m_pDataSetList[currentIndex]; }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starts one before the first item so the first MoveNext lands on index 0.
                currentIndex = -1;
            }
            /// <summary>
            /// Used to move to the next item in the enumeration.
            /// </summary>
            public bool MoveNext()
            {
                Monitor.Enter(coreList.m_pDataSetList);
                try
                {

                    // Count is reread on every call, so items added during enumeration are still
                    // reached. For Count 3, the index moves through 0, 1 and 2, and then MoveNext
                    // returns false. An empty list gives -1, so MoveNext returns false at once.
                    var lclMaxIndex = coreList.m_pDataSetList.Count - 1;
                    if (currentIndex < lclMaxIndex)
                    {
                        currentIndex += 1;
                        return true;
                    }
                    return false;
                }
                finally { Monitor.Exit(coreList.m_pDataSetList); }
            }
            /// <summary>
            /// Used to reset the enumerator.
            /// </summary>
            public void Reset()
            {
                // Because restarting throws, callers must create a new enumerator to iterate
                // again.
                throw new NotSupportedException("Invalid operation for data set.");
            }
            #endregion

            #region IDisposable Support
            private void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion

        }
    }

}
