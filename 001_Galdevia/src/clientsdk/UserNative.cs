using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native objects of the user and its registration (32-bit layout). Containers are the MSVC ones:
// a std::list is {head sentinel node*, size} with nodes {next, prev, value at +8}; a std::map or
// std::set is {head node*, size} with tree nodes {left, parent, right, color byte at 12, isnil
// byte at 13, value at 16}; a std::vector is {first, last, end}.
namespace clientsdk
{
    /// <summary>
    /// The native user. +0 vtable word; from +8 one 8-byte shared slot {service*, control block}
    /// per service of the user, in the order of etUserService; 8 + 8 * 18 = 152 bytes. A zero slot
    /// means the user has no such service.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    [NativeCppClass]
    internal unsafe struct Identity
    {
        /// <summary>Offset of the first service slot.</summary>
        internal const int ServiceSlotsOffset = 8;

        /// <summary>The 8-byte shared slot of a service.</summary>
        internal static void* ServiceSlot(Identity* identity, etUserService service)
        {
            return (byte*)identity + ServiceSlotsOffset + 8 * (int)service;
        }
    }

    /// <summary>The services of a native user, in the order of their slots in Identity.</summary>
    internal enum etUserService
    {
        CallService,
        CallFeatureService,
        CollaborationService,
        ContactService,
        MessagingService,
        PresenceService,
        SharedControlService,
        VisualVoiceMailService,
        VoiceMessagingService,
        CallLogService,
        UnifiedPortalService,
        SpacesService,
        OtherPhoneService,
        HIDService,
        AgentService,
        ExportService,
        ButtonModuleService,
        ExchangeService
    }

    /// <summary>The listener through which the native user reports its registration.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IUserRegistrationListener
    {
        /// <summary>
        /// A registration failure: the RegistrationError code at +0, the protocol (SIP) code at +4,
        /// the protocol reason string at +8; 32 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 32)]
        [NativeCppClass]
        internal struct RegistrationFailure
        {
        }
    }

    /// <summary>
    /// A signaling server, 80 bytes: host name 0, a second string 24, failback policy 48, the
    /// transport-to-port map 52 (map of {transport int, port int}), the preloaded routes 60 (list
    /// of strings), a container 68, the permanent-member flag 76.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass]
    internal struct CSignalingServer
    {
    }

    /// <summary>
    /// A registration group, 12 bytes: the list of CSignalingServer at 0 (nodes of 88 bytes),
    /// the 16-bit simultaneous registration limit at 8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    [NativeCppClass]
    internal struct CRegistrationGroup
    {
        [FieldOffset(8)] public ushort m_nSimultaneousRegistrationLimit;
    }

    /// <summary>A signaling server group: the list of CRegistrationGroup at 0; 8 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CSignalingServerGroup
    {
    }

    /// <summary>The failure of a user creation: the reason at +0 (0 is no failure); 4 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CUserFailure
    {
        /// <summary>Failure reasons; 0 means success, so the reasons start at 1.</summary>
        internal enum etFailureReason
        {
            eClientShutDown = 1,
            eSipUserIdAlreadyExists,
            eSipInvalidUserId,
            eSipInvalidAddressOfRecord,
            eSipInvalidDomain,
            eSipServerListEmpty,
            eSipInvalidServer,
            eSipInvalidCredentialProvider,
            eInvalidDataDirectory,
            eHTTPUserIdAlreadyExists,
            eHTTPInvalidUserId,
            eHTTPInvalidCredentialProvider,
            eUnsupportedConnectionPolicy,
            eInvalidSessionRefreshInterval,
            eCipherSuitesListEmpty
        }
    }

    /// <summary>
    /// The vector of registration response body parts {first, last, end}; each element is an
    /// 8-byte shared slot {CMessageBodyPart*, control block}.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct BodyPartVector
    {
    }

    /// <summary>An element of BodyPartVector: {CMessageBodyPart*, control block}; 8 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct BodyPartItem
    {
    }

    /// <summary>A body part: the content type string at 0, the body string at 24; 48 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct CMessageBodyPart
    {
    }

    /// <summary>The result code of a certificate store operation at +0; 4 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CCertificateStoreResult
    {
    }

    /// <summary>
    /// Collaboration statistics, 96 bytes: 64-bit values at 0, 8, 16, the codec string at 24,
    /// 64-bit values from 48 to 88.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 96)]
    [NativeCppClass]
    internal struct CCollaborationStatistics
    {
    }
}
