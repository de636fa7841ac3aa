using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// 4-byte native context cell of an ActiveParticipant action: the GCHandle of the completion
    /// handler as a 32-bit int.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeContext2
    {
    }

    /// <summary>
    /// 4-byte native context cell of a PendingParticipant action: the GCHandle of the completion
    /// handler.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeParticipantContext
    {
    }
}
