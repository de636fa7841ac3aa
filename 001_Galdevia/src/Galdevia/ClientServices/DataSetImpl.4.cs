/*
 * Walks a DataSetImpl's m_pDataSetList by index, starting before the first element. MoveNext
 * advances the position while holding a lock on that list, whereas Current reads the element
 * without locking. Reset is not supported.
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
            public T Current
            {
                get
                {
                    T t = coreList.m_pDataSetList[currentIndex];
                    // Keeps the enumerator reachable until the element has been read.
                    GC.KeepAlive(this);
                    return t;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    object obj = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive(this);
                    return obj;
                }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starting at -1 means the first MoveNext moves to index 0.
                currentIndex = -1;
            }

            public bool MoveNext()
            {
                Monitor.Enter(coreList.m_pDataSetList);
                bool result;
                try
                {
                    // num is the last valid index: with 3 items it is 2, so MoveNext from index 2
                    // returns false; an empty list gives -1, so the first call already returns
                    // false.
                    int num = coreList.m_pDataSetList.Count - 1;
                    int index = currentIndex;
                    if (index >= num)
                    {
                        GC.KeepAlive(this);
                        result = false;
                    }
                    else
                    {
                        currentIndex = index + 1;
                        GC.KeepAlive(this);
                        result = true;
                    }
                }
                finally
                {
                    Monitor.Exit(coreList.m_pDataSetList);
                }
                return result;
            }

            public void Reset()
            {
                // The position cannot be rewound; another pass needs a new enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            protected void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                // Dispose(true) is empty, so only finalization is suppressed.
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }
    }
}
