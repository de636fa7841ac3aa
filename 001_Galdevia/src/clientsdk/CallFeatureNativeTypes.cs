using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    // Native value types of the call feature, button customization and agent services, used
    // through pointers. Offsets follow the 32-bit layout (4-byte pointers, 24-byte std::string).

    internal enum etFeatureType
    {
        eFEAT_UNDEFINED
    }

    internal enum etServiceObservingType
    {
    }

    internal enum etButtonLampState
    {
    }

    internal enum etAgentState
    {
        eAgentStateNone,
        eAgentStateAvailable,
        eAgentStateOnCall,
        eAgentStateAfterCallWork,
        eAgentStateAuxiliary
    }

    internal enum etAgentWorkMode
    {
    }

    /// <summary>
    /// Native agent feature failure; AgentService casts it to AgentError by value.
    /// </summary>
    internal enum etAgentFeatureInvocationFailure
    {
    }

    /// <summary>Native result of a button customization update.</summary>
    internal enum ButtonCustomizationUpdateError
    {
    }

    /// <summary>
    /// Result of a feature invocation: the completion context the invocation was made with.
    /// The slot is 8 bytes so that a full pointer read stays inside the block.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    [NativeCppClass]
    internal unsafe struct CFeatureInvocation
    {
        [FieldOffset(0)] public void* pContext;
    }

    /// <summary>
    /// Failed feature invocation: the completion context at +0 (8-byte slot, as in
    /// CFeatureInvocation) and the native failure code at +8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    [NativeCppClass]
    internal unsafe struct CFeatureInvocationFailure
    {
        [FieldOffset(0)] public void* pContext;
        [FieldOffset(8)] public int eFailure;
    }

    /// <summary>
    /// Native enhanced call forwarding status: the feature status (int at +0), then three 56-byte
    /// call forwarding statuses at +4, +60 and +116 (each: enabled byte at +0, destination
    /// std::string at +4, a second flag byte at +28, a second std::string at +32).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 172)]
    [NativeCppClass]
    internal struct CEnhancedCallForwardingStatus
    {
    }

    /// <summary>Native busy indicator entry (80-byte vector element).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass]
    internal struct CBusyIndicator
    {
    }

    /// <summary>
    /// Native service observing status: strings at +0 and +24, ints at +48 and +52, strings at +56
    /// and +80, an int at +104 and flag bytes at +108 and +109.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    [NativeCppClass]
    internal struct CServiceObservingFeatureStatusParameters
    {
    }

    /// <summary>Native service observing error: the error code.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CServiceObservingError
    {
    }

    /// <summary>Native autodial update error: the error code.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct AutodialError
    {
    }

    /// <summary>
    /// Native customized button. The named members are read by the CustomizedButton wrapper.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 192)]
    [NativeCppClass]
    internal struct CCustomizedButton
    {
        [FieldOffset(0)] public int m_ConfiguredLocation;
        [FieldOffset(4)] public int m_CustomizedLocation;
        [FieldOffset(8)] public etCustomizationButtonType m_eButtonType;
        [FieldOffset(12)] public byte m_bIsAgentFeature;
        [FieldOffset(16)] public int m_FeatureType;
        [FieldOffset(20)] public NativeStd.NativeString m_ApplicationName;
        [FieldOffset(44)] public NativeStd.NativeString m_LineOwner;
        [FieldOffset(68)] public NativeStd.NativeString m_LineId;
        [FieldOffset(92)] public NativeStd.NativeString m_FeatureParameter;
        [FieldOffset(116)] public NativeStd.NativeString m_UniqueAddressForMatching;
        [FieldOffset(140)] public NativeStd.NativeString m_ContactNumber;
        [FieldOffset(164)] public NativeStd.NativeString m_PersonalizedLabel;
        [FieldOffset(188)] public byte m_bCanSetPersonalizedLabel;
    }

    /// <summary>
    /// Native agent feature (button) description, read member by member by AgentFeature.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 68)]
    [NativeCppClass]
    internal struct CAgentFeature
    {
        [FieldOffset(0)] public int buttonNumber;
        [FieldOffset(4)] public int feature_type;
        [FieldOffset(8)] public NativeStd.NativeString label;
        [FieldOffset(32)] public int auxiliaryWorkModeReasonCode;
        [FieldOffset(36)] public int skillId;
        [FieldOffset(40)] public int formatNumber;
        [FieldOffset(44)] public NativeStd.NativeString resourceId;
    }

    /// <summary>
    /// Native agent configuration, embedded at +2204 of the user configuration: auto-login flag in
    /// byte 0, auto-logout flag in byte 1, logout reason code in the int at +4.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    [NativeCppClass]
    internal struct CAgentConfiguration
    {
        [FieldOffset(0)] public bool autoLogin;
        [FieldOffset(1)] public bool autoLogout;
        [FieldOffset(4)] public int autoLogoutReason;
    }

    /// <summary>Native agent information, passed to AgentInformationEventArgs.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CAgentInformation
    {
    }
}
