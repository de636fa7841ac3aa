namespace Galdevia.ClientServices
{
	using System;
	internal partial class DataSetImpl<T> : System.Collections.Generic.IList<T>
	{
		private sealed partial class enumerator : System.Collections.Generic.IEnumerator<T>
		{
			public T Current
			{
				get
				{
					T obj = this.coreList.m_pDataSetList[this.currentIndex];
					GC.KeepAlive(this);
					return obj;
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					object obj = this.coreList.m_pDataSetList[this.currentIndex];
					GC.KeepAlive(this);
					return obj;
				}
			}
			public enumerator(DataSetImpl<T> lclList)
			{
				this.coreList = lclList;
				this.currentIndex = -1;
			}
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			public bool MoveNext()
			{
				bool result;
				System.Threading.Monitor.Enter(this.coreList.m_pDataSetList);
				try
				{
					int lastIndex = this.coreList.m_pDataSetList.Count - 1;
					int index = this.currentIndex;
					if (index < lastIndex)
					{
						this.currentIndex = index + 1;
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
					System.Threading.Monitor.Exit(this.coreList.m_pDataSetList);
				}
				return result;
			}
			public void Reset()
			{
				throw new System.NotSupportedException("Invalid operation for data set.");
			}
			protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
			{
			}
			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}
		}
	}
}
