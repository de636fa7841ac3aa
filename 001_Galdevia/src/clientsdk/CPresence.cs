using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    /// <summary>
    /// Native presence record (168 bytes) as Presence reads it: options at 0, states at 4 to 24,
    /// location mode at 28, calendar start and end (64-bit Unix times) at 32 and 40, then 24-byte
    /// strings: note at 48, presentity at 72, phone/video contact at 96, enterprise IM contact at
    /// 144.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 168)]
    [NativeCppClass]
    internal struct CPresence
    {
    }

    /// <summary>
    /// Native presence failure: the error code as a 32-bit value at 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CPresenceFailure
    {
        public int m_Error;
    }

    /// <summary>
    /// Remote watcher of the user's presence: address at 0 and display name at 24, both 24-byte
    /// strings (see PresenceWatcher).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct CPresenceWatcher
    {
    }

    /// <summary>
    /// Native presence configuration (36 bytes): enabled flag at 0, server address (24-byte
    /// string) at 4, two flags at 28 and 29, auto-away timeout at 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    [NativeCppClass]
    internal struct CPresenceConfiguration
    {
    }

    internal enum etPresenceACLPolicy
    {
        eUndefinedPresenceACLPolicy,
        eAllow,
        eBlock,
        eConfirm
    }

    internal enum etPresenceWatcherRequestResult
    {
    }

    internal enum etAccessControlBehavior
    {
        ACCESS_CONTROL_ALLOW,
        ACCESS_CONTROL_PROMPT
    }
}
