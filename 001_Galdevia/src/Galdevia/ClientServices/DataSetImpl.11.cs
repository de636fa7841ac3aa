/*
 * Enumerates a DataSetImpl<T> by index over its shared m_pDataSetList. MoveNext holds the list's
 * monitor only while checking and advancing the index, and Current reads without it. Reset throws,
 * so a fresh enumerator is needed to start over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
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
				// Starting at -1 means the first MoveNext moves to index 0.
				currentIndex = -1;
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public bool MoveNext()
			{
				Monitor.Enter(coreList.m_pDataSetList);
				bool result;
				try
				{
					int num = currentIndex;
					// With Count 3, the index advances from -1, 0 and 1. At 2 it returns false and
					// the index stays at 2.
					if (num < coreList.m_pDataSetList.Count - 1)
					{
						currentIndex = num + 1;
						result = true;
					}
					else
					{
						result = false;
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
				throw new NotSupportedException("Invalid operation for data set.");
			}

			private void ReleaseManagedResources()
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
	}
}
