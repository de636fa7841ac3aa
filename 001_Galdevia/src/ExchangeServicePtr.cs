using Galdevia.ClientSDK;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

/// <summary>
/// Holds a native shared pointer to the calendar service plus a separate deleter block; the two are
/// released independently.
/// </summary>
internal sealed class ExchangeServicePtr
{
	private unsafe NativeStd.SharedBlock* m_pShared;

	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>
	/// Holds a share of the service in the caller's 8-byte shared slot and the listener block
	/// through which the service calls its wrapper back (destroyed when the holder lets go).
	/// </summary>
	internal unsafe ExchangeServicePtr(void* pShared, void* pListener)
	{
		m_pShared = Module1.CopySharedBlock(pShared);
		m_pDeleter = Module1.NewListenerDeleter(pListener);
	}

	~ExchangeServicePtr()
	{
		Dispose(false);
	}

	/// <summary>
	/// Frees the deleter block first, then the shared block; each pointer is nulled so a second
	/// call does nothing.
	/// </summary>
	private unsafe void Release()
	{
		NativeStd.NativeDeleter* deleter = m_pDeleter;
		if (deleter != null)
		{
			Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
			NativeStd.NativeDeleter* deleterToFree = m_pDeleter;
			if (deleterToFree != null)
			{
				Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleterToFree);
				Module1.delete((void*)deleterToFree, 40u);
			}
			m_pDeleter = null;
		}
		NativeStd.SharedBlock* shared = m_pShared;
		if (shared != null)
		{
			// The second 32-bit word of the shared block is a handle; zero means none was taken,
			// so it is only passed to ReleaseSharedControlBlock when non-zero.
			uint handle = (uint)(*(int*)((byte*)shared + 4));
			if (handle != 0u)
			{
				Module1.ReleaseSharedControlBlock(handle);
			}
			Module1.delete((void*)shared, 8u);
		}
		m_pShared = null;
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Native memory is released only on the finalizer path, when disposing is false.
		if (!disposing)
		{
			Release();
		}
	}

	[SpecialName]
	internal unsafe clientsdk.IExchangeService* op_MemberSelection()
	{
		// Reads the service pointer from the first word of the shared block; m_pShared must not be
		// null here.
		clientsdk.IExchangeService* service = (clientsdk.IExchangeService*)*(int*)m_pShared;
		// Keeps this wrapper alive until the pointer has been read, so the finalizer cannot
		// release the block mid-call.
		GC.KeepAlive(this);
		return service;
	}
}
