using System;
using System.Collections;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : System.Collections.Generic.IEnumerator<T>
        {
            /// <summary>
            /// Gets the element in the collection at the current position of the enumerator.
            /// </summary>
            public T Current
            {
                get
                {
                    T ret = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return ret;
                }
            }
            /// <summary>
            /// Gets the element in the collection at the current position of the enumerator.
            /// </summary>
            public Object Current2
            {
                get
                {
                    Object ret = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return ret;
                }
            }
            object System.Collections.IEnumerator.Current
            {
                // Routes through Current2, which returns the element typed as object.
                get { return Current2; }
            }
            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // -1 sits before the first element, so the first MoveNext moves to index 0.
                currentIndex = -1;
            }
            /// <summary>
            /// Advances the enumerator to the next element of the collection.
            /// </summary>
            public bool MoveNext()
            {
                // Locking the list itself makes the Count check and the index step one atomic step
                // with respect to other code that locks the same list.
                System.Threading.Monitor.Enter(coreList.m_pDataSetList);

                bool retValue;
                try
                {
                    // Last valid index. With Count 3, size is 2, so calls yield 0, 1, 2 and then
                    // false. An empty list gives -1, so the first call returns false.
                    int size = coreList.m_pDataSetList.Count - 1;
                    int tempIndex = currentIndex;
                    if (tempIndex < size)
                    {
                        currentIndex = tempIndex + 1;
                        GC.KeepAlive(this);
                        retValue = true;
                    }
                    else
                    {
                        GC.KeepAlive(this);
                        retValue = false;
                    }
                }
                finally
                {
                    // Runs in finally so the lock is released even if reading Count throws.
                    System.Threading.Monitor.Exit(coreList.m_pDataSetList);
                }
                return retValue;
            }
            /// <summary>
            /// Sets the enumerator to its initial position, which is before the first element in the collection.
            /// </summary>
            public void Reset()
            {
                // Enumeration only goes forward; starting over needs a new enumerator.
                throw new System.NotSupportedException("Invalid operation for data set.");
            }

            protected void Dispose(bool disposing)
            {
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }
    }
}
