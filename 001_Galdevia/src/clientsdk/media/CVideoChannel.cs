using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk.media
{
    /// <summary>
    /// Native media channel: id, disabled flag and reason, requested and negotiated direction.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    [NativeCppClass]
    internal struct CChannel
    {
        [FieldOffset(0)] public int m_channelId;
        [FieldOffset(4)] public byte m_bIsDisabled;
        [FieldOffset(8)] public etDisabledReason m_eDisabledReason;
        [FieldOffset(12)] public etMediaDirection m_eRequestedDirection;
        [FieldOffset(16)] public etMediaDirection m_eNegotiatedDirection;

        /// <summary>
        /// Why a channel is disabled, as VideoChannel maps it.
        /// </summary>
        internal enum etDisabledReason
        {
            EDR_NONE,
            EDR_LOCAL_USER,
            EDR_REMOTE_USER,
            EDR_INSUFFICIENT_BANDWIDTH,
            EDR_LOCAL_PLATFORM_LIMITATIONS,
            EDR_LAYOUT_SELECTION
        }
    }

    /// <summary>
    /// Native video channel, 36 bytes (arrays of channels step by 36): the channel part at 0..19,
    /// then the overload status at 20 and the content type at 24.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 36)]
    [NativeCppClass]
    internal struct CVideoChannel
    {
        [FieldOffset(0)] public int m_channelId;
        [FieldOffset(4)] public byte m_bIsDisabled;
        [FieldOffset(8)] public CChannel.etDisabledReason m_eDisabledReason;
        [FieldOffset(12)] public etMediaDirection m_eRequestedDirection;
        [FieldOffset(16)] public etMediaDirection m_eNegotiatedDirection;
        [FieldOffset(20)] public etOverloadVideoStatus m_eOverloadStatus;
        [FieldOffset(24)] public etVideoContentType m_eContentType;
    }
}
