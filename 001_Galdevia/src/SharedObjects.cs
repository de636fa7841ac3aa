using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns one 8-byte shared block and an optional deleter for native delivery details.
/// </summary>
sealed class DeliveryDetailsHandle
{
    /// <summary>
    /// Member selection operator override.
    /// </summary>
    internal unsafe clientsdk.CMessagingMessageDeliveryDetails* op_MemberSelection()
    {
        // The first field of the shared block holds the pointer to the native delivery details.
        clientsdk.CMessagingMessageDeliveryDetails* p = (clientsdk.CMessagingMessageDeliveryDetails*)*(int*)m_pShared;
        // Keeps this wrapper reachable until the pointer is read, so the finaliser cannot free the
        // shared block during the read.
        GC.KeepAlive(this);
        return p;
    }

    unsafe NativeStd.SharedBlock* m_pShared;
    unsafe NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Local Dispose.
    /// </summary>
    unsafe void LocalDispose()
    {
        // Free the deleter.
        NativeStd.NativeDeleter* pOldDeleter = m_pDeleter;
        if (pOldDeleter != default(NativeStd.NativeDeleter*))
        {
            // The deleter is cleared before it is destroyed and its 40 bytes are freed.
            NativeMethods.ClearDeleter((NativeStd.NativeDeleterBase*)pOldDeleter);
            NativeStd.NativeDeleter* pDeleter = m_pDeleter;
            if (pDeleter != default(NativeStd.NativeDeleter*))
            {
                NativeMethods.DestroyDeleter((NativeStd.NativeDeleterBase*)pDeleter);
                NativeMethods.delete((void*)pDeleter, 40u);
            }
            // Reset so a second call does not free the deleter twice.
            m_pDeleter = default(NativeStd.NativeDeleter*);
        }

        // Release the shared object.
        NativeStd.SharedBlock* pShared = m_pShared;
        if (pShared != default(NativeStd.SharedBlock*))
        {
            // The 4-byte value at offset 4 of the 8-byte block is the control block; zero means no
            // usage count is held.
            uint controlBlock = *(uint*)((byte*)pShared + 4);
            if (controlBlock != 0u)
                // Release the usage count held by the shared object.
                NativeMethods.ReleaseControlBlock(controlBlock);

            // Free the memory used by the shared object.
            NativeMethods.delete((void*)pShared, 8u);
        }
        // Clearing the field makes a repeated call skip the release.
        m_pShared = default(NativeStd.SharedBlock*);
    }

    /// <summary>
    /// Dispose method required for SmartPointer.
    /// </summary>
    /// <param name="disposing"></param>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Native memory is released only on the finaliser path; a call with disposing true leaves
        // everything in place.
        if (!disposing)
        {
            LocalDispose();
        }
    }
};

/// <summary>
/// Same release steps as DeliveryDetailsHandle, for a SharedRefBlockWide.
/// </summary>
sealed class NativeResourceHandle
{
    unsafe NativeStd.SharedBlock* m_pShared;
    unsafe NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Local Dispose.
    /// </summary>
    unsafe void LocalDispose()
    {
        // Free the deleter.
        NativeStd.NativeDeleter* pOldDeleter = m_pDeleter;
        if (pOldDeleter != default(NativeStd.NativeDeleter*))
        {
            NativeMethods.ClearDeleter((NativeStd.NativeDeleterBase*)pOldDeleter);
            NativeStd.NativeDeleter* pDeleter = m_pDeleter;
            if (pDeleter != default(NativeStd.NativeDeleter*))
            {
                NativeMethods.DestroyDeleter((NativeStd.NativeDeleterBase*)pDeleter);
                NativeMethods.delete((void*)pDeleter, 40u);
            }
            m_pDeleter = default(NativeStd.NativeDeleter*);
        }

        // Release the shared object.
        NativeStd.SharedBlock* pShared = m_pShared;
        if (pShared != default(NativeStd.SharedBlock*))
        {
            uint controlBlock = *(uint*)((byte*)pShared + 4);
            if (controlBlock != 0u)
                // Release the usage count held by the shared object.
                NativeMethods.ReleaseControlBlock(controlBlock);

            // Free the memory used by the shared object.
            NativeMethods.delete((void*)pShared, 8u);
        }
        m_pShared = default(NativeStd.SharedBlock*);
    }

    /// <summary>
    /// Dispose method required for SmartPointer.
    /// </summary>
    /// <param name="disposing"></param>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            LocalDispose();
        }
    }
};
