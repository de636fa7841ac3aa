/*
 * Keeps a copied 8-byte native shared slot and a listener deleter, and frees both when the holder
 * is finalized. The constructor creates both blocks. The finalizer calls Dispose(false), which is
 * the only caller of ReleaseNative. Both accessors read the first 4 bytes of the slot as the
 * service pointer.
 */
using NativeStd;
using System;
using System.CodeDom.Compiler;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace clientsdk;

internal sealed class NativeHandleHolder
{
	private unsafe NativeStd.SharedBlock* m_pShared;

	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>
	/// Holds a share of the service in the caller's 8-byte shared slot and the listener block
	/// through which the service calls its wrapper back (destroyed when the holder lets go).
	/// </summary>
	internal unsafe NativeHandleHolder(void* pShared, void* pListener)
	{
		m_pShared = global::Module1.CopySharedBlock(pShared);
		m_pDeleter = global::Module1.NewListenerDeleter(pListener);
	}

	~NativeHandleHolder()
	{
		Dispose(false);
	}

	private unsafe void ReleaseNative()
	{
		NativeStd.NativeDeleter* pDeleter = m_pDeleter;
		if (pDeleter != null)
		{
			global::Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)pDeleter);
			NativeStd.NativeDeleter* ptr = m_pDeleter;
			if (ptr != null)
			{
				global::Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)ptr);
				// The 40-byte deleter is destroyed before its memory is freed.
				global::Module1.delete((void*)ptr, 40u);
			}
			m_pDeleter = null;
		}
		NativeStd.SharedBlock* pShared = m_pShared;
		if (pShared != null)
		{
			// The slot's second 4-byte word holds the control-block value, which is released only
			// when nonzero before the 8-byte slot is freed.
			uint num = (uint)(*(int*)((byte*)pShared + 4));
			if (num != 0)
			{
				global::Module1.ReleaseSharedControlBlock(num);
			}
			global::Module1.delete((void*)pShared, 8u);
		}
		// Clearing both fields makes a repeated release skip every native call.
		m_pShared = null;
	}

	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe bool op_Inequality(void** other)
	{
		bool result = (void*)*(int*)m_pShared != null;
		// Keeps the holder from being finalized, and its slot freed, before the pointer read
		// finishes.
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	internal unsafe ICallFeatureService* op_MemberSelection()
	{
		ICallFeatureService* result = (ICallFeatureService*)((void*)*(int*)m_pShared);
		GC.KeepAlive(this);
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose(true) frees nothing, so the native blocks are released only during finalization.
		if (!disposing)
		{
			ReleaseNative();
		}
	}
}
