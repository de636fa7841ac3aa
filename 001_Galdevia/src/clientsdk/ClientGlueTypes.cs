using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>The native client; the wrapper only passes its address on.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    internal struct CClient { }

    /// <summary>An agent skill: a 12-byte element of the agent's skill vector.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    internal struct CAgentSkill { }

    /// <summary>Ten 8-byte entries: a flag byte at +0 and a 32-bit value at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass]
    internal struct CCollaborationCapabilities { }

    /// <summary>The status flag byte at +0, the status text (std::string) at +20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 44), NativeCppClass]
    internal struct CVoiceMessagingStatusParameters { }

    /// <summary>The failure reason as a 32-bit value at +0.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    internal struct COtherPhoneFailure { }

    internal enum etOtherPhoneFailureReason
    {
    }

    /// <summary>The level of a log line the native SDK writes through the client.</summary>
    internal enum LOG_LEVEL
    {
    }
}
