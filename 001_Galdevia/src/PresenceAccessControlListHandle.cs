/*
 * Holds a native presence access control list through an 8-byte shared block and an optional
 * deleter, and frees both when the finalizer runs. op_MemberSelection reads the list pointer out
 * of the block.
 */
using System.Runtime.CompilerServices;

using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;




internal sealed class PresenceAccessControlListHandle
{
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    ~PresenceAccessControlListHandle()
    {
        Dispose(false);
    }

    private unsafe void ReleaseShared()
    {
        NativeStd.SharedBlock* m_pMyShared;
        NativeStd.NativeDeleter* m_pMyDeleter;
        uint dwVal_0;

        // The deleter is released, destroyed and its 40-byte allocation freed before the shared
        // block is touched; the field is nulled so a repeated call skips it.
        if (m_pDeleter != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)m_pDeleter);
            m_pMyDeleter = m_pDeleter;
            if (m_pMyDeleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)m_pMyDeleter);
                Module1.delete((void*)m_pMyDeleter, 40u);
            }
            m_pDeleter = null;
        }

        m_pMyShared = m_pShared;
        if (m_pMyShared != null)
        {
            // Offset 4 holds a control-block value, where zero means there is nothing to release;
            // the 8-byte block is freed in both cases.
            dwVal_0 = *(uint*)((byte*)m_pMyShared + 4);
            if (dwVal_0 != 0u)
            {
                Module1.ReleaseSharedControlBlock(dwVal_0);
            }
            Module1.delete((void*)m_pMyShared, 8u);
        }
        m_pShared = null;
    }

    [SpecialName]
    internal unsafe clientsdk.CPresenceAccessControlList* op_MemberSelection()
    {
        // The list pointer sits in the first four bytes of the shared block, so m_pShared must be
        // set.
        return (clientsdk.CPresenceAccessControlList*)*(int*)m_pShared;
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // Only the false path, which the finalizer passes, releases native memory.
        if (A_0)
        {
            return;
        }

        ReleaseShared();
    }
}
