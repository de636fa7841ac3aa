using System;
using System.Collections;
using System.Collections.Generic;


namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class defines a service data class that allows a strongly typed
    /// generic list to be created for any data type used in the Client Services
    /// API.
    /// </summary>
    /// 
    /// <typeparam name="T">
    /// The Client Services API data type that will be used to populate a
    /// strongly typed list.
    /// </typeparam>
    internal partial class DataSetImpl<T>: IList<T>
    {
        /// <summary>
        /// This class defines a data set enumerator class for the DataSetImpl
        /// class.
        /// </summary>
        private sealed partial class enumerator: IEnumerator<T>
        {
            /// <summary>
            /// Get the current list entry.  The method returns a typed entry
            /// from the list.
            /// </summary>
            public T Current
            {
                get {return(this.coreList.m_pDataSetList[this.currentIndex]);}
            }

            /// <summary>
            /// Get the current list entry.  The method returns an object entry
            /// from the list.
            /// </summary>
            public System.Object Current2
            {
                get
                {
                    return(this.coreList.m_pDataSetList[this.currentIndex]);
                }
            }

            /// <summary>
            /// Get the current list entry as an object for the non-generic
            /// enumerator interface.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get {return(this.Current2);}
            }

            /// <summary>
            /// The DataSetImpl<T>::enumerator class constructor.
            /// 
            /// <param name="lclList">
            /// The strongly typed generic list.
            /// </param>
            /// </summary>
            public enumerator(DataSetImpl<T> lclList)
            {
                this.coreList = lclList;
                // Start before the first entry, so Current has no valid entry until MoveNext
                // returns true.
                this.currentIndex = -1;
            }

            /// <summary>
            /// Move to the next data list entry.  The method returns true if
            /// there is a valid next entry and false otherwise.
            /// </summary>
            /// 
            /// <returns>
            /// True if the new current entry is valid and false otherwise.
            /// </returns>
            public bool MoveNext()
            {
                // Lock on the list instance itself, so that reading the count and stepping the
                // index happen as one step relative to other code that locks the same list.
                System.Threading.Monitor.Enter(this.coreList.m_pDataSetList);
                try
                {
                    // This is the last valid index. For an empty list it is -1, which equals the
                    // starting index, so the first call returns false. With Count 3, calls return
                    // true for indexes 0, 1 and 2, then false.
                    int  tempValue = this.coreList.m_pDataSetList.Count - 1;

                    if (this.currentIndex < tempValue)
                    {
                        this.currentIndex += 1;
                        return(true);
                    }

                    // The index is left on the last entry, so later calls keep returning false.
                    return(false);
                }
                finally
                {
                    // Release the lock in finally so it is let go even if reading the count
                    // throws.
                    System.Threading.Monitor.Exit(this.coreList.m_pDataSetList);
                }
            }

            /// <summary>
            /// Reset the current list index to the empty list entry value.
            /// This operation is not supported for data set enumerators.
            /// </summary>
            public void Reset()
            {
                // Enumeration only moves forward; a new enumerator is needed to walk the list
                // again.
                throw(new NotSupportedException(
                    "Invalid operation for data set."));
            }

            /// <summary>
            /// Dispose of the enumerator.
            /// </summary>
            /// 
            /// <param name="disposing">
            /// True if the enumerator is being disposed of explicitly.
            /// </param>
            protected void Dispose(bool disposing)
            {
            }

            /// <summary>
            /// Dispose of an instance of a class that implements this type.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }
    }
}
