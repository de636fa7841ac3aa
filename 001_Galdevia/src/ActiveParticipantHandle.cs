/*
 * Owns a native shared block that points to an active participant and frees it once, through
 * Dispose or the finalizer. Release first runs and destroys any deleter, then releases the block's
 * handle id if it is nonzero and deletes the 8-byte block.
 */
using System;

internal sealed unsafe class ActiveParticipantHandle : IDisposable
{
	private NativeStd.SharedBlock* m_pShared;
	private NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>Takes a share of the native active participant in the 8-byte shared block pShared.</summary>
	internal ActiveParticipantHandle(void* pShared)
	{
		m_pShared = (NativeStd.SharedBlock*)NativeClientSdk.NativeShared.CopyBlock(pShared);
		m_pDeleter = null;
	}

	~ActiveParticipantHandle()
	{
		Dispose(false);
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Release()
	{
		if (m_pDeleter != null)
		{
			NativeMethods.RunDeleter((NativeStd.NativeDeleterBase*)m_pDeleter);
			if (m_pDeleter != null)
			{
				NativeMethods.DestroyDeleter((NativeStd.NativeDeleterBase*)m_pDeleter);
				NativeMethods.Delete(m_pDeleter, 40u);
			}
			m_pDeleter = null;
		}

		if (m_pShared != null)
		{
			uint id = m_pShared->m_pRep;
			if (id != 0)
				NativeMethods.ReleaseHandle(id);
			NativeMethods.Delete(m_pShared, 8u);
		}
		// Setting the pointer to null makes any later Release skip the block.
		m_pShared = null;
	}

	internal bool op_Implicit()
	{
		// This dereferences m_pShared, so it must only be called before Dispose, while the block
		// is still allocated.
		return m_pShared->m_pObject != 0;
	}

	internal clientsdk.CActiveParticipant* op_MemberSelection()
	{
		return (clientsdk.CActiveParticipant*)m_pShared->m_pObject;
	}

	private void Dispose(bool disposing)
	{
		Release();
	}
}
