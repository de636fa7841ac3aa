/*
 * Wraps a native shared block and a separate native deleter, frees both through Module1 calls, and
 * exposes the block's first 32-bit field as a CEncryptedString pointer. Both accessors dereference
 * m_pShared, so they need it non-null, that is, before ReleaseNative runs.
 */
using System;
using clientsdk;

internal sealed class NativeResource2
{
	private unsafe NativeStd.SharedBlock* m_pShared;

	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>
	/// Frees the deleter before the shared block, and nulls each pointer so that a repeated call
	/// frees nothing twice.
	/// </summary>
	private unsafe void ReleaseNative()
	{
		nint deleter = (nint)m_pDeleter;
		if (deleter != 0)
		{
			Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
			nint deleterToFree = (nint)m_pDeleter;
			if (deleterToFree != 0)
			{
				Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleterToFree);
				Module1.delete((void*)deleterToFree, 40u);
			}
			m_pDeleter = null;
		}
		nint shared = (nint)m_pShared;
		if (shared != 0)
		{
			// The 32-bit field at byte offset 4 of the 8-byte block holds a handle; zero means
			// there is no control block to release.
			uint handle = (uint)(*(int*)(shared + 4L));
			if (handle != 0)
			{
				Module1.ReleaseSharedControlBlock(handle);
			}
			Module1.delete((void*)shared, 8u);
		}
		m_pShared = null;
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (!disposing)
		{
			ReleaseNative();
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe CEncryptedString* op_MemberSelection()
	{
		int result = *(int*)m_pShared;
		// Keeps this wrapper reachable until the read is done, so its native block cannot be freed
		// mid-read.
		GC.KeepAlive(this);
		return (CEncryptedString*)result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe bool op_Inequality(void** value)
	{
		bool result = (*(int*)m_pShared != 0) ? true : false;
		GC.KeepAlive(this);
		return result;
	}
}
