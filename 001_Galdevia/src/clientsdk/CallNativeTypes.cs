using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native call object, used only through pointers: a vtable pointer (4 bytes in the 32-bit
    /// layout).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ICall
    {
    }

    /// <summary>
    /// Native agent service object, used only through pointers (vtable pointer).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IAgentService
    {
    }

    /// <summary>
    /// Native call failure: the etCallErrorCode at +0 (CallFailureException reads it there), an
    /// int at +4 and a 24-byte std::string at +8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct CallFailure
    {
    }

    /// <summary>
    /// Native capability record: the allowed flag in the byte at +0 and the denial reason in the
    /// int at +4, as Capability reads them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CCapability
    {
    }

    /// <summary>
    /// Native call forwarding information: forwarder display name (std::string at +0), forwarder
    /// user (std::string at +24) and the forwarding cause (int at +48), read through
    /// Module1.GetForwarderDisplayName, GetForwarderUser and GetForwardingCause.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    [NativeCppClass]
    internal struct CCallForwardingInformation
    {
    }

    /// <summary>
    /// Native address source of a call log endpoint: one etEndpointAddressSourceType value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct EndpointAddressSourceType
    {
        internal enum etEndpointAddressSourceType
        {
            ANONYMOUS,
            USER,
            NETWORKPROVIDED,
            CONFERENCE
        }

        /// <summary>Stores the value in the object the pointer designates.</summary>
        internal static unsafe void SetSdkType(EndpointAddressSourceType* self, etEndpointAddressSourceType eSdkType)
        {
            *(int*)self = (int)eSdkType;
        }
    }
}
