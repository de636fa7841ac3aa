/*
 * Keeps a native service reachable from managed code. The constructor copies an 8-byte shared
 * block that holds the service pointer and wraps the listener block in a deleter.
 * op_MemberSelection reads the service pointer out of that block. The finalizer frees both through
 * ReleaseShared, the deleter first and then the shared block.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using clientsdk;
using NativeStd;

internal sealed class ExportServicePtr
{
    /// <summary>
    /// Eight-byte block. Its first 4-byte word is read as the service pointer, and its second word,
    /// when nonzero, is passed to ReleaseSharedControlBlock on release.
    /// </summary>
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Holds a share of the service in the caller's 8-byte shared slot and the listener block
    /// through which the service calls its wrapper back (destroyed when the holder lets go).
    /// </summary>
    internal unsafe ExportServicePtr(void* pShared, void* pListener)
    {
        m_pShared = Module1.CopySharedBlock(pShared);
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }

    ~ExportServicePtr()
    {
        this.Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (!disposing)
        {
            this.ReleaseShared();
        }
    }

    [SpecialName]
    internal unsafe IExportService* op_MemberSelection()
    {
        IExportService* m_pShared = (IExportService*)*(int*)this.m_pShared;
        // Without this, the finalizer could free the shared block while its first word is still
        // being read.
        GC.KeepAlive(this);
        return m_pShared;
    }

    private unsafe void ReleaseShared()
    {
        NativeStd.NativeDeleter* m_pDeleter;
        NativeStd.SharedBlock* m_pShared;
        uint sharedValue;
        NativeStd.NativeDeleter* deleterPtr = this.m_pDeleter;
        if (deleterPtr != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*) deleterPtr);
            m_pDeleter = this.m_pDeleter;
            if (m_pDeleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*) m_pDeleter);
                // The deleter is torn down by DestroyDeleter before its 40 bytes are freed.
                Module1.delete(m_pDeleter, 40);
            }
            this.m_pDeleter = null;
        }
        m_pShared = this.m_pShared;
        if (m_pShared != null)
        {
            sharedValue = (uint) *(((int*) m_pShared) + 1);
            if (sharedValue != 0)
            {
                Module1.ReleaseSharedControlBlock(sharedValue);
            }
            Module1.delete(m_pShared, 8);
        }
        // With both fields null, a repeated call skips every step.
        this.m_pShared = null;
    }
}
