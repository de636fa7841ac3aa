/*
 * Reads, writes and copies fields of native SIP configuration structures in place, through raw
 * pointers and fixed byte offsets rather than managed fields. InitSipClientConfiguration writes
 * the client defaults; every client getter returns whatever bytes sit at its offset, so on a fresh
 * block it returns those defaults. The user configuration embeds a connection policy at offset 4,
 * a client configuration at 304 and an agent configuration at 384; the Get* methods for these
 * return interior pointers, so the client accessors work on the embedded block too. Strings, lists
 * and shared pointers are copied by helper calls, port ranges are normalized through SetPortRange
 * whenever they are set or copied, and the iterator helpers copy single 32-bit pointer words.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Fills a client configuration in place and returns the same pointer so the call can be
    /// chained. Flags are single bytes at offsets 4, 64, 65 and 66; every other field is a 32-bit
    /// integer, and the last one ends at byte 80. These writes bypass the setters' range checks,
    /// but the defaults already fall inside them: 15 at offset 68 is within 5..99, 5 at 72 is
    /// within 1..10, and 20 at 76 is within 1..60.
    /// </summary>
    internal unsafe static clientsdk.CSIPClientConfiguration* InitSipClientConfiguration(clientsdk.CSIPClientConfiguration* a)
    {
        *(int*)((void*)a) = 24;
        *(sbyte*)((long)a + (long)4) = 1;
        *(int*)((long)a + (long)8) = 0;
        *(int*)((long)a + (long)12) = 3600;
        *(int*)((long)a + (long)16) = 3600;
        *(int*)((long)a + (long)20) = 3600;
        *(int*)((long)a + (long)24) = 0;
        *(int*)((long)a + (long)28) = 70;
        *(int*)((long)a + (long)32) = 60;
        *(int*)((long)a + (long)36) = 594;
        *(int*)((long)a + (long)40) = 5;
        *(int*)((long)a + (long)44) = 599;
        *(int*)((long)a + (long)48) = 15;
        *(int*)((long)a + (long)52) = 30;
        *(int*)((long)a + (long)56) = 32;
        *(int*)((long)a + (long)60) = 5;
        *(sbyte*)((long)a + (long)64) = 1;
        *(sbyte*)((long)a + (long)65) = 0;
        *(sbyte*)((long)a + (long)66) = 1;
        *(int*)((long)a + (long)68) = 15;
        *(int*)((long)a + (long)72) = 5;
        *(int*)((long)a + (long)76) = 20;
        // The caller owns the memory. No allocation happens here.
        return a;
    }

    /// <summary>
    /// Reads the 32-bit integer at offset 0, which holds 24 after InitSipClientConfiguration.
    /// </summary>
    internal unsafe static uint GetSignalingDscp(clientsdk.CSIPClientConfiguration* a)
    {
        // The int-to-uint cast keeps the bit pattern, so any value stored by SetSignalingDscp
        // comes back unchanged.
        return (uint)(*(int*)((void*)a));
    }

    /// <summary>
    /// Stores the value without any range check. The uint-to-int cast keeps all 32 bits.
    /// </summary>
    internal unsafe static void SetSignalingDscp(clientsdk.CSIPClientConfiguration* a, uint unSignalingDSCP)
    {
        *(int*)((void*)a) = (int)unSignalingDSCP;
    }

    /// <summary>
    /// Writes offset 12 (default 3600) with no validation. A value above int.MaxValue is stored as
    /// a negative int, and GetRegistrationTimeout turns it back into the original uint. For
    /// example, 3000000000 round-trips unchanged.
    /// </summary>
    internal unsafe static void SetRegistrationTimeout(clientsdk.CSIPClientConfiguration* a, uint unRegistrationTimeout)
    {
        *(int*)((long)a + (long)12) = (int)unRegistrationTimeout;
    }

    /// <summary>
    /// Reads the field written by SetRegistrationTimeout.
    /// </summary>
    internal unsafe static uint GetRegistrationTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)12));
    }

    /// <summary>
    /// Writes offset 16 (default 3600) with no validation.
    /// </summary>
    internal unsafe static void SetSubscriptionTimeout(clientsdk.CSIPClientConfiguration* a, uint unSubscriptionTimeout)
    {
        *(int*)((long)a + (long)16) = (int)unSubscriptionTimeout;
    }

    internal unsafe static uint GetSubscriptionTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)16));
    }

    /// <summary>
    /// Writes offset 20 (default 3600) with no validation.
    /// </summary>
    internal unsafe static void SetPublishTimeout(clientsdk.CSIPClientConfiguration* a, uint unPublishTimeout)
    {
        *(int*)((long)a + (long)20) = (int)unPublishTimeout;
    }

    internal unsafe static uint GetPublishTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)20));
    }

    /// <summary>
    /// Writes offset 24, which InitSipClientConfiguration sets to 0.
    /// </summary>
    internal unsafe static void SetSessionRefreshTimeout(clientsdk.CSIPClientConfiguration* a, uint unSessionRefreshTimeout)
    {
        *(int*)((long)a + (long)24) = (int)unSessionRefreshTimeout;
    }

    internal unsafe static uint GetSessionRefreshTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)24));
    }

    /// <summary>
    /// Writes offset 28 (default 70) with no validation.
    /// </summary>
    internal unsafe static void SetMaxForwardLimit(clientsdk.CSIPClientConfiguration* a, uint unMaxForwardLimit)
    {
        *(int*)((long)a + (long)28) = (int)unMaxForwardLimit;
    }

    internal unsafe static uint GetMaxForwardLimit(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)28));
    }

    /// <summary>
    /// Writes offset 32 (default 60). The total ringback field at 36 is separate, and nothing here
    /// ties the two values together.
    /// </summary>
    internal unsafe static void SetPeriodicRingbackTimeout(clientsdk.CSIPClientConfiguration* a, uint unPeriodicRingbackTimeout)
    {
        *(int*)((long)a + (long)32) = (int)unPeriodicRingbackTimeout;
    }

    internal unsafe static uint GetPeriodicRingbackTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)32));
    }

    /// <summary>
    /// Writes offset 36 (default 594) with no validation.
    /// </summary>
    internal unsafe static void SetTotalRingbackTimeout(clientsdk.CSIPClientConfiguration* a, uint unTotalRingbackTimeout)
    {
        *(int*)((long)a + (long)36) = (int)unTotalRingbackTimeout;
    }

    internal unsafe static uint GetTotalRingbackTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)36));
    }

    /// <summary>
    /// Writes offset 40 (default 5) with no validation.
    /// </summary>
    internal unsafe static void SetWaitTimeForCallCancel(clientsdk.CSIPClientConfiguration* a, uint unWaitTimeForCallCancel)
    {
        *(int*)((long)a + (long)40) = (int)unWaitTimeForCallCancel;
    }

    internal unsafe static uint GetWaitTimeForCallCancel(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)40));
    }

    /// <summary>
    /// Writes offset 44 (default 599) with no validation.
    /// </summary>
    internal unsafe static void SetTransferCompletionTimeout(clientsdk.CSIPClientConfiguration* a, uint unTransferCompletionTimeout)
    {
        *(int*)((long)a + (long)44) = (int)unTransferCompletionTimeout;
    }

    internal unsafe static uint GetTransferCompletionTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)44));
    }

    /// <summary>
    /// Writes offset 48 (default 15) with no validation.
    /// </summary>
    internal unsafe static void SetLocalVideoResponseTimeout(clientsdk.CSIPClientConfiguration* a, uint unLocalVideoResponseTimeout)
    {
        *(int*)((long)a + (long)48) = (int)unLocalVideoResponseTimeout;
    }

    internal unsafe static uint GetLocalVideoResponseTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)48));
    }

    /// <summary>
    /// Writes offset 52 (default 30) with no validation.
    /// </summary>
    internal unsafe static void SetLineReservationTimeout(clientsdk.CSIPClientConfiguration* a, uint unLineReservationTimeout)
    {
        *(int*)((long)a + (long)52) = (int)unLineReservationTimeout;
    }

    internal unsafe static uint GetLineReservationTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)52));
    }

    /// <summary>
    /// Writes offset 56 (default 32). The fast variant at offset 60 defaults to 5.
    /// </summary>
    internal unsafe static void SetResponseTimeout(clientsdk.CSIPClientConfiguration* a, uint unResponseTimeout)
    {
        *(int*)((long)a + (long)56) = (int)unResponseTimeout;
    }

    internal unsafe static uint GetResponseTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)56));
    }

    internal unsafe static void SetFastResponseTimeout(clientsdk.CSIPClientConfiguration* a, uint unFastResponseTimeout)
    {
        *(int*)((long)a + (long)60) = (int)unFastResponseTimeout;
    }

    internal unsafe static uint GetFastResponseTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)60));
    }

    /// <summary>
    /// Stores the flag as one byte, 1 or 0, at offset 64 (default 1). MarshalAs U1 makes native
    /// callers pass a one-byte bool to match.
    /// </summary>
    internal unsafe static void SetSelectCodecBasedOnCallerPreferences(clientsdk.CSIPClientConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bSelectCodecBasedOnCallerPreferences)
    {
        *(sbyte*)((long)a + (long)64) = bSelectCodecBasedOnCallerPreferences ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Any nonzero byte reads as true, so a 2 written by native code still returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetSelectCodecBasedOnCallerPreferences(clientsdk.CSIPClientConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)64) != 0;
    }

    /// <summary>
    /// Byte flag at offset 65, which defaults to 0 (off).
    /// </summary>
    internal unsafe static void SetReliableProvisionalResponsesEnabled(clientsdk.CSIPClientConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bReliableProvisionalResponsesEnabled)
    {
        *(sbyte*)((long)a + (long)65) = bReliableProvisionalResponsesEnabled ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetReliableProvisionalResponsesEnabled(clientsdk.CSIPClientConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)65) != 0;
    }

    /// <summary>
    /// Accepts only 1..10 and silently ignores anything else, so the previous value (default 5)
    /// stays.
    /// </summary>
    internal unsafe static void SetInterDigitTimeout(clientsdk.CSIPClientConfiguration* a, uint unInterDigitTimeout)
    {
        // Subtracting 1 from a uint wraps 0 to 4294967295, so one unsigned compare rejects both 0
        // and values above 10. For example, 10 gives 9 (stored), 11 gives 10 (ignored) and 0 gives
        // 4294967295 (ignored).
        if ((uint)(unInterDigitTimeout - 1) <= 9u)
        {
            *(int*)((long)a + (long)72) = (int)unInterDigitTimeout;
        }
    }

    internal unsafe static uint GetInterDigitTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)72));
    }

    /// <summary>
    /// Accepts only 1..60 and leaves the stored value (default 20) untouched otherwise.
    /// </summary>
    internal unsafe static void SetNoDigitTimeout(clientsdk.CSIPClientConfiguration* a, uint unNoDigitTimeout)
    {
        // The same wrap trick as SetInterDigitTimeout: 60-1=59 passes, while 61-1=60 fails and 0-1
        // wraps high and fails.
        if ((uint)(unNoDigitTimeout - 1) <= 59u)
        {
            *(int*)((long)a + (long)76) = (int)unNoDigitTimeout;
        }
    }

    internal unsafe static uint GetNoDigitTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)76));
    }

    /// <summary>
    /// Byte flag at offset 66, which defaults to 1.
    /// </summary>
    internal unsafe static void SetExactSipDomainComparison(clientsdk.CSIPClientConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bExactSIPDomainComparison)
    {
        *(sbyte*)((long)a + (long)66) = bExactSIPDomainComparison ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetExactSipDomainComparison(clientsdk.CSIPClientConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)66) != 0;
    }

    /// <summary>
    /// Accepts only 5..99. Out-of-range input keeps the current value (default 15).
    /// </summary>
    internal unsafe static void SetFailedSessionRemovalTimeout(clientsdk.CSIPClientConfiguration* a, uint unFailedSessionRemovalTimeout)
    {
        // For example, 5 gives 0 (stored), 99 gives 94 (stored), 100 gives 95 (ignored), and 4
        // wraps to 4294967295 (ignored).
        if ((uint)(unFailedSessionRemovalTimeout - 5) <= 94u)
        {
            *(int*)((long)a + (long)68) = (int)unFailedSessionRemovalTimeout;
        }
    }

    internal unsafe static uint GetFailedSessionRemovalTimeout(clientsdk.CSIPClientConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)68));
    }

    /// <summary>
    /// Copy-assignment for a port range of two 16-bit ports, low at offset 0 and high at offset 2.
    /// It returns the destination so the call can be chained.
    /// </summary>
    internal unsafe static clientsdk.CPortRange* AssignPortRange(clientsdk.CPortRange* a, clientsdk.CPortRange* @in)
    {
        // Self-assignment is skipped, so copying a range onto itself does not rewrite it.
        if ((long)a != (long)@in)
        {
            // The copy goes through SetPortRange, so the destination is normalized even if the
            // source held raw values below 1024 or in reverse order.
            Module1.SetPortRange(a, *(ushort*)((void*)@in), *(ushort*)((long)@in + (long)2));
        }
        return a;
    }

    /// <summary>
    /// Normalizes and stores a port range. Exactly (0,0) clears it; otherwise both ends are raised
    /// to at least 1024 and stored with the smaller one as the low end.
    /// </summary>
    internal unsafe static void SetPortRange(clientsdk.CPortRange* a, ushort nLow, ushort nHigh)
    {
        // Only the exact pair 0,0 clears the range. (0,500) does not clear it and is normalized to
        // (1024,1024).
        if (nLow == 0 && nHigh == 0)
        {
            *(short*)((void*)a) = 0;
            *(short*)((long)a + (long)2) = 0;
            return;
        }
        // The low end is clamped first. For example, (80,5000) becomes (1024,5000).
        if (nLow < 1024)
        {
            nLow = 1024;
        }
        ushort num = (nHigh < 1024) ? (ushort)1024 : nHigh;
        nHigh = num;
        // When the clamped low end exceeds the high end the two are swapped on store. For example,
        // (6000,5000) is stored as low 5000 and high 6000.
        if ((uint)nLow <= (uint)nHigh)
        {
            *(short*)((long)a + (long)2) = (short)nHigh;
            *(short*)((void*)a) = (short)nLow;
            return;
        }
        *(short*)((long)a + (long)2) = (short)nLow;
        *(short*)((void*)a) = (short)nHigh;
    }

    /// <summary>
    /// Raises a port below 1024 to 1024 through the pointer. Ports of 1024 and above, and the range
    /// itself, are left as they are.
    /// </summary>
    internal unsafe static void ClampPort(clientsdk.CPortRange* a, ushort* nPort)
    {
        if ((uint)(*nPort) < 1024u)
        {
            *(short*)nPort = 1024;
        }
    }

    /// <summary>
    /// The user configuration's enabled flag is the byte at offset 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetUserConfigurationEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((void*)a) != 0;
    }

    internal unsafe static void SetUserConfigurationEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(sbyte*)((void*)a) = bEnabled ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Returns an interior pointer, not a copy. Writing through it changes this configuration, and
    /// it lives only as long as the containing block.
    /// </summary>
    internal unsafe static clientsdk.CConnectionPolicy* GetConnectionPolicy(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.CConnectionPolicy*)((long)a + (long)4);
    }

    /// <summary>
    /// Delegates to AssignConnectionPolicy, so the embedded port range is normalized on the way in.
    /// </summary>
    internal unsafe static void SetConnectionPolicy(clientsdk.CSIPUserConfiguration* a, clientsdk.CConnectionPolicy* policy)
    {
        Module1.AssignConnectionPolicy((clientsdk.CConnectionPolicy*)((long)a + (long)4), policy);
    }

    /// <summary>
    /// Returns an interior pointer to the string at offset 108, valid only while the configuration
    /// lives.
    /// </summary>
    internal unsafe static std.StlString* GetUserId(clientsdk.CSIPUserConfiguration* a)
    {
        return (std.StlString*)((long)a + (long)108);
    }

    /// <summary>
    /// Copies the caller's string into the embedded one with jpk. The caller keeps its own string.
    /// </summary>
    internal unsafe static void SetUserId(clientsdk.CSIPUserConfiguration* a, std.StlString* sUserId)
    {
        Module1.jpk((std.StlString*)((long)a + (long)108), sUserId);
    }

    /// <summary>
    /// Interior pointer to the string at offset 132.
    /// </summary>
    internal unsafe static std.StlString* GetDomain(clientsdk.CSIPUserConfiguration* a)
    {
        return (std.StlString*)((long)a + (long)132);
    }

    internal unsafe static void SetDomain(clientsdk.CSIPUserConfiguration* a, std.StlString* sDomain)
    {
        Module1.jpk((std.StlString*)((long)a + (long)132), sDomain);
    }

    /// <summary>
    /// Interior pointer to the string at offset 156.
    /// </summary>
    internal unsafe static std.StlString* GetDisplayName(clientsdk.CSIPUserConfiguration* a)
    {
        return (std.StlString*)((long)a + (long)156);
    }

    internal unsafe static void SetDisplayName(clientsdk.CSIPUserConfiguration* a, std.StlString* sDisplayName)
    {
        Module1.jpk((std.StlString*)((long)a + (long)156), sDisplayName);
    }

    /// <summary>
    /// Interior pointer to the string at offset 188.
    /// </summary>
    internal unsafe static std.StlString* GetLanguage(clientsdk.CSIPUserConfiguration* a)
    {
        return (std.StlString*)((long)a + (long)188);
    }

    internal unsafe static void SetLanguage(clientsdk.CSIPUserConfiguration* a, std.StlString* sLanguage)
    {
        Module1.jpk((std.StlString*)((long)a + (long)188), sLanguage);
    }

    /// <summary>
    /// Single-byte flag at offset 276. Any nonzero value reads as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetFeatureEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)276) != 0;
    }

    internal unsafe static void SetFeatureEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(sbyte*)((long)a + (long)276) = bEnabled ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Byte flag at offset 277, next to the one at 276.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetUseSipsUriOverTlsEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)277) != 0;
    }

    internal unsafe static void SetUseSipsUriOverTlsEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bUseSIPSURIOverTLSEnabled)
    {
        *(sbyte*)((long)a + (long)277) = bUseSIPSURIOverTLSEnabled ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Interior pointer to the block at offset 278. It has no setter here, so callers edit it
    /// through this pointer.
    /// </summary>
    internal unsafe static clientsdk.COutboundSubscriptionConfiguration* GetOutboundSubscriptionConfiguration(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.COutboundSubscriptionConfiguration*)((long)a + (long)278);
    }

    /// <summary>
    /// The returned pointer can be handed straight to the client accessors above, such as
    /// GetRegistrationTimeout, to read or change the embedded client settings.
    /// </summary>
    internal unsafe static clientsdk.CSIPClientConfiguration* GetSipClientConfiguration(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.CSIPClientConfiguration*)((long)a + (long)304);
    }

    /// <summary>
    /// Interior pointer to the agent configuration at offset 384. SetSipAgentConfiguration copies
    /// into the same spot.
    /// </summary>
    internal unsafe static clientsdk.CSIPAgentConfiguration* GetSipAgentConfiguration(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.CSIPAgentConfiguration*)((long)a + (long)384);
    }

    internal unsafe static void SetSipAgentConfiguration(clientsdk.CSIPUserConfiguration* a, clientsdk.CSIPAgentConfiguration* config)
    {
        // Copies field by field through AssignSipAgentConfiguration instead of overwriting raw
        // bytes, so the shared pointer inside is handled by jpf.
        Module1.AssignSipAgentConfiguration((clientsdk.CSIPAgentConfiguration*)((long)a + (long)384), config);
    }

    /// <summary>
    /// The enum is stored as a 32-bit integer at offset 296. The cast does not check that the value
    /// is a defined member.
    /// </summary>
    internal unsafe static clientsdk.etMediaTransportPreference GetVoipCallingPreference(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.etMediaTransportPreference)(*(int*)((long)a + (long)296));
    }

    internal unsafe static void SetVoipCallingPreference(clientsdk.CSIPUserConfiguration* a, clientsdk.etMediaTransportPreference eVoIPCallingPreference)
    {
        *(int*)((long)a + (long)296) = (int)eVoIPCallingPreference;
    }

    /// <summary>
    /// 32-bit enum at offset 396. Its media counterpart is at 400.
    /// </summary>
    internal unsafe static clientsdk.etSignalingAddressMode GetSignalingAddressMode(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.etSignalingAddressMode)(*(int*)((long)a + (long)396));
    }

    internal unsafe static void SetSignalingAddressMode(clientsdk.CSIPUserConfiguration* a, clientsdk.etSignalingAddressMode eSignalingAddressMode)
    {
        *(int*)((long)a + (long)396) = (int)eSignalingAddressMode;
    }

    internal unsafe static clientsdk.etMediaAddressMode GetMediaAddressMode(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.etMediaAddressMode)(*(int*)((long)a + (long)400));
    }

    internal unsafe static void SetMediaAddressMode(clientsdk.CSIPUserConfiguration* a, clientsdk.etMediaAddressMode eMediaAddressMode)
    {
        *(int*)((long)a + (long)400) = (int)eMediaAddressMode;
    }

    /// <summary>
    /// Byte flag at offset 404.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTransferToVoicemailEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)404) != 0;
    }

    internal unsafe static void SetTransferToVoicemailEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bTransferToVoicemailEnabled)
    {
        *(sbyte*)((long)a + (long)404) = bTransferToVoicemailEnabled ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Byte flag at offset 468. It sits after the integer at 464.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetEnableAsControlledEndpoint(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)468) != 0;
    }

    internal unsafe static void SetEnableAsControlledEndpoint(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bEnableAsControlledEndpoint)
    {
        *(sbyte*)((long)a + (long)468) = bEnableAsControlledEndpoint ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Interior pointer to the dial-plan string at offset 408.
    /// </summary>
    internal unsafe static std.StlString* GetDialPlan(clientsdk.CSIPUserConfiguration* a)
    {
        return (std.StlString*)((long)a + (long)408);
    }

    /// <summary>
    /// Copies the dial plan only when the 32-bit value at offset 16 of the source string is below
    /// 1024. Otherwise the call is silently ignored and the previous dial plan stays.
    /// </summary>
    internal unsafe static void SetDialPlan(clientsdk.CSIPUserConfiguration* a, std.StlString* sDialPlan)
    {
        if ((uint)(*(int*)((long)sDialPlan + (long)16)) < 1024u)
        {
            Module1.jpk((std.StlString*)((long)a + (long)408), sDialPlan);
        }
    }

    /// <summary>
    /// The argument is reinterpreted as the storage type and handed to scg, which writes the field
    /// at offset 432.
    /// </summary>
    internal unsafe static void SetEmergencyNumbers(clientsdk.CSIPUserConfiguration* a, std.EmergencyNumberVector* sEmergencyNumbers)
    {
        Module1.scg((std.EmergencyNumberStorage*)((long)a + (long)432), (std.EmergencyNumberStorage*)sEmergencyNumbers);
    }

    /// <summary>
    /// The ordered list at offset 440 is separate from the field written by SetEmergencyNumbers, so
    /// setting one does not update the other.
    /// </summary>
    internal unsafe static void SetEmergencyNumbersOrdered(clientsdk.CSIPUserConfiguration* a, std.StringList* sEmergencyNumbersOrdered)
    {
        Module1.zni((std.StringList*)((long)a + (long)440), sEmergencyNumbersOrdered);
    }

    /// <summary>
    /// Flags at offsets 448 to 451 are consecutive single bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetMacAddressInfoInSipRegistrationEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)448) != 0;
    }

    internal unsafe static void SetMacAddressInfoInSipRegistrationEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bEnableMacAddressInfoInSIPRegistration)
    {
        *(sbyte*)((long)a + (long)448) = bEnableMacAddressInfoInSIPRegistration ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetDeskphoneModeOnStartupEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)449) != 0;
    }

    internal unsafe static void SetDeskphoneModeOnStartupEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bEnableDeskphoneModeOnStartup)
    {
        *(sbyte*)((long)a + (long)449) = bEnableDeskphoneModeOnStartup ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAlternateCliEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)450) != 0;
    }

    internal unsafe static void SetAlternateCliEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bEnableAlternateCLI)
    {
        *(sbyte*)((long)a + (long)450) = bEnableAlternateCLI ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetInitiateTcCallWhenForwardingEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)451) != 0;
    }

    internal unsafe static void SetInitiateTcCallWhenForwardingEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bInitiateTCCallWhenForwardingEnabled)
    {
        *(sbyte*)((long)a + (long)451) = bInitiateTCCallWhenForwardingEnabled ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Enum stored as a 32-bit integer at offset 452.
    /// </summary>
    internal unsafe static clientsdk.etCallDenialPolicy GetCallDenialPolicy(clientsdk.CSIPUserConfiguration* a)
    {
        return (clientsdk.etCallDenialPolicy)(*(int*)((long)a + (long)452));
    }

    internal unsafe static void SetCallDenialPolicy(clientsdk.CSIPUserConfiguration* a, clientsdk.etCallDenialPolicy eCallDenialPolicy)
    {
        *(int*)((long)a + (long)452) = (int)eCallDenialPolicy;
    }

    /// <summary>
    /// Unsigned count at offset 456, stored without validation.
    /// </summary>
    internal unsafe static uint GetMaxSimultaneousRegistrations(clientsdk.CSIPUserConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)456));
    }

    internal unsafe static void SetMaxSimultaneousRegistrations(clientsdk.CSIPUserConfiguration* a, uint unMaxSimultaneousRegistrations)
    {
        *(int*)((long)a + (long)456) = (int)unMaxSimultaneousRegistrations;
    }

    /// <summary>
    /// Byte flag at offset 461. Its setter, SetBlindTransferEnabled, appears further down.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetBlindTransferEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)461) != 0;
    }

    /// <summary>
    /// Unsigned integer at offset 472, stored without validation.
    /// </summary>
    internal unsafe static uint GetMaxNumberOfControllingEndpoints(clientsdk.CSIPUserConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)472));
    }

    internal unsafe static void SetMaxNumberOfControllingEndpoints(clientsdk.CSIPUserConfiguration* a, uint unMaxNumberOfControllingEndpoints)
    {
        *(int*)((long)a + (long)472) = (int)unMaxNumberOfControllingEndpoints;
    }

    internal unsafe static void SetBlindTransferEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bBlindTransferEnabled)
    {
        *(sbyte*)((long)a + (long)461) = bBlindTransferEnabled ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Unsigned integer at offset 464, stored without validation.
    /// </summary>
    internal unsafe static uint GetOtherPhoneModeRemoteMediaResponseTimeout(clientsdk.CSIPUserConfiguration* a)
    {
        return (uint)(*(int*)((long)a + (long)464));
    }

    internal unsafe static void SetOtherPhoneModeRemoteMediaResponseTimeout(clientsdk.CSIPUserConfiguration* a, uint unOtherPhoneModeRemoteMediaResponseTimeout)
    {
        *(int*)((long)a + (long)464) = (int)unOtherPhoneModeRemoteMediaResponseTimeout;
    }

    /// <summary>
    /// Flags at offsets 476 to 481 are consecutive single bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAutomaticLineReservationEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)476) != 0;
    }

    internal unsafe static void SetAutomaticLineReservationEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bAutomaticLineReservationEnabled)
    {
        *(sbyte*)((long)a + (long)476) = bAutomaticLineReservationEnabled ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetRtcp5TracerouteCollectionEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)477) != 0;
    }

    internal unsafe static void SetRtcp5TracerouteCollectionEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bRTCP5TracerouteCollectionEnabled)
    {
        *(sbyte*)((long)a + (long)477) = bRTCP5TracerouteCollectionEnabled ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetPreserveDialogsOnFailover(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)478) != 0;
    }

    internal unsafe static void SetPreserveDialogsOnFailover(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bPreserveDialogsOnFailover)
    {
        *(sbyte*)((long)a + (long)478) = bPreserveDialogsOnFailover ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetSrtpRekeyingOnUnholdEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)479) != 0;
    }

    internal unsafe static void SetSrtpRekeyingOnUnholdEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bSRTPRekeyingOnUnholdEnabled)
    {
        *(sbyte*)((long)a + (long)479) = bSRTPRekeyingOnUnholdEnabled ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetPreferredContactUri(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)480) != 0;
    }

    internal unsafe static void SetPreferredContactUri(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bPreferredContactURI)
    {
        *(sbyte*)((long)a + (long)480) = bPreferredContactURI ? (sbyte)1 : (sbyte)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetUserToUserInformationEnabled(clientsdk.CSIPUserConfiguration* a)
    {
        return *(sbyte*)((long)a + (long)481) != 0;
    }

    internal unsafe static void SetUserToUserInformationEnabled(clientsdk.CSIPUserConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bUserToUserInformationEnabled)
    {
        *(sbyte*)((long)a + (long)481) = bUserToUserInformationEnabled ? (sbyte)1 : (sbyte)0;
    }

    /// <summary>
    /// Copy-assignment for a connection policy, member by member. The list at 4, the address at 12
    /// and the shared pointer at 72 each go through their own helper. The ports at 80..91 and the
    /// integer at 92 are copied as raw values, and the port range at 96 is normalized through
    /// SetPortRange.
    /// </summary>
    internal unsafe static clientsdk.CConnectionPolicy* AssignConnectionPolicy(clientsdk.CConnectionPolicy* a, clientsdk.CConnectionPolicy* A_0)
    {
        Module1.znh((std.SignalingServerList*)((long)a + (long)4), (std.SignalingServerList*)((long)A_0 + (long)4));
        Module1.aeie((clientsdk.CTransportAddress*)((long)a + (long)12), (clientsdk.CTransportAddress*)((long)A_0 + (long)12));
        // zng copies the shared pointer slot at offset 72.
        Module1.zng((std.CertificateManagerSharedPtr*)((long)a + (long)72), (std.CertificateManagerSharedPtr*)((long)A_0 + (long)72));
        *(short*)((long)a + (long)80) = *(short*)((long)A_0 + (long)80);
        *(short*)((long)a + (long)82) = *(short*)((long)A_0 + (long)82);
        *(short*)((long)a + (long)84) = *(short*)((long)A_0 + (long)84);
        *(short*)((long)a + (long)86) = *(short*)((long)A_0 + (long)86);
        *(short*)((long)a + (long)88) = *(short*)((long)A_0 + (long)88);
        *(short*)((long)a + (long)90) = *(short*)((long)A_0 + (long)90);
        *(int*)((long)a + (long)92) = *(int*)((long)A_0 + (long)92);
        // Same self-assignment guard as AssignPortRange, applied to the embedded range.
        clientsdk.CPortRange* ptr = (clientsdk.CPortRange*)((long)A_0 + (long)96);
        clientsdk.CPortRange* ptr2 = (clientsdk.CPortRange*)((long)a + (long)96);
        if ((long)ptr2 != (long)ptr)
        {
            // Normalization can make the destination range differ from the source. For example, a
            // source of (0,500) lands as (1024,1024).
            Module1.SetPortRange(ptr2, *(ushort*)((void*)ptr), *(ushort*)((long)ptr + (long)2));
        }
        *(short*)((long)a + (long)100) = *(short*)((long)A_0 + (long)100);
        // The value at offset 100 is copied after the range, and the destination is returned for
        // chaining.
        return a;
    }

    /// <summary>
    /// The group's server list sits at offset 0, whereas in a connection policy it sits at offset
    /// 4. Both are copied with the same helper, znh.
    /// </summary>
    internal unsafe static clientsdk.CSignalingServerGroup* AssignSignalingServerGroup(clientsdk.CSignalingServerGroup* a, clientsdk.CSignalingServerGroup* A_0)
    {
        Module1.znh((std.SignalingServerList*)((void*)a), (std.SignalingServerList*)((void*)A_0));
        return a;
    }

    /// <summary>
    /// Copies the flag byte at offset 0 directly and the shared pointer at offset 4 through jpf,
    /// then returns the destination.
    /// </summary>
    internal unsafe static clientsdk.CSIPAgentConfiguration* AssignSipAgentConfiguration(clientsdk.CSIPAgentConfiguration* a, clientsdk.CSIPAgentConfiguration* A_0)
    {
        *(sbyte*)((void*)a) = *(sbyte*)A_0;
        Module1.jpf((std.CredentialProviderSharedPtr*)((long)a + (long)4), (std.CredentialProviderSharedPtr*)((long)A_0 + (long)4));
        return a;
    }

    /// <summary>
    /// Swaps two shared certificate-manager slots by delegating to SwapPointerPair on the same
    /// memory.
    /// </summary>
    internal unsafe static void SwapSharedCertificateManager(std.CertificateManagerSharedPtr* a, std.CertificateManagerSharedPtr* _Other)
    {
        Module1.SwapPointerPair((std.bhc*)((void*)a), (std.bhc*)((void*)_Other));
    }

    /// <summary>
    /// Exchanges both 32-bit words of two pointer pairs: the object pointer at offset 0 and the
    /// control-block pointer at offset 4. No reference counts are touched, so ownership moves
    /// between the two slots without any increment or decrement.
    /// </summary>
    internal unsafe static void SwapPointerPair(std.bhc* a, std.bhc* _Right)
    {
        // Pointers are held as 32-bit ints here. The temporaries keep the first value while the
        // second overwrites it.
        clientsdk.ICertificateManager* certificateManager = (clientsdk.ICertificateManager*)(*(int*)((void*)a));
        *(int*)((void*)a) = *(int*)((void*)_Right);
        *(int*)((void*)_Right) = (int)certificateManager;
        std._Ref_count_base* ptr = (std._Ref_count_base*)(*(int*)((long)a + (long)4));
        *(int*)((long)a + (long)4) = *(int*)((long)_Right + (long)4);
        *(int*)((long)_Right + (long)4) = (int)ptr;
    }

    /// <summary>
    /// Builds an iterator whose only word is the first 32-bit word of the list, that is, its
    /// starting position.
    /// </summary>
    internal unsafe static std.ebf* InitEmergencyNumberIterator(std.ebf* a, std.StringList* _Cont)
    {
        *(int*)((void*)a) = *(int*)((void*)_Cont);
        return a;
    }

    /// <summary>
    /// Converts by copying the single position word, so both iterators point at the same element.
    /// </summary>
    internal unsafe static std.bzl* InitConstEmergencyNumberIterator(std.bzl* a, std.ebf* _It)
    {
        *(int*)((void*)a) = *(int*)((void*)_It);
        return a;
    }

    /// <summary>
    /// Copies the container's first word into the iterator. InitStringIteratorAtEnd uses the second
    /// word instead.
    /// </summary>
    internal unsafe static std.ckw* InitStringIteratorAtBegin(std.ckw* a, std.tg* _Cont)
    {
        *(int*)((void*)a) = *(int*)((void*)_Cont);
        return a;
    }

    /// <summary>
    /// Uses the word at offset 4 as the end position. Iterating from the begin word up to this one
    /// visits the elements in between.
    /// </summary>
    internal unsafe static std.ckw* InitStringIteratorAtEnd(std.ckw* a, std.tg* _Cont)
    {
        *(int*)((void*)a) = *(int*)((long)_Cont + (long)4);
        return a;
    }

    /// <summary>
    /// The iterator word is the string's address, so unwrapping is a reinterpret.
    /// DereferenceStringIterator does the same.
    /// </summary>
    internal unsafe static std.StlString* UnwrapStringIterator(std.ckw* _It)
    {
        return (std.StlString*)(*(int*)((void*)_It));
    }

    /// <summary>
    /// Returns the argument unchanged. There is no copy or move.
    /// </summary>
    internal unsafe static std.SignalingServerList* ForwardServerList(std.SignalingServerList* _Val)
    {
        return _Val;
    }

    internal unsafe static void VerifyServerListRange(std.bin* _Left, std.bin* _Right)
    {
    }

    /// <summary>
    /// All work is done by zos, which receives the iterator pair by value.
    /// </summary>
    internal unsafe static void AssignServerListRange(std.SignalingServerList* a, std.bew _First, std.bew _Last)
    {
        Module1.zos(a, _First, _Last);
    }

    /// <summary>
    /// Returns the same iterator pointer without change.
    /// </summary>
    internal unsafe static std.bew* UnwrapServerListIterator(std.bew* _It)
    {
        return _It;
    }

    internal unsafe static std.StringList* ForwardEmergencyNumberList(std.StringList* _Val)
    {
        return _Val;
    }

    internal unsafe static void VerifyEmergencyNumberRange(std.bio* _Left, std.bio* _Right)
    {
    }

    /// <summary>
    /// Passes the range through unchanged to zou.
    /// </summary>
    internal unsafe static void AssignEmergencyNumberRange(std.StringList* a, std.bex _First, std.bex _Last)
    {
        Module1.zou(a, _First, _Last);
    }

    internal unsafe static std.bex* UnwrapEmergencyNumberIterator(std.bex* _It)
    {
        return _It;
    }

    /// <summary>
    /// Swaps only the single object-pointer word, unlike SwapPointerPair, which also swaps the
    /// control-block word at offset 4.
    /// </summary>
    internal unsafe static void SwapCertificateManagers(clientsdk.ICertificateManager** _Left, clientsdk.ICertificateManager** _Right)
    {
        clientsdk.ICertificateManager* certificateManager = (clientsdk.ICertificateManager*)(*(int*)((void*)_Left));
        *(int*)((void*)_Left) = *(int*)((void*)_Right);
        *(int*)((void*)_Right) = (int)certificateManager;
    }

    /// <summary>
    /// Returns the pointer stored in the iterator's one word, which is the current string.
    /// </summary>
    internal unsafe static std.StlString* DereferenceStringIterator(std.ckw* a)
    {
        return (std.StlString*)(*(int*)((void*)a));
    }

    /// <summary>
    /// Copies a's position into b and returns b, so the result can be used inline.
    /// </summary>
    internal unsafe static std.bzl* ConvertEmergencyNumberIterator(std.ebf* a, std.bzl* b)
    {
        *(int*)((void*)b) = *(int*)((void*)a);
        return b;
    }

    /// <summary>
    /// Writes the container's second word into b and returns b.
    /// </summary>
    internal unsafe static std.ckw* GetStringListEnd(std.tg* a, std.ckw* b)
    {
        *(int*)((void*)b) = *(int*)((long)a + (long)4);
        return b;
    }

    /// <summary>
    /// Writes the container's first word into b and returns b.
    /// </summary>
    internal unsafe static std.ckw* GetStringListBegin(std.tg* a, std.ckw* b)
    {
        *(int*)((void*)b) = *(int*)((void*)a);
        return b;
    }

    /// <summary>
    /// The begin position is the first 32-bit word of the list.
    /// </summary>
    internal unsafe static std.ebf* GetEmergencyNumberListBegin(std.StringList* a, std.ebf* b)
    {
        *(int*)((void*)b) = *(int*)((void*)a);
        return b;
    }

    /// <summary>
    /// The iterator stores only the string's address. The container argument is not recorded.
    /// </summary>
    internal unsafe static std.ckw* InitStringIterator(std.ckw* a, std.StlString* A_0, std._Container_base0* A_1)
    {
        *(int*)((void*)a) = (int)A_0;
        return a;
    }

    /// <summary>
    /// Stores the pointer value of A_0 as the iterator's position word.
    /// </summary>
    internal unsafe static std.ebf* InitEmergencyNumberIteratorFromPointer(std.ebf* a, std.bji* A_0, std.bjj* A_1)
    {
        *(int*)((void*)a) = (int)A_0;
        return a;
    }
}
