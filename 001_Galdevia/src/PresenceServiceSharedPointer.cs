using System;

/// <summary>
/// Owns one native shared pointer and its deleter. The finalizer releases them, so the native
/// service lives until this wrapper is collected.
/// </summary>
internal sealed class PresenceServiceSharedPointer
{
    unsafe private NativeStd.SharedBlock* m_pShared;
    unsafe private NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Holds a share of the service in the caller's 8-byte shared slot and the listener block
    /// through which the service calls its wrapper back (destroyed when the holder lets go).
    /// </summary>
    internal unsafe PresenceServiceSharedPointer(void* pShared, void* pListener)
    {
        m_pShared = Module1.CopySharedBlock(pShared);
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }

    ~PresenceServiceSharedPointer()
    {
        Release();
    }

    unsafe internal clientsdk.IPresenceService* op_MemberSelection()
    {
        // Reads the first pointer-sized field of the shared pointer. This assumes m_pShared is
        // non-null, so calling it after Release dereferences null.
        return (clientsdk.IPresenceService*)*(int*)m_pShared;
    }

    unsafe private void Release()
    {
        NativeStd.NativeDeleter* pDeleter = m_pDeleter;
        if (pDeleter != null)
        {
            NativeMethods.InvokeDeleter(pDeleter);
            NativeMethods.DestroyDeleter(pDeleter);
            // Frees 40 bytes for the deleter and 8 bytes for the shared pointer. These sizes must
            // match the native allocations.
            NativeMethods.Delete(pDeleter, 40u);
            m_pDeleter = null;
        }

        NativeStd.SharedBlock* pShared = m_pShared;
        if (pShared != null)
        {
            // The reference count sits one pointer past the object pointer: the native layout is
            // 32-bit, so at offset 4, a 32-bit word.
            void* pRefCount = (void*)*(uint*)((byte*)pShared + 4);
            if (pRefCount != null)
            {
                NativeMethods.ReleaseReference(pRefCount);
            }
            NativeMethods.Delete(pShared, 8u);
        }
        m_pShared = null;
    }
}
