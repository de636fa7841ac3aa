/*
 * Walks the data set's backing list by index so that foreach can use it. The constructor starts
 * before the first element, MoveNext moves one position at a time while holding a lock on that
 * list, and both Current properties read the element at the current position. Reset always throws,
 * so walking the list again needs a new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            public T Current
            {
                get
                {
                    T result;
                    try
                    {
                        // The stored element is cast through object to T. This read does not take
                        // the lock that MoveNext uses.
                        result = (T)((object)coreList.m_pDataSetList[currentIndex]);
                    }
                    finally
                    {
                        // KeepAlive keeps this enumerator reachable until the read finishes.
                        GC.KeepAlive(this);
                    }
                    return result;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    object result;
                    try
                    {
                        result = coreList.m_pDataSetList[currentIndex];
                    }
                    finally
                    {
                        GC.KeepAlive(this);
                    }
                    return result;
                }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starting at -1 makes the first MoveNext land on index 0.
                currentIndex = -1;
            }

            public bool MoveNext()
            {
                bool result;
                lock (coreList.m_pDataSetList)
                {
                    try
                    {
                        // With 3 elements the last index is 2. Positions -1, 0 and 1 advance and
                        // return true. At 2 the call returns false and stays at 2, so later calls
                        // also return false. An empty list returns false at once.
                        int num = coreList.m_pDataSetList.Count - 1;
                        int num2 = currentIndex;
                        if (num2 < num)
                        {
                            currentIndex = num2 + 1;
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    finally
                    {
                        GC.KeepAlive(this);
                    }
                }
                return result;
            }

            public void Reset()
            {
                throw new NotSupportedException("Invalid operation for data set.");
            }

            /// <summary>
            /// Holds nothing to release, so disposing only suppresses finalization.
            /// </summary>
            private void Dispose(bool disposing)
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
