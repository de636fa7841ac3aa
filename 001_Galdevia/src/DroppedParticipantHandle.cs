/*
 * Keeps one share of a native dropped participant alive for the life of the managed object. The
 * constructor copies the caller's 8-byte shared block, and op_MemberSelection reads the
 * participant pointer out of that block. Finalization runs Dispose(false), which calls i_m_release
 * to free the deleter and the block.
 */
using System;
using System.Runtime.InteropServices;
internal sealed unsafe class DroppedParticipantHandle {
    private NativeStd.SharedBlock* m_pShared;
    private NativeStd.NativeDeleter* m_pDeleter;
    /// <summary>Shares the native dropped participant of the 8-byte shared block pShared until finalized.</summary>
    internal DroppedParticipantHandle(void* pShared) {
        this.m_pShared = (NativeStd.SharedBlock*)NativeClientSdk.NativeShared.CopyBlock(pShared);
    }
    ~DroppedParticipantHandle() {
        this.Dispose(false);
    }
    /// <summary>
    /// Frees the 40-byte deleter first, then drops the control-block reference and frees the 8-byte
    /// block itself. Both fields end null, so a repeated call frees nothing.
    /// </summary>
    private void i_m_release() {
        NativeStd.NativeDeleter* pD0;
        pD0 = this.m_pDeleter;
        if ((void*)pD0 != null) {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)pD0);
            pD0 = this.m_pDeleter;
            if ((void*)pD0 != null) {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)pD0);
                Module1.delete((void*)pD0, 40u);
            }
            this.m_pDeleter = null;
        }
        NativeStd.SharedBlock* pS0;
        pS0 = this.m_pShared;
        if ((void*)pS0 != null) {
            uint u0;
            u0 = (uint)pS0->m_pRep;
            // A zero m_pRep means there is no control block to release, so only the block's own
            // memory is freed.
            if (u0 != 0)
                Module1.ReleaseSharedControlBlock(u0);
            Module1.delete((void*)pS0, 8u);
        }
        this.m_pShared = null;
    }
    /// <summary>
    /// GC.KeepAlive keeps this handle, and with it the share, reachable until the raw pointer has
    /// been read.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe clientsdk.CDroppedParticipant* op_MemberSelection() { clientsdk.CDroppedParticipant* ret = (clientsdk.CDroppedParticipant*)this.m_pShared->m_pObject; GC.KeepAlive(this); return ret; }
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // Release runs only when disposing is false, which is the path the finalizer takes.
        if (!disposing) {
            this.i_m_release();
        }
    }
}
