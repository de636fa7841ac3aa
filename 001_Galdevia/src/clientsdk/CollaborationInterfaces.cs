using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native whiteboard shape, read at fixed offsets: colour at 28, width (16 bits) at 32,
    /// status at 44, "mine" flag at 48, owner display name (24-byte string) at 52.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    [NativeCppClass]
    internal struct IAbstractShape
    {
    }

    /// <summary>
    /// Native content sharing session.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct IContentSharing
    {
        /// <summary>
        /// Activity state of a content sharing session, as ContentSharingCanvas renders it.
        /// </summary>
        internal enum etActivityState
        {
            ET_STATE_STARTED,
            ET_STATE_PAUSED,
            ET_STATE_STOPPED
        }
    }

    /// <summary>
    /// Native library manager of a collaboration session.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ILibraryManager
    {
    }

    /// <summary>
    /// Native slider (slide thumbnails) of a collaboration session.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ISlider
    {
    }

    /// <summary>
    /// Native whiteboard of a collaboration session.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct IWhiteboard
    {
    }

    /// <summary>
    /// Native size of a shared content frame, in pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CSize
    {
        public int width;
        public int height;
    }
}
