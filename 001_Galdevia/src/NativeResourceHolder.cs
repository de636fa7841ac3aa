/*
 * Owns a native shared block and a deleter for a slide wrapper. It reads the first 32-bit value of
 * the block as the slide pointer and as its "is set" flag, and frees both native objects when
 * finalized.
 */
using System;

/// <summary>
/// Auxiliary class for ISliderSlide wrapper lifetime control.
/// </summary>
internal sealed class NativeResourceHolder
{
	private unsafe NativeStd.SharedBlock* m_pShared;
	private unsafe NativeStd.NativeDeleter* m_pDeleter;

	~NativeResourceHolder()
	{
		this.Dispose(false);
	}

	public static unsafe implicit operator bool(NativeResourceHolder holder)
	{
		bool isSet = *(int*)holder.m_pShared != 0;
		// KeepAlive stops the finalizer from freeing the block before the read completes.
		GC.KeepAlive(holder);
		return isSet;
	}

	internal unsafe clientsdk.ISliderSlide* GetSlide()
	{
		int slide = *(int*)this.m_pShared;
		GC.KeepAlive(this);
		return (clientsdk.ISliderSlide*)slide;
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		// Only the false path releases, and that is the value the finalizer passes.
		if (A_0 == false)
		{
			this.ReleaseShared();
		}
	}

	/// <summary>
	/// The deleter is released and freed first. Then the handle stored 4 bytes into the block is
	/// released if it is nonzero, and the block itself is freed. Both fields end up null, so a
	/// repeated call does nothing.
	/// </summary>
	private unsafe void ReleaseShared()
	{
		NativeStd.NativeDeleter* pDeleter = this.m_pDeleter;
		if (pDeleter != null)
		{
			NativeMethods.DecrementReference((NativeStd.NativeDeleterBase*)pDeleter);
			pDeleter = this.m_pDeleter;
			if (pDeleter != null)
			{
				NativeMethods.DeleteThis((NativeStd.NativeDeleterBase*)pDeleter);
				NativeMethods.Delete(pDeleter, 40u);
			}

			this.m_pDeleter = null;
		}

		NativeStd.SharedBlock* pShared = this.m_pShared;
		if (pShared != null)
		{
			uint handle = (uint)(*(int*)((byte*)pShared + 4));
			if (handle != 0u)
			{
				NativeMethods.ReleaseHandle(handle);
			}

			NativeMethods.Delete(pShared, 8u);
		}

		this.m_pShared = null;
	}
}
