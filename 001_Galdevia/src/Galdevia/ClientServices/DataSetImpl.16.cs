using System;
using System.Collections.Generic;
using System.Threading;
using scpmediadll;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Defines a DataSet Object class for the csharp class.
    /// </summary>
    /// <typeparam name="T">Template Object to be used.</typeparam>
    internal partial class DataSetImpl<T> : IList<T>
    {
    #region IEnumerator<T>

        /// <summary>
        /// Defines a DataSetEnumerator Class for the csharp class.
        /// </summary>
        private sealed partial class enumerator : IEnumerator<T>
        {
            #region IEnumerator<T> Members
        
            /// <summary>
            /// IEnumrator Current Field
            /// </summary>
            T IEnumerator<T>.Current
            {
                get
                {
                    // GC.KeepAlive holds this enumerator reachable until the item has been read.
                    T returnValue = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return returnValue;
                }
            }

        #endregion
        #region IEnumerator Members

            /// <summary>
            /// IEnumerator Current Field
            /// </summary>
            Object System.Collections.IEnumerator.Current
            {
                get
                {
                    Object returnValue = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return returnValue;
                }
            }

            /// <summary>
            /// Creates an enumerator positioned before the first item of the list.
            /// </summary>
            /// <param name="lclList">The list to enumerate.</param>
            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starts before the first item, so the first MoveNext lands on index 0.
                currentIndex = -1;
            }

            /// <summary>
            /// Move To The Next Data Item In The List
            /// </summary>
            /// <returns>
            /// True: In List
            /// False: Not In List
            /// </returns>
            public Boolean MoveNext()
            {
                // Enter is outside the try so that a failed Enter never reaches an Exit for a lock
                // that is not held.
                Monitor.Enter(this.coreList.m_pDataSetList);
                try
                {
                    // The end is recomputed under the lock on every call, so items added during
                    // enumeration are still reached. With Count 3 the index goes -1, 0, 1, 2, then
                    // false; an empty list gives -1 < -1 and false at once.
                    int iLastIndex = this.coreList.m_pDataSetList.Count - 1;
                    if (currentIndex < iLastIndex)
                    {
                        currentIndex++;
                        GC.KeepAlive(this);
                        return true;
                    }
                    GC.KeepAlive(this);
                    return false;
                }
                finally
                {
                    Monitor.Exit(this.coreList.m_pDataSetList);
                }
            }

            /// <summary>
            /// Rest The Data Set List->NOT IMPLEMENTED.
            /// </summary>
            public void Reset()
            {
                // Enumerating again needs a new enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }
        #endregion
        #region IDisposable Members

            /// <summary>
            /// Dispose of the current enumerator
            /// </summary>
            /// <param name="disposing">If Disposing.</param>
            protected void Dispose(Boolean disposing) { }

            /// <summary>
            /// Dispose of the current enumerator
            /// </summary>
            public void Dispose()
            {
                // Dispose(Boolean) does nothing, so there are no resources to release here.
                Dispose(true);

                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }

        #endregion
        }
    #endregion
    }
}
