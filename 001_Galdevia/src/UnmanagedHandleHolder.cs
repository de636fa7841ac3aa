/*
 * Holds native pointers to a shared block and a deleter, which ReleaseNative frees when Dispose
 * calls it, while op_MemberSelection reads an interface pointer from the shared block's first
 * field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal sealed class UnmanagedHandleHolder
{
  private unsafe NativeStd.SharedBlock* m_pShared;
  private unsafe NativeStd.NativeDeleter* m_pDeleter;

  private unsafe void ReleaseNative()
  {
    NativeStd.NativeDeleter* rnPtr1 = this.m_pDeleter;
    if ((IntPtr) rnPtr1 != IntPtr.Zero)
    {
      Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*) rnPtr1);
      NativeStd.NativeDeleter* rnPtr2 = this.m_pDeleter;
      if ((IntPtr) rnPtr2 != IntPtr.Zero)
      {
        Module1.DestroyDeleter((NativeStd.NativeDeleterBase*) rnPtr2);
        Module1.delete((void*) rnPtr2, 40U);
      }
      this.m_pDeleter = (NativeStd.NativeDeleter*) IntPtr.Zero;
    }
    // The second 32-bit field of the 8-byte block goes to ReleaseSharedControlBlock only when it
    // is nonzero, and only then is the block itself freed.
    NativeStd.SharedBlock* ceaPtr1 = this.m_pShared;
    if ((IntPtr) ceaPtr1 != IntPtr.Zero)
    {
      uint i = (uint) *(int*) ((IntPtr) ceaPtr1 + 4);
      if (i != 0U)
        Module1.ReleaseSharedControlBlock(i);
      Module1.delete((void*) ceaPtr1, 8U);
    }
    // Both fields end up zero, so a repeated call skips both branches.
    this.m_pShared = (NativeStd.SharedBlock*) IntPtr.Zero;
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      return;
    this.ReleaseNative();
  }

  [SpecialName]
  internal unsafe clientsdk.ILibrarySharing* op_MemberSelection()
  {
    int num = *(int*) this.m_pShared;
    // Keeps this holder reachable until after the shared block has been read.
    GC.KeepAlive((object) this);
    return (clientsdk.ILibrarySharing*) num;
  }
}
