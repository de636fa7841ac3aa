using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native failure of a collaboration request (whiteboard, library sharing, content sharing,
    /// slides); the error code is the first word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CollaborationFailure
    {
        public int m_error;
    }
}
