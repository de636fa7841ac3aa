/*
 * Owns a native shared handle and a native deleter for one contact. ReleaseNative frees the
 * deleter first, then the shared handle, and nulls both pointers, so a second call does nothing.
 * op_MemberSelection reaches the native contact through the shared handle and is usable only
 * before release.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal sealed class NativeContactWrapper
{
	private unsafe NativeStd.MoveOnlyHandle* m_pShared;

	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>
	/// Releases the deleter before destroying and deleting it; reversing these steps would release
	/// through freed memory.
	/// </summary>
	private unsafe void ReleaseNative()
	{
		NativeStd.NativeDeleter* deleter = m_pDeleter;
		if (deleter != null)
		{
			Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
			NativeStd.NativeDeleter* deleterToFree = m_pDeleter;
			if (deleterToFree != null)
			{
				Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleterToFree);
				Module1.delete(deleterToFree, 40u);
			}
			m_pDeleter = null;
		}
		// The control-block value is read from the handle before the handle itself is deleted,
		// since it cannot be read afterward.
		NativeStd.MoveOnlyHandle* shared = m_pShared;
		if (shared != null)
		{
			uint num;
			// A zero value is skipped; only a non-zero value is passed to ReleaseSharedControlBlock.
			if ((num = (uint)(*(int*)((long)(ulong)shared + 4L))) != 0)
			{
				Module1.ReleaseSharedControlBlock(num);
			}
			Module1.delete(shared, 8u);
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

	/// <summary>
	/// Returns the contact pointer stored in the first four bytes of the shared handle; m_pShared
	/// must be non-null, so this cannot follow ReleaseNative.
	/// </summary>
	[SpecialName]
	internal unsafe clientsdk.CContact* op_MemberSelection()
	{
		return (clientsdk.CContact*)*(int*)m_pShared;
	}
}
