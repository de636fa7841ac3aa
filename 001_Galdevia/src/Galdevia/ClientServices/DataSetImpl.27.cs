/*
 * Walks forward through the owning DataSetImpl's m_pDataSetList by keeping a position index that
 * starts before the first element. MoveNext advances that index under a lock on the list, and both
 * Current properties read the element at the stored index. Reset is not supported, so restarting
 * needs a new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator :
            IEnumerator<T>
        {
            public T Current
            {
                get
                {
                    // Reads the element at currentIndex directly. The value is meaningful only
                    // after MoveNext has returned true.
                    return coreList.m_pDataSetList[currentIndex];
                }
            }
            /// <summary>
            /// Gets the element at the current position of the enumerator.
            /// </summary>
            public object Current2
            {
                get
                {
                    // Returns the same element as Current, boxed as object for the non-generic
                    // interface.
                    return (object)coreList.m_pDataSetList[currentIndex];
                }
            }

            object IEnumerator.Current
            {
                get { return Current2; }
            }

            /// <summary>
            /// enumerator Constructor
            /// </summary>
            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // The index -1 places the enumerator before the first element, so the first
                // MoveNext moves it to index 0.
                currentIndex = -1;
            }

            /// <summary>
            /// Advances the enumerator over the data set list.
            /// </summary>
            public bool MoveNext()
            {
                // Locks the list itself, so the Count check and the advance happen as one step
                // with respect to other code that locks the same list.
                lock (coreList.m_pDataSetList)
                {
                    // For example, with Count 3 and the index at 2, the test 2 < 2 fails, so
                    // MoveNext returns false and the index stays at 2.
                    if (currentIndex < (coreList.m_pDataSetList.Count - 1))
                    {
                        currentIndex = currentIndex + 1;
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Reset the dialogne enumerator.
            /// </summary>
            public void Reset()
            {
                // Always throws, so the enumeration cannot be rewound.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            //
            // implement IDisposable
            //

            protected void Dispose(bool disposing)
            {
            }
            public void Dispose()
            {
                Dispose(true);
                // Calls GC.SuppressFinalize so the runtime skips finalization for this object.
                GC.SuppressFinalize(this);
            }

        }
    }
}
