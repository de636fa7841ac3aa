/*
 * Enumerates a DataSetImpl by position, reading each item from its m_pDataSetList at the current
 * index. MoveNext locks that list and steps forward one place while the index is below the last
 * valid position, rereading the count on every call. Reset is refused and disposal does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        #region Nested Type: enumerator

        private sealed partial class enumerator : IEnumerator<T>
        {
            T IEnumerator<T>.Current
            {
                get
                {
                    // Reads the list at the current position on each access instead of caching the
                    // item.
                    return coreList.m_pDataSetList[currentIndex];
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return coreList.m_pDataSetList[currentIndex];
                }
            }

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starts before the first element, so the first MoveNext lands on index 0.
                currentIndex = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public bool MoveNext()
            {
                lock (coreList.m_pDataSetList)
                {
                    // For an empty list lastIndex is -1, so MoveNext returns false at once; with
                    // three items it visits indexes 0, 1 and 2.
                    int lastIndex = coreList.m_pDataSetList.Count - 1;
                    int index = currentIndex;
                    if (index < lastIndex)
                    {
                        currentIndex = index + 1;
                        return true;
                    }
                    return false;
                }
            }

            public void Reset()
            {
                // This enumerator cannot be rewound and only runs forward.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            private void OnDispose()
            {
            }

            protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        #endregion
    }
}
