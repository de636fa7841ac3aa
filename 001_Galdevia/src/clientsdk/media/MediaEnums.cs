namespace clientsdk.media
{
    /// <summary>
    /// Native media direction of a channel, as VideoChannel maps it.
    /// </summary>
    internal enum etMediaDirection
    {
        EMD_NONE,
        EMD_RECVONLY,
        EMD_RECVSEND,
        EMD_SENDONLY
    }

    /// <summary>
    /// Native overload status of a video channel, as VideoChannel maps it.
    /// </summary>
    internal enum etOverloadVideoStatus
    {
        EOS_OVERLOAD,
        EOS_RESOLUTION_REDUCED,
        EOS_DEACTIVATION_REQUESTED
    }

    /// <summary>
    /// Native content type of a video channel; VideoChannel tests only for presentation content.
    /// </summary>
    internal enum etVideoContentType
    {
        EVCT_PRESENTATION
    }

    /// <summary>
    /// Native video resolution preference, a 4-byte value: vectors of it step by 4 bytes and
    /// VideoResolutionCapability switches on it directly.
    /// </summary>
    internal enum CVideoResolutionPreference
    {
        VIDEO_RESOLUTION_180P,
        VIDEO_RESOLUTION_360P,
        VIDEO_RESOLUTION_720P_1_5Mbps,
        VIDEO_RESOLUTION_720P_2Mbps
    }
}
