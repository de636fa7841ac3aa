using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds one share of a native object for a wrapper: an 8-byte shared block {obj*, ctrl*},
/// copied from the caller's shared pointer (one more use of its control block) or filled with
/// the object and control block the caller hands over, and, when the wrapper listens to the
/// object, a 40-byte deleter block that destroys the listener. Released on finalization in the
/// holders' order: deleter first, then the shared block. Used directly where the wrapper needs
/// no typed accessor; the typed holders of the call, messaging, collaboration and transfer areas
/// are thin wrappers over it.
/// </summary>
internal unsafe class NativeObjectHolder
{
    private NativeStd.SharedBlock* m_pShared;

    private NativeStd.NativeDeleter* m_pDeleter;

    internal NativeObjectHolder(void* pShared, void* pListener)
    {
        m_pShared = Module1.CopySharedBlock(pShared);
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }

    /// <summary>
    /// Holds the native object with the control block word the caller hands over (its use is
    /// taken over, not added; 0 when the object has none), without a listener.
    /// </summary>
    internal NativeObjectHolder(void* pObject, uint controlBlock)
    {
        m_pShared = (NativeStd.SharedBlock*)Module1.@new(8u);
        m_pShared->m_pObject = (int)pObject;
        m_pShared->m_pRep = controlBlock;
        m_pDeleter = null;
    }

    /// <summary>
    /// Holds the native object with the control block word the caller hands over, and the
    /// listener block through which it calls its wrapper back (destroyed when the holder lets go).
    /// </summary>
    internal NativeObjectHolder(void* pObject, uint controlBlock, void* pListener) : this(pObject, controlBlock)
    {
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }

    /// <summary>
    /// A new listener block for the wrapper, registered with the native object (when there is
    /// one).
    /// </summary>
    protected static void* Listen<T>(void* pObject, T wrapper) where T : class
    {
        void* listener = NativeClientSdk.NativeListeners.Create(wrapper);
        if (pObject != null)
        {
            NativeClientSdk.NativeListeners.Add(pObject, listener);
        }
        return listener;
    }

    ~NativeObjectHolder()
    {
        Release();
    }

    private void Release()
    {
        NativeStd.NativeDeleter* deleter = m_pDeleter;
        if (deleter != null)
        {
            Module1.ReleaseDeleter(deleter);
            Module1.DestroyDeleter(deleter);
            Module1.delete(deleter, 40u);
            m_pDeleter = null;
        }
        NativeStd.SharedBlock* shared = m_pShared;
        if (shared != null)
        {
            if (shared->m_pRep != 0u)
            {
                Module1.ReleaseSharedControlBlock(shared->m_pRep);
            }
            Module1.delete(shared, 8u);
        }
        m_pShared = null;
    }

    /// <summary>The native object (the first word of the shared block), null when empty.</summary>
    [SpecialName]
    internal void* op_MemberSelection()
    {
        void* result = m_pShared == null ? null : (void*)m_pShared->m_pObject;
        GC.KeepAlive(this);
        return result;
    }
}
