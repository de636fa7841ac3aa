using System;
using System.Collections;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class represents a generic wrapper for the IDataSet that is returned
    /// from the SCP layer.
    /// </summary>
    /// <typeparam name="T">The type of elements in this set</typeparam>
    partial class DataSetImpl<T> : IList<T>
    {
        /// <summary>
        /// This class represents an enumerator over the data set.
        /// </summary>
        sealed partial class enumerator : IEnumerator<T>
        {
            /// <summary>
            /// This method returns the object at the index stored in the enumerator
            /// </summary>
            public T Current
            {
                get
                {
                    // This read is not locked, and it is only meaningful after MoveNext has
                    // returned true, since the index starts at -1.
                    T result = coreList.m_pDataSetList[currentIndex];
                    // Keeps the enumerator reachable until the element has been read.
                    GC.KeepAlive(this);
                    return result;
                }
            }

            /// <summary>
            /// This method returns the object at the stored index
            /// in the enumerator.
            /// </summary>
            public object Current2
            {
                get
                {
                    // This is the same read as Current, but the element is returned as object, so
                    // a value-type T is boxed.
                    object result = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return result;
                }
            }

            object IEnumerator.Current
            {
                get { return Current2; }
            }

            /// <summary>
            /// This method constructs an enumerator for the DataSet list which is provided
            /// as a parameter
            /// </summary>
            /// <param name="lclList"></param>
            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // -1 places the enumerator before the first element, and the first MoveNext moves
                // it to 0.
                currentIndex = -1;
            }

            /// <summary>
            /// This method increments the current index by one and checks for the end of
            /// list after the increment, if we are at the end, it returns false, otherwise
            /// it returns true.
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                // The bounds check and the increment run under the list's lock, so another thread
                // changing the list cannot alter Count between them.
                lock (coreList.m_pDataSetList)
                {
                    // With an empty list Count - 1 is -1, so the first call returns false. Once
                    // the last element is reached, the index stays there and later calls keep
                    // returning false.
                    if (currentIndex < (coreList.m_pDataSetList.Count - 1))
                    {
                        currentIndex++;
                        GC.KeepAlive(this);
                        return true;
                    }
                    else
                    {
                        GC.KeepAlive(this);
                        return false;
                    }
                }
            }

            /// <summary>
            /// Resetting is not supported for a data set enumerator.
            /// </summary>
            public void Reset()
            {
                // The enumerator is forward-only, so starting over needs a new enumerator.
                throw new System.NotSupportedException("Invalid operation for data set.");
            }

            /// <summary>
            /// This method is used to Dispose of the enumerator. There are no
            /// resources to release.
            /// </summary>
            /// <param name="disposing"></param>
            protected void Dispose(bool disposing)
            {
            }

            /// <summary>
            /// This method just calls the Dispose(bool) method.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);

                // PnP Rule says, do not change this.
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }

            void KeepListAlive()
            {
                GC.KeepAlive(coreList.m_pDataSetList);
            }
        }
    }
}
