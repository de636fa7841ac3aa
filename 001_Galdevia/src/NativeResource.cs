using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal sealed class NativeResource
{
    private unsafe NativeStd.SharedBlock* m_pShared;

    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Holds a share of the service in the caller's 8-byte shared slot and the listener block
    /// through which the service calls its wrapper back (destroyed when the holder lets go).
    /// </summary>
    internal unsafe NativeResource(void* pShared, void* pListener)
    {
        m_pShared = Module1.CopySharedBlock(pShared);
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }

    ~NativeResource()
    {
        Dispose(false);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe clientsdk.ICallLogService* op_MemberSelection()
    {
        clientsdk.ICallLogService* service;

        // Keep to prevent premature garbage collection
        service = (clientsdk.ICallLogService*)*(int*)this.m_pShared;
        GC.KeepAlive(this);
        return service;
    }

    private unsafe void Release()
    {
        NativeStd.SharedBlock* shared;
        uint handle;
        NativeStd.NativeDeleter* deleter;
        NativeStd.NativeDeleter* current;

        current = m_pDeleter;

        if (current != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)current);
            deleter = m_pDeleter;

            if (deleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete(deleter, 40);
            }

            // Both fields are nulled so that a repeated Release skips blocks already freed.
            m_pDeleter = null;
        }

        shared = m_pShared;

        if (shared != null)
        {
            // A nonzero 32-bit value at offset 4 of the shared block goes to ReleaseSharedControlBlock before the 8-byte
            // block itself is deleted.
            handle = (uint)*(int*)((nint)shared + 4);

            if (handle != 0)
            {
                Module1.ReleaseSharedControlBlock(handle);
            }

            Module1.delete(shared, 8);
        }

        m_pShared = null;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool op_Equality(void **other)
    {
        bool result;

        // True only when that first word is zero.
        result = *(int *)(this.m_pShared) == 0;

        // Keep to prevent premature garbage collection
        GC.KeepAlive(this);

        return (byte)(result ? 1 : 0) != 0;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool op_Implicit()
    {
        byte result;

        if (*(int *)(this.m_pShared) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        GC.KeepAlive(this);
        return (byte)result != 0;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Native memory is freed only on the finalizer path, where disposing is false; a call with
        // true releases nothing here.
        if (!disposing)
        {
            this.Release();
        }
    }
}
