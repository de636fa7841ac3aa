/*
 * Walks a DataSetImpl's backing list by position: MoveNext advances an index under a lock on that
 * list, and Current reads the element at that index. Reset is not supported, so each pass needs a
 * new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
	internal partial class DataSetImpl<T> : IList<T>
	{
		#region Nested types

		private sealed partial class enumerator : IEnumerator<T>
		{
			#region Properties

			Object IEnumerator.Current
			{
				get
				{
					object retVal = coreList.m_pDataSetList[currentIndex];
					GC.KeepAlive(this);
					return retVal;
				}
			}

			T IEnumerator<T>.Current
			{
				get
				{
					T retVal = coreList.m_pDataSetList[currentIndex];
					GC.KeepAlive(this);
					return retVal;
				}
			}

			#endregion Properties

			#region Constructor

			public enumerator(DataSetImpl<T> lclList)
			{
				coreList = lclList;
				// Starting at -1 makes the first MoveNext move to index 0. On an empty list Count
				// - 1 is -1, so MoveNext returns false at once.
				currentIndex = -1;
			}

			#endregion Constructor

			#region Public Methods/Try

			[return: MarshalAs(UnmanagedType.U1)]
			public bool MoveNext()
			{
				bool retVal = false;
				lock(coreList.m_pDataSetList)
				{
					// Count is read on every call, so items added during enumeration are still
					// reached.
					int upperRange = coreList.m_pDataSetList.Count - 1;
					if (currentIndex < upperRange)
					{
						currentIndex++;
						GC.KeepAlive(this);
						retVal = true;
					}
					else
					{
						GC.KeepAlive(this);
					}
				}

				return retVal;
			}

			public void Reset()
			{
				throw new System.NotSupportedException("Invalid operation for data set.");
			}

			#endregion Public Methods/Try

			#region Disposal
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}

			private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
			}
			#endregion Disposal
		}

		#endregion Nested types
	}
}
