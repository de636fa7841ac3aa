/*
 * Owns a native shared block whose object is a participant interface and frees it once, through
 * Dispose or the finalizer. Release runs and destroys any deleter, releases the block's nonzero
 * handle id, deletes the 8-byte block and nulls the pointer, after which op_MemberSelection must
 * not be called.
 */
using System;

internal sealed unsafe class ParticipantHandle : IDisposable
{
	private NativeStd.SharedBlock* m_pShared;
	private NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>
	/// Dispose and the finalizer release the native block and the deleter.
	/// </summary>
	~ParticipantHandle()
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
		m_pShared = null;
	}

	internal clientsdk.IParticipant* op_MemberSelection()
	{
		return (clientsdk.IParticipant*)m_pShared->m_pObject;
	}

	private void Dispose(bool disposing)
	{
		Release();
	}
}
