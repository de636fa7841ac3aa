/*
 * Holds a native shared handle to a download service as two raw pointers, a deleter and a shared
 * block, and frees both in Release. op_MemberSelection reads the service pointer out of the shared
 * block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using clientsdk;

internal sealed class NativeDownloadHandle
{
    // Fields
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    // Methods
    private unsafe void Release()
    {
        NativeStd.NativeDeleter* deleter;
        NativeStd.SharedBlock* shared;

        // The deleter is released, destroyed and freed before the shared block, and each pointer
        // is set to null afterwards, so a second call finds nothing left to free.
        if ((m_pDeleter != null))
        {
            Module1.ReleaseDeleter(((NativeStd.NativeDeleterBase*) (m_pDeleter)));
            deleter = m_pDeleter;
            if ((deleter != null))
            {
                Module1.DestroyDeleter(((NativeStd.NativeDeleterBase*) (deleter)));
                Module1.delete(((void*) (deleter)), ((uint) (40)));
            }
            m_pDeleter = null;
        }
        shared = m_pShared;
        if ((shared != null))
        {
            // Zero at offset 4 skips ReleaseSharedControlBlock, but the block itself is still deleted.
            int value = *(int*)((byte*)shared + 4);
            uint count = ((uint) (value));
            if ((count != 0U))
            {
                Module1.ReleaseSharedControlBlock(count);
            }
            Module1.delete(((void*) (shared)), ((uint) (8)));
        }
        m_pShared = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Release runs only when disposing is false; a call with true leaves both pointers and
        // their native memory in place.
        if (!disposing)
        {
            Release();
        }
    }

    [SpecialName]
    internal unsafe IDownloadService* op_MemberSelection()
    {
        // Takes the first int of the shared block as the service pointer, so m_pShared must be
        // non-null here.
        IDownloadService* service = (IDownloadService*)*(int*)m_pShared;
        GC.KeepAlive(this);
        return service;
    }
}
