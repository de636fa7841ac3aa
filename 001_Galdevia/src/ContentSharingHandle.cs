/*
 * Keeps two native allocations for one content-sharing interface and frees them. The shared block
 * holds the interface pointer in its first word and a GC handle in its second word; the deleter is
 * a separate object. Release frees both and nulls the fields, and op_MemberSelection reads the
 * pointer back out of the block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using clientsdk;
using NativeStd;

internal sealed class ContentSharingHandle
{
	private unsafe NativeStd.SharedBlock* m_pShared;

	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	private unsafe void Release()
	{
		NativeStd.SharedBlock* ptr = this.m_pShared;
		NativeStd.NativeDeleter* ptr2 = this.m_pDeleter;
		if (ptr2 != null)
		{
			Module1.NativeDeleterRelease((NativeStd.NativeDeleterBase*)ptr2);
			NativeStd.NativeDeleter* ptr3 = this.m_pDeleter;
			if (ptr3 != null)
			{
				Module1.NativeDeleterDestruct((NativeStd.NativeDeleterBase*)ptr3);
				Module1.delete(ptr3, 40u);
			}
			this.m_pDeleter = null;
		}
		NativeStd.SharedBlock* ptr4 = ptr;
		if (ptr4 != null)
		{
			uint num = *(uint*)((byte*)ptr4 + 4);
			if (num != 0u)
			{
				// A zero handle value means there is nothing to free, so FreeGCHandle is called
				// only for a non-zero value.
				Module1.FreeGCHandle(num);
			}
			Module1.delete(ptr4, 8u);
		}
		this.m_pShared = null;
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// A true argument returns at once, so Release runs only on the false path.
		if (disposing)
		{
			return;
		}
		this.Release();
	}

	[SpecialName]
	internal unsafe IContentSharing* op_MemberSelection()
	{
		// Needs m_pShared to be non-null. KeepAlive keeps this object alive until the read has
		// finished, so the finalizer cannot free the block in the middle of it.
		IContentSharing* result = (IContentSharing*)((int)(*(int*)this.m_pShared));
		GC.KeepAlive(this);
		return result;
	}
}
