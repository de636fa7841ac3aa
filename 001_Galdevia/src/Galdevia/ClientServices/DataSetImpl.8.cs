/*
 * Walks the owning DataSetImpl's m_pDataSetList by position. MoveNext reads Count and advances
 * index while holding a lock on that list, but both Current getters read the list without the
 * lock. Current is therefore only meaningful after MoveNext has returned true. Reset throws, so
 * restarting needs a new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            private DataSetImpl<T> m_pCoreList;
            private int index;

            public T Current
            {
                get
                {
                    T current = m_pCoreList.m_pDataSetList[index];
                    GC.KeepAlive(this);
                    return current;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    object current = m_pCoreList.m_pDataSetList[index];
                    GC.KeepAlive(this);
                    return current;
                }
            }

            public enumerator(DataSetImpl<T> pCoreList)
            {
                m_pCoreList = pCoreList;
                // Starting at -1 places the cursor before the first item, so the first successful
                // MoveNext moves it to index 0.
                index = -1;
            }

            [return: MarshalAs(UnmanagedType.U1)]
			public bool MoveNext()
			{
				Monitor.Enter(m_pCoreList.m_pDataSetList);
				bool result;
				try
				{
					int count = m_pCoreList.m_pDataSetList.Count;
					int num = index;
					
					// With Count 3, index moves -1, 0, 1, 2; at 2 the test 2 < 2 fails and false
					// is returned, and an empty list returns false at once.
					if (num < count - 1)
					{
						index = num + 1;
						GC.KeepAlive(this);
						result = true;
					}
					else
					{
						GC.KeepAlive(this);
						result = false;
					}
				}
				finally
				{
					Monitor.Exit(m_pCoreList.m_pDataSetList);
				}
				return result;
			}

			public void Reset()
			{
				throw new NotSupportedException("Invalid operation for data set.");
			}

			protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
