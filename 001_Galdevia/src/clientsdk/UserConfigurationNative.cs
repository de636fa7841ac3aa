using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native configuration structs of the client and the user (32-bit layout: 24-byte strings,
// 8-byte shared pointers {obj, ctrl}, 12-byte vectors {first, last, end}). Sizes and offsets are
// the ones the wrappers read and the native copy routines lay out.
namespace clientsdk
{
    /// <summary>
    /// Server address: host string at 0, 16-bit port at 24, secure flag at 26; 28 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    [NativeCppClass]
    internal struct CServerInfo
    {
        [FieldOffset(0)] public StdStringField sServerAddress;
        [FieldOffset(24)] public ushort uPort;
        [FieldOffset(26)] public byte bSecure;
    }

    /// <summary>
    /// Client configuration, 368 bytes: the Galdevia model string at 144, the user-agent
    /// instance id at 192, the media configuration at 216, the security policy at 236, the data
    /// directory at 324, flags and the proxy mode from 348.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 368)]
    [NativeCppClass]
    internal struct CClientConfiguration
    {
    }

    /// <summary>Media configuration embedded in the client configuration (216..236).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    [NativeCppClass]
    internal struct CMediaConfiguration
    {
    }

    /// <summary>
    /// Security policy configuration embedded in the client configuration (236..324): flags at 0
    /// (continue on TLS server identity failure), 1 (private trust store), 2 (private keychain for
    /// the identity certificate) and 3 (FIPS mode), the revocation check policy at 4, the
    /// certificate store directory at 8, the cryptographic salt at 32, the renewal value at 56, the
    /// minimum TLS version at 60, the trust store mode at 64, the minimum RSA key length at 68, the
    /// black-listed cipher suites (a list {head, size} of strings) at 72.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 88)]
    [NativeCppClass]
    internal struct CSecurityPolicyConfiguration
    {
    }

    /// <summary>
    /// User configuration, 2332 bytes: the call log path at 0 and each sub-configuration at the
    /// offset UserConfiguration reads it from (SIP 24, AMM 508, ACS 620, messaging 700, IP Office
    /// 740, CES 920, LDAP 984, dialing rules 1100, conference 1280, PPM 1456, EC500 1624, WCS 1852,
    /// video 1868, local contacts 1872, presence 1880, Calvitor 2000, messaging 2196, agent 2204,
    /// location 2212, Exchange 2252, three flags at 2328).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 2332)]
    [NativeCppClass]
    internal struct CUserConfiguration
    {
    }

    /// <summary>
    /// SIP user configuration, 484 bytes: enabled at 0, connection policy at 4, user id 108,
    /// domain 132, display name 156, language 188, SRTCP 276, SIPS over TLS 277, outbound
    /// subscriptions 278, VoIP calling preference 296, SIP client configuration 304, SIP agent 384,
    /// signaling address mode 396, media address mode 400, transfer to voicemail 404, dial plan 408,
    /// emergency numbers 432 (set) and 440 (ordered list), then flags and counts up to 481.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 484)]
    [NativeCppClass]
    internal struct CSIPUserConfiguration
    {
    }

    /// <summary>
    /// Connection policy, 104 bytes: the signaling server group at 4, 16-bit timers from 0x50,
    /// the signaling environment at 0x5C, UDP ports at 0x60 and 0x62, maintenance timeout at 0x64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [NativeCppClass]
    internal struct CConnectionPolicy
    {
    }

    /// <summary>SIP client configuration: twenty 32-bit slots (flags at 64..66); 80 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass]
    internal struct CSIPClientConfiguration
    {
    }

    /// <summary>SIP agent configuration: enabled at 0, credential provider at 4; 12 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct CSIPAgentConfiguration
    {
    }

    /// <summary>Outbound subscription flags at 0..6, 16-bit timeout at 8; 10 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 10)]
    [NativeCppClass]
    internal struct COutboundSubscriptionConfiguration
    {
    }

    /// <summary>
    /// HTTP client timeouts: local video response at 0, response at 4, fast response at 8, the
    /// codec selection flag at 12; 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    [NativeCppClass]
    internal struct CHTTPClientConfiguration
    {
        [FieldOffset(0)] public uint _localVideoResponseTimeout;
        [FieldOffset(4)] public uint _responseTimeout;
        [FieldOffset(8)] public uint _fastResponseTimeout;
        [FieldOffset(12)] public bool _selectCodecBasedOnCallerPreferences;
    }

    /// <summary>
    /// HTTP user configuration, 80 bytes: enabled 0, media encryption vector 4, SRTCP 16, VoIP
    /// calling preference 20, client configuration 24, media tunneling 40 and 41, user id 44,
    /// media address mode 76.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    [NativeCppClass]
    internal struct CHTTPUserConfiguration
    {
        [FieldOffset(0)] public bool _enabled;
        [FieldOffset(16)] public bool _srtcp_enabled;
        [FieldOffset(20)] public media.etMediaPreference _voip_calling_preference;
        [FieldOffset(24)] public CHTTPClientConfiguration _client_config;
        [FieldOffset(40)] public bool _media_tunneling_enabled;
        [FieldOffset(41)] public bool _media_tunneling_enforced;
        [FieldOffset(44)] public StdStringField _user_id;
        [FieldOffset(76)] public etMediaAddressMode _media_address_mode;
    }

    /// <summary>
    /// AMM configuration, 112 bytes: enabled 0, server 4, credential provider 32, poll interval
    /// 40, authentication method preferences 44, prevalidation 56, two strings 60 and 84, flags 108
    /// and 109.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    [NativeCppClass]
    internal struct CAMMConfiguration
    {
    }

    /// <summary>
    /// ACS configuration, 80 bytes: enabled 0, a string 4, server 28, credential provider 56,
    /// authentication method preferences 64, two 16-bit intervals 76 and 78.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass]
    internal struct CACSConfiguration
    {
    }

    /// <summary>Messaging server configuration: enabled 0, server 4, credential provider 32; 40 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct CGaldeviaMessagingConfiguration
    {
    }

    /// <summary>
    /// IP Office configuration, 180 bytes: feature flags 0..5, server 8, credential provider 36,
    /// authentication preferences 44, messaging enabled 56, messaging servers 60 and 84, messaging
    /// credential provider 108, reconnect intervals 116 and 118, further flags 172..176.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 180)]
    [NativeCppClass]
    internal struct CIPOConfiguration
    {
        [FieldOffset(0)] public byte uEnabled;
        [FieldOffset(1)] public byte uContacts;
        [FieldOffset(2)] public byte uPresence;
        [FieldOffset(3)] public byte uCallLog;
        [FieldOffset(4)] public byte uConferenceControls;
        [FieldOffset(5)] public byte uCallRecording;
        [FieldOffset(8)] public CServerInfo sServerInfo;
        [FieldOffset(56)] public uint uMessagingEnabled;
        [FieldOffset(60)] public StdStringField szMessagingPrimary;
        [FieldOffset(84)] public StdStringField szMessagingSecondary;
        [FieldOffset(116)] public ushort uInitialReconnectInterval;
        [FieldOffset(118)] public ushort uMaxReconnectInterval;
        [FieldOffset(173)] public byte uMonitoredApps;
        [FieldOffset(174)] public byte uOtherPhones;
        [FieldOffset(175)] public byte uShareControlledSoftphones;
        [FieldOffset(176)] public byte uCallHandover;
    }

    /// <summary>Voicemail server configuration: enabled 0, server 4, credential provider 32, PIN 40; 64 bytes.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    [NativeCppClass]
    internal struct CCESConfiguration
    {
        [FieldOffset(0)] public bool _enabled;
    }

    /// <summary>
    /// LDAP configuration, 116 bytes: enabled 0, server 4, credential provider 32, search base 40,
    /// IM-domain flag 64, IM domain 68, GSS bind 92, directory type 96, scope 100, timeout 104,
    /// max entries 108, a flag at 112.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 116)]
    [NativeCppClass]
    internal struct CLDAPConfiguration
    {
    }

    /// <summary>
    /// Dialing rules, 180 bytes: enabled 0, strings 4, 28, 52, a flag 76, strings 80, 104, 128,
    /// two string vectors 152 and 164, flags 176..179.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 180)]
    [NativeCppClass]
    internal struct CDialingRulesConfiguration
    {
    }

    /// <summary>
    /// PPM configuration, 52 bytes: flags 0..2, server 4, button customization policy 32,
    /// credential provider 36, persistent data flag 44, request timeout 46, group id 48.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 52)]
    [NativeCppClass]
    internal struct CPPMConfiguration
    {
        [FieldOffset(0)] public byte ppmIsEnabled;
        [FieldOffset(1)] public byte contactsEnabled;
        [FieldOffset(2)] public byte callJournalingSupported;
        [FieldOffset(4)] public CServerInfo serverInfo;
        [FieldOffset(32)] public etButtonCustomizationPolicy buttonCustomizationPolicy;
        [FieldOffset(44)] public byte isPPMPersistentDataEnabled;
        [FieldOffset(46)] public ushort ppmConfigRequestTimeout;
        [FieldOffset(48)] public int ppmConfigGroupID;
    }

    /// <summary>
    /// EC500 configuration, 228 bytes: enabled 0, nine number strings from 4 in steps of 24, the
    /// setup delay at 220, station security at 224.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 228)]
    [NativeCppClass]
    internal struct CEC500Configuration
    {
        [FieldOffset(0)] public byte enabled;
        [FieldOffset(4)] public StdStringField voicemailNumber;
        [FieldOffset(28)] public StdStringField fneServiceSimulRingEnabledNumber;
        [FieldOffset(52)] public StdStringField fneServiceSimulRingDisabledNumber;
        [FieldOffset(76)] public StdStringField fneServiceCallFwdNumber;
        [FieldOffset(100)] public StdStringField fneServiceCallFwdCancelNumber;
        [FieldOffset(124)] public StdStringField fneServiceActiveAppearanceSelectNumber;
        [FieldOffset(148)] public StdStringField fneServiceIdleAppearanceSelectNumber;
        [FieldOffset(172)] public StdStringField fneServiceSendAllCallsEnabledNumber;
        [FieldOffset(196)] public StdStringField fneServiceSendAllCallsDisabledNumber;
        [FieldOffset(220)] public int fneServiceSetupDelay;
        [FieldOffset(224)] public byte stationSecurityEnabled;
    }

    /// <summary>WCS configuration: enabled at 0; 16 bytes (up to the video configuration).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct CWCSConfiguration
    {
    }

    /// <summary>Local contacts: enabled 0, 16-bit matching digits 2, second source flag 4; 8 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CLocalContactConfiguration
    {
    }

    /// <summary>
    /// Calvitor provider configuration, 196 bytes: credential provider 0, enabled 8, authorization
    /// server 12, spaces server 40, client id 68, secret 92, redirect URI 116, scope 140, a string
    /// 164, 16-bit values 188 and 190, a 32-bit value 192.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 196)]
    [NativeCppClass]
    internal struct CCalvitorProviderConfiguration
    {
    }

    /// <summary>
    /// Location configuration, 40 bytes: server URL 0, credential provider 24, retry interval 32,
    /// periodic timer interval 34, location info mode 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct CLocationConfiguration
    {
    }

    /// <summary>
    /// Exchange configuration, 76 bytes: enabled 0, domain 4, server URL 28, polling interval 52,
    /// credential provider 56, authentication method preferences 64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    [NativeCppClass]
    internal struct CExchangeConfiguration
    {
    }

    /// <summary>Native defaults of the SIP client configuration.</summary>
    internal static unsafe class DefaultWrapper
    {
        /// <summary>Writes the default values into the 80-byte SIP client configuration.</summary>
        internal static CSIPClientConfiguration* DefaultCSIPClientConfiguration(CSIPClientConfiguration* a)
        {
            uint* slots = (uint*)a;
            slots[0] = 24;
            *((byte*)a + 4) = 1;
            slots[2] = 0;
            slots[3] = 3600;
            slots[4] = 3600;
            slots[5] = 3600;
            slots[6] = 0;
            slots[7] = 70;
            slots[8] = 60;
            slots[9] = 594;
            slots[10] = 5;
            slots[11] = 599;
            slots[12] = 15;
            slots[13] = 30;
            slots[14] = 32;
            slots[15] = 5;
            slots[16] = 0;
            *((byte*)a + 64) = 1;
            *((byte*)a + 65) = 0;
            *((byte*)a + 66) = 1;
            slots[17] = 15;
            slots[18] = 5;
            slots[19] = 20;
            return a;
        }
    }

    /// <summary>Native defaults of the outbound subscription configuration.</summary>
    internal static unsafe class interop_COutboundSubscriptionConfigurationV2
    {
        /// <summary>
        /// All subscriptions enabled (the disable-all flag at 0 cleared), timeout 0; the padding
        /// byte at 7 is cleared.
        /// </summary>
        internal static COutboundSubscriptionConfiguration* DefaultCOutboundSubscriptionConfiguration(COutboundSubscriptionConfiguration* a)
        {
            byte* p = (byte*)a;
            p[0] = 0;
            for (int i = 1; i <= 6; i++)
            {
                p[i] = 1;
            }
            p[7] = 0;
            *(ushort*)(p + 8) = 0;
            return a;
        }
    }
}
