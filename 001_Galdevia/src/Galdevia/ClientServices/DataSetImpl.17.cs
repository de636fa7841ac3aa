/*
 * Walks the data set's m_pDataSetList forward one item at a time, starting before the first item.
 * MoveNext holds a lock on that list while it checks Count and advances the shared index. Current
 * then reads the item at that index. Reset cannot rewind, and Dispose releases nothing.
 */
using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        #region Nested Types

        sealed partial class enumerator : System.Collections.Generic.IEnumerator<T>
        {
            #region Member Vars
            /// <summary>
            /// The owning data set; its m_pDataSetList is read on every step and is also the lock
            /// object in MoveNext.
            /// </summary>
            private readonly DataSetImpl<T> coreList;

            /// <summary>
            /// A value of -1 means "before the first item", so Current should only be read after
            /// MoveNext has returned true.
            /// </summary>
            private int currentIndex;
            #endregion

            #region Constructors
            public enumerator(DataSetImpl<T> lclList)
            {
                //Set coreList
                this.coreList = lclList;

                // Starting at -1 makes the first successful MoveNext land on index 0.
                this.currentIndex = -1;
            }
            #endregion

            #region IEnumerator<T> Members

            public T Current
            {
                get
                {
                    //Retrieve a copy of the current
                    T currentCopyOfItem = this.coreList.m_pDataSetList[this.currentIndex];

                    GC.KeepAlive(this);

                    //Return to caller
                    return currentCopyOfItem;
                }
            }

            #endregion


            #region IEnumerator Members

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    //Get object
                    object currentObject = this.coreList.m_pDataSetList[this.currentIndex];

                    GC.KeepAlive(this);

                    //Return to caller
                    return currentObject;
                }
            }

            public bool MoveNext()
            {
                bool shouldReturn = false;

                //Lock the list
                lock (this.coreList.m_pDataSetList)
                {
                    //If we have not reached the end yet
                    if (this.currentIndex < (this.coreList.m_pDataSetList.Count - 1))
                    {
                        ++this.currentIndex;


                        GC.KeepAlive(this);

                        shouldReturn = true;
                    }
                    else
                    {
                        GC.KeepAlive(this);
                    }
                }

                //Return success
                return shouldReturn;
            }

            public void Reset()
            {
                // To enumerate again, ask the data set for a new enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            #endregion

            private void aerr()
            {
            }

            #region Destructors
            /// <summary>
            /// Finalize for enumerator type
            /// </summary>
            protected void Dispose(bool b)
            {
            }

            /// <summary>
            /// Dispose(bool) is empty, so this call only suppresses finalization.
            /// </summary>
            public void Dispose()
            {
                #region Body
                //1. Finalize
                this.Dispose(true);

                //2. Suppress finalize
                GC.SuppressFinalize(this);

                //3. KeetpAlive
                GC.KeepAlive(this);
                #endregion

                //Return to caller
                return;
            }
            #endregion

        }
        #endregion
    }
}
