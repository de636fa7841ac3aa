using System;
using System.Collections.Generic;
using System.Collections;
using Galdevia.ClientServices.Utility;
using Galdevia.ClientServices.CoreAdapter;
using System.Threading; 

namespace Galdevia.ClientServices
{
     /// <summary>
    /// Data Set class implements the Strongly Typed List of elements.
    /// The Data Set implements a generic List<T> interface
    /// @class Galdevia.ClientServices.DataSetImpl{T}
    /// @brief DataSet class
    /// </summary>
    ///

    partial class DataSetImpl<T> :IList<T>
    {
       
           /// <summary>
        /// The enumarator class implements interface IEnumerator<T>
        /// </summary>       
        /// 
        private sealed partial class enumerator:IEnumerator<T>
        {
            /// @fn public enumerator(DataSetImpl list)
            //  @brief Constructor
            //  @return Galdevia.ClientServices.enumerator
            //  @param lclList - the data set to iterate through

            public enumerator(DataSetImpl<T> lclList) 
            { 
                coreList = lclList; 
                // Starts one before the first element, so the first MoveNext lands on index 0.
                currentIndex = -1; 
            }

            /// @fn public bool MoveNext()
            //  @brief advances the enumerator to the next element of the collection
            //  @return true - if the enumerator was successfully advanced to the next element; false - if the enumerator has passed the end of the collection
            //  @param None

            public bool MoveNext()
            {
                // The lock is held for this one step only, so other threads may change the list
                // between steps. Count is read again each time, so items added during a walk are
                // still reached.
                Monitor.Enter(coreList.m_pDataSetList);
                try
                {
                    // Moves on only while another element exists: with 3 items the index goes 0,
                    // 1, 2, then false. An empty list returns false at once, since -1 < -1 fails.
                    if (currentIndex < (coreList.m_pDataSetList.Count - 1))
                    {
                        currentIndex++;
                        return true;
                    }
                    return false;
                }
                finally
                {
                    // Released in finally so the lock is not kept if reading the list throws.
                    Monitor.Exit(coreList.m_pDataSetList);
                }
            }

            /// @fn public void Reset()
            //  @brief Resetting is not supported for a data set
            //  @return void 
            //  @param None

            public void Reset()
            {
                // foreach never calls Reset.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            /// @fn public T Current
            //  @brief Gets the element in the collection at the current position of the enumerator
            //  @return T pointer to the current element of the collection
            //  @param None

            public T Current
            {
                get { return coreList.m_pDataSetList[currentIndex]; }
            }

            object IEnumerator.Current
            {
                get { return coreList.m_pDataSetList[currentIndex]; }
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
