using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native participant record, 472 bytes; the participant id is the 24-byte string at 0,
    /// followed by further strings at 24 and 48, flags, dates and counters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 472)]
    [NativeCppClass]
    internal struct CParticipantData
    {
    }
}
