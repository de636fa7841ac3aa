/*
 * Walks a DataSetImpl's m_pDataSetList forward by index, holding a lock on that list only while
 * MoveNext checks the count and advances. Current reads the list at the stored index on each
 * access, and the cursor cannot be rewound.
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
            private DataSetImpl<T> coreList;
            private int currentIndex;

            public T Current
            {
                get
                {
                    return this.coreList.m_pDataSetList[this.currentIndex];
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return this.coreList.m_pDataSetList[this.currentIndex];
                }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                this.coreList = lclList;
                // Starting before the first item means the first MoveNext moves to index 0.
                this.currentIndex = -1;
            }

            public bool MoveNext()
            {
                Monitor.Enter(this.coreList.m_pDataSetList);
                try
                {
                    // For 3 items lastIndex is 2, so MoveNext succeeds for indexes 0, 1 and 2,
                    // then returns false; an empty list gives -1 and fails at once.
                    int lastIndex = this.coreList.m_pDataSetList.Count - 1;
                    int index = this.currentIndex;
                    if (index < lastIndex)
                    {
                        this.currentIndex = index + 1;
                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(this.coreList.m_pDataSetList);
                }
            }

            public void Reset()
            {
                // Enumerating again needs a new enumerator.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            private void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
