using System;
using System.Runtime.InteropServices;


/// <summary>
/// Owns a native shared-state block and a deleter for a pending participant. Release tears down the
/// deleter first, then the shared state.
/// </summary>
internal sealed unsafe class PendingParticipantHandle
{
    private NativeStd.SharedBlock* m_pShared;
    private NativeStd.NativeDeleter* m_pDeleter;

    //-----------------------------------------------------------------
    /// <summary>
    /// Takes a share of the native pending participant in the 8-byte shared block pShared; the
    /// share is released when the handle is finalized.
    /// </summary>
    internal PendingParticipantHandle(void* pShared) {
        this.m_pShared = (NativeStd.SharedBlock*)NativeClientSdk.NativeShared.CopyBlock(pShared);
    }

    ~PendingParticipantHandle() {
        this.Dispose(false);
    }

    //-----------------------------------------------------------------
    /// <summary>
    /// Releases the native deleter and shared state.
    /// </summary>
    private void i_m_release() {
        NativeStd.NativeDeleter* pD0;
        pD0 = this.m_pDeleter;
        // The field is read again after the first call, so the second step and the 40-byte delete
        // are skipped if it became null in between.
        if ((void*)pD0 != null) {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)pD0);
            pD0 = this.m_pDeleter;
            if ((void*)pD0 != null) {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)pD0);
                Module1.delete((void*)pD0, 40u);
            }
            // The field is cleared so that a second release skips the deleter.
            this.m_pDeleter = null;
        }
        NativeStd.SharedBlock* pS0;
        pS0 = this.m_pShared;
        if ((void*)pS0 != null) {
            uint u0;
            u0 = (uint)pS0->m_pRep;
            // A zero value is skipped. Only a nonzero value is passed on before the 8-byte block
            // is deleted.
            if (u0 != 0)
                Module1.ReleaseSharedControlBlock(u0);
            Module1.delete((void*)pS0, 8u);
        }
        // Once this field is null, op_MemberSelection would dereference null, so no member access
        // may follow a release.
        this.m_pShared = null;
    }
    //-----------------------------------------------------------------
    /// <summary>
    /// Gets the native pending participant.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe clientsdk.CPendingParticipant* op_MemberSelection() { clientsdk.CPendingParticipant* ret = (clientsdk.CPendingParticipant*)this.m_pShared->m_pObject; GC.KeepAlive(this); return ret; }
    //-----------------------------------------------------------------
    /// <summary>
    /// The dispose.
    /// </summary>
    /// <param name="disposing">
    /// Whether the call comes from dispose rather than finalization.
    /// </param>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // Native memory is released only when disposing is false. A call with true leaves both
        // blocks in place.
        if (!disposing) {
            this.i_m_release();
        }
    }
}
