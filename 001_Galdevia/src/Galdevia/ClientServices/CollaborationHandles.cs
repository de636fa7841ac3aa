namespace Galdevia.ClientServices
{
    // Holders of the collaboration area: typed wrappers over NativeObjectHolder, which holds one
    // share of a native object (its own 8-byte shared block {obj*, ctrl*}, copied from the
    // caller's: one more use of the control block) and, where the wrapper listens, the listener
    // block; released on finalization, the listener first.

    /// <summary>
    /// The native conference of a Conference together with the listener block through which it
    /// calls the wrapper back; the listener is registered with the native conference here and
    /// destroyed with the handle.
    /// </summary>
    internal sealed unsafe class NativeConferenceHandle : NativeObjectHolder
    {
        internal NativeConferenceHandle(void* pConference, Conference conference) : base(pConference, Listen(pConference == null ? null : (void*)(ulong)*(uint*)pConference, conference))
        {
        }
    }

    /// <summary>
    /// The native shared control service of a SharedControlService together with the listener
    /// block through which it calls the wrapper back; the listener is destroyed with the handle.
    /// </summary>
    internal sealed unsafe class NativeSharedControlService : NativeObjectHolder
    {
        internal NativeSharedControlService(void* pSharedControlService) : base(pSharedControlService, null)
        {
        }

        internal NativeSharedControlService(void* pSharedControlService, void* pListener) : base(pSharedControlService, pListener)
        {
        }
    }

    /// <summary>
    /// The native whiteboard surface of a WhiteboardSurface.
    /// </summary>
    internal sealed unsafe class WhiteboardSurfaceHandle : NativeObjectHolder
    {
        internal WhiteboardSurfaceHandle(void* pSurface) : base(pSurface, null)
        {
        }
    }

    /// <summary>
    /// The native library sharing of a LibrarySharing together with the listener block through
    /// which it calls the wrapper back; the listener is destroyed with the handle.
    /// </summary>
    internal sealed unsafe class LibrarySharingHandle : NativeObjectHolder
    {
        internal LibrarySharingHandle(NativeStd.SharedBlock* pLibrarySharing, void* pListener) : base(pLibrarySharing, pListener)
        {
        }
    }
}
