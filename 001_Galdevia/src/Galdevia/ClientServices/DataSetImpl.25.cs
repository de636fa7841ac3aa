/*
 * Walks the outer data set's shared list by index, starting before the first item. MoveNext locks
 * that list only while it checks the count and advances, while Current reads the item at the saved
 * index.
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
			#region IEnumerator Implementation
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
				// Starting at -1 puts the cursor before the first item, so the first MoveNext
				// moves it to index 0.
				this.currentIndex = -1;
			}
			public bool MoveNext()
			{
				Monitor.Enter(this.coreList.m_pDataSetList);
				bool result;
				try
				{
					// With 3 items the index goes 0, 1, 2; at 2 the test 2 < 2 fails and
					// enumeration ends.
					if (this.currentIndex < this.coreList.m_pDataSetList.Count - 1)
					{
						this.currentIndex++;
						result = true;
					}
					else
					{
						result = false;
					}
				}
				finally
				{
					Monitor.Exit(this.coreList.m_pDataSetList);
				}
				return result;
			}
			public void Reset()
			{
				// To iterate again, a new enumerator has to be created.
				throw new NotSupportedException("Invalid operation for data set.");
			}
			#endregion
			#region IDisposable Implementation
			protected void Dispose(bool disposing)
			{
			}
			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}
	}
}
