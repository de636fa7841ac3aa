/*
 * Wraps an 8-byte native shared block, whose first 32-bit word is read as an IMessageService
 * pointer, plus an optional native deleter. It offers a non-zero test and pointer access, and
 * frees both through Module1 calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal sealed class SharedNativeHandle
{
	private unsafe NativeStd.SharedBlock* m_pShared;

	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	/// <summary>
	/// Releases the deleter, then destroys it and frees its 40 bytes. If the word at offset 4 of
	/// the shared block is non-zero, that control block is released before the block is freed.
	/// </summary>
	private unsafe void ReleaseNative()
	{
		NativeStd.NativeDeleter* val = m_pDeleter;
		if (val != null)
		{
			Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)val);
			if (m_pDeleter != null)
			{
				Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)m_pDeleter);
				Module1.delete((void*)m_pDeleter, 40u);
			}
			m_pDeleter = null;
		}
		NativeStd.SharedBlock* val2 = m_pShared;
		if (val2 != null)
		{
			uint val3 = (uint)(*(int*)((nint)val2 + 4));
			if (val3 != 0)
			{
				Module1.ReleaseSharedControlBlock(val3);
			}
			Module1.delete((void*)m_pShared, 8u);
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

	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe bool op_Implicit()
	{
		// A zero first word counts as empty, so this returns false.
		bool result = ((*(int*)m_pShared != 0) ? true : false);
		GC.KeepAlive((object)this);
		return result;
	}

	[SpecialName]
	internal unsafe clientsdk.IMessageService* op_MemberSelection()
	{
		// Reads the same word as the empty test, so check that test before using the result.
		clientsdk.IMessageService* result = (clientsdk.IMessageService*)(*(int*)m_pShared);
		GC.KeepAlive((object)this);
		return result;
	}
}
