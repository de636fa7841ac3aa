using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal sealed class NativeSharedHolder
{
	private unsafe NativeStd.SharedBlock* m_pShared;

	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>
	/// The deleter is handled before the shared state. Each pointer is set to null afterwards, so a
	/// second call does nothing.
	/// </summary>
	private unsafe void ReleaseNative()
	{
		NativeStd.NativeDeleter* ptr = m_pDeleter;
		if (ptr != null)
		{
			Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)ptr);
			NativeStd.NativeDeleter* ptr2 = m_pDeleter;
			if (ptr2 != null)
			{
				Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)ptr2);
				Module1.delete(ptr2, 40u);
			}
			m_pDeleter = null;
		}
		NativeStd.SharedBlock* ptr3 = m_pShared;
		if (ptr3 != null)
		{
			// The 32-bit value 4 bytes into the shared state is passed to Module1.ReleaseSharedControlBlock only when it
			// is nonzero. The 8-byte block is freed in either case.
			uint num = (uint)*(int*)((byte*)ptr3 + 4);
			if (num != 0u)
			{
				Module1.ReleaseSharedControlBlock(num);
			}
			Module1.delete(ptr3, 8u);
		}
		m_pShared = null;
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			ReleaseNative();
		}
	}
}
