using System;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Holds one share of a native object for a wrapper: its own 8-byte shared block
    /// {obj*, ctrl*}, copied from the caller's (one more use of the control block), released on
    /// finalization.
    /// </summary>
    internal unsafe class NativeShareHolder
    {
        private void* m_pShared;

        internal NativeShareHolder(void* pSharedPtr)
        {
            m_pShared = pSharedPtr != null ? NativeShared.CopyBlock(pSharedPtr) : null;
        }

        ~NativeShareHolder()
        {
            Release();
        }

        /// <summary>The native object, or null for an empty handle.</summary>
        internal void* NativeObject
        {
            get
            {
                void* result = m_pShared != null ? (void*)(ulong)*(uint*)m_pShared : null;
                GC.KeepAlive(this);
                return result;
            }
        }

        protected virtual void Release()
        {
            if (m_pShared != null)
            {
                NativeShared.Release(*(uint*)((byte*)m_pShared + 4));
                NativeArena.Free(m_pShared);
                m_pShared = null;
            }
        }
    }

    /// <summary>
    /// The native conference of a Conference together with the listener block through which it
    /// calls the wrapper back; the listener is registered with the native conference here and
    /// destroyed with the handle.
    /// </summary>
    internal sealed unsafe class NativeConferenceHandle : NativeShareHolder
    {
        private void* m_pListener;

        internal NativeConferenceHandle(void* pConference, Conference conference) : base(pConference)
        {
            m_pListener = NativeListeners.Create(conference);
            if (NativeObject != null)
            {
                NativeListeners.Add(NativeObject, m_pListener);
            }
        }

        protected override void Release()
        {
            if (m_pListener != null)
            {
                NativeListeners.Destroy(m_pListener);
                m_pListener = null;
            }
            base.Release();
        }
    }

    /// <summary>
    /// The native shared control service of a SharedControlService together with the listener
    /// block through which it calls the wrapper back; the listener is destroyed with the handle.
    /// </summary>
    internal sealed unsafe class NativeSharedControlService : NativeShareHolder
    {
        private void* m_pListener;

        internal NativeSharedControlService(void* pSharedControlService) : base(pSharedControlService)
        {
        }

        internal NativeSharedControlService(void* pSharedControlService, void* pListener) : base(pSharedControlService)
        {
            m_pListener = pListener;
        }

        protected override void Release()
        {
            if (m_pListener != null)
            {
                NativeListeners.Destroy(m_pListener);
                m_pListener = null;
            }
            base.Release();
        }
    }

    /// <summary>
    /// The native whiteboard surface of a WhiteboardSurface.
    /// </summary>
    internal sealed unsafe class WhiteboardSurfaceHandle : NativeShareHolder
    {
        internal WhiteboardSurfaceHandle(void* pSurface) : base(pSurface)
        {
        }
    }

    /// <summary>
    /// The native library sharing of a LibrarySharing together with the listener block through
    /// which it calls the wrapper back; the listener is destroyed with the handle.
    /// </summary>
    internal sealed unsafe class LibrarySharingHandle : NativeShareHolder
    {
        private void* m_pListener;

        internal LibrarySharingHandle(NativeStd.SharedBlock* pLibrarySharing, void* pListener) : base(pLibrarySharing)
        {
            m_pListener = pListener;
        }

        protected override void Release()
        {
            if (m_pListener != null)
            {
                NativeListeners.Destroy(m_pListener);
                m_pListener = null;
            }
            base.Release();
        }
    }
}
