/*
 * Walks an enclosing DataSetImpl's m_pDataSetList by index, advancing under a lock on that list.
 */
using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
	internal partial class DataSetImpl<T> : IList<T>
	{
		sealed partial class enumerator : IEnumerator<T>
		{
			private DataSetImpl<T> coreList;
			private int currentIndex;

			T IEnumerator<T>.Current
			{
				get
				{
					return coreList.m_pDataSetList[currentIndex];
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return coreList.m_pDataSetList[currentIndex];
				}
			}
			public enumerator(DataSetImpl<T> lclList)
			{
				coreList = lclList;
				// Starts before the first item, so the first MoveNext yields index 0.
				currentIndex = -1;
			}
			public bool MoveNext()
			{
				lock (coreList.m_pDataSetList)
				{
					// With an empty list Count - 1 is -1, so this returns false at once.
					if (currentIndex < coreList.m_pDataSetList.Count - 1)
					{
						currentIndex++;
						return true;
					}
					return false;
				}
			}
			public void Reset()
			{
				// Restarting needs a new enumerator.
				throw new NotSupportedException("Invalid operation for data set.");
			}
			public void Dispose()
			{
				GC.SuppressFinalize(this);
			}
		}
	}
}
