using System;

/// <summary>
/// Owns one native shared pointer and its deleter. The finalizer releases them, so the native
/// service lives until this wrapper is collected.
/// </summary>
internal sealed class PresenceServiceSharedPointer
{
    unsafe private std.PresenceServiceSharedPtr* m_pShared;
    unsafe private std.PresenceServiceDeleter* m_pDeleter;

    ~PresenceServiceSharedPointer()
    {
        Release();
    }

    unsafe internal clientsdk.IPresenceService* op_MemberSelection()
    {
        // Reads the first pointer-sized field of the shared pointer. This assumes m_pShared is
        // non-null, so calling it after Release dereferences null.
        return *(clientsdk.IPresenceService**)m_pShared;
    }

    unsafe private void Release()
    {
        std.PresenceServiceDeleter* pDeleter = m_pDeleter;
        if (pDeleter != null)
        {
            NativeMethods.InvokeDeleter(pDeleter);
            NativeMethods.DestroyDeleter(pDeleter);
            // Frees 40 bytes for the deleter and 8 bytes for the shared pointer. These sizes must
            // match the native allocations.
            NativeMethods.Delete(pDeleter, 40u);
            m_pDeleter = null;
        }

        std.PresenceServiceSharedPtr* pShared = m_pShared;
        if (pShared != null)
        {
            // The reference count sits one pointer past the object pointer. On a 64-bit build that
            // offset is 8 bytes.
            void* pRefCount = *(void**)((byte*)pShared + IntPtr.Size);
            if (pRefCount != null)
            {
                NativeMethods.ReleaseReference(pRefCount);
            }
            NativeMethods.Delete(pShared, 8u);
        }
        m_pShared = null;
    }
}
