namespace clientsdk
{
    /// <summary>
    /// Native conference recording status, as Conference.OnRecordingStatusChanged maps it.
    /// </summary>
    internal enum etConferenceRecordingStatus
    {
        etConferenceRecordingStatus_On,
        etConferenceRecordingStatus_Paused,
        etConferenceRecordingStatus_Failed
    }

    /// <summary>
    /// Native conference encryption status, as Conference.OnEncryptionStatusChanged maps it.
    /// </summary>
    internal enum etConferenceEncryptionStatus
    {
        etConferenceEncryptionStatus_NotEncrypted,
        etConferenceEncryptionStatus_PartiallyEncrypted,
        etConferenceEncryptionStatus_Encrypted
    }

    /// <summary>
    /// Native conference streaming status, as Conference.OnStreamingStatusChanged maps it.
    /// </summary>
    internal enum etConferenceStreamingStatus
    {
        etConferenceStreamingStatus_Disabled,
        etConferenceStreamingStatus_Enabled
    }

    /// <summary>
    /// Native conference video layout; one member per VideoLayoutType, in the same order.
    /// </summary>
    internal enum etVideoLayout
    {
        etVideoLayout_None,
        etVideoLayout_Dynamic,
        etVideoLayout_1_Window_OptionOne,
        etVideoLayout_1_Window_OptionTwo_WithPresentation,
        etVideoLayout_2_Windows_OptionOne,
        etVideoLayout_2_Windows_OptionTwo,
        etVideoLayout_2_Windows_OptionThree,
        etVideoLayout_2_Windows_OptionFour,
        etVideoLayout_3_Windows_OptionOne,
        etVideoLayout_3_Windows_OptionTwo,
        etVideoLayout_3_Windows_OptionThree,
        etVideoLayout_3_Windows_OptionFour,
        etVideoLayout_4_Windows_OptionOne,
        etVideoLayout_4_Windows_OptionTwo,
        etVideoLayout_4_Windows_OptionThree,
        etVideoLayout_4_Windows_OptionFour,
        etVideoLayout_5_Windows_OptionOne,
        etVideoLayout_5_Windows_OptionTwo,
        etVideoLayout_5_Windows_OptionThree_WithPresentation,
        etVideoLayout_5_Windows_OptionFour_WithPresentation,
        etVideoLayout_6_Windows_OptionOne,
        etVideoLayout_6_Windows_OptionTwo,
        etVideoLayout_7_Windows_OptionOne,
        etVideoLayout_7_Windows_OptionTwo_WithPresentation,
        etVideoLayout_7_Windows_OptionThree_WithPresentation,
        etVideoLayout_8_Windows_OptionOne,
        etVideoLayout_8_Windows_OptionTwo,
        etVideoLayout_9_Windows_OptionOne,
        etVideoLayout_9_Windows_OptionTwo,
        etVideoLayout_10_Windows_OptionOne,
        etVideoLayout_12_Windows_OptionOne,
        etVideoLayout_13_Windows_OptionOne,
        etVideoLayout_13_Windows_OptionTwo,
        etVideoLayout_16_Windows_OptionOne,
        etVideoLayout_21_Windows_OptionOne,
        etVideoLayout_21_Windows_OptionTwo,
        etVideoLayout_28_Windows_OptionOne
    }

    /// <summary>
    /// Native video mode of a call, as VideoModeEventArgs maps it.
    /// </summary>
    internal enum etVideoMode
    {
        VIDEO_MODE_SENDRECV,
        VIDEO_MODE_RECVONLY,
        VIDEO_MODE_SENDONLY,
        VIDEO_MODE_BAUD_LIMITED,
        VIDEO_MODE_NONE
    }

    /// <summary>
    /// Native remote camera command, as ActiveParticipant.ControlRemoteCamera maps it.
    /// </summary>
    internal enum etCameraControl
    {
        ET_CAMERA_CONTROL_UP,
        ET_CAMERA_CONTROL_DOWN,
        ET_CAMERA_CONTROL_LEFT,
        ET_CAMERA_CONTROL_RIGHT,
        ET_CAMERA_CONTROL_ZOOM_IN,
        ET_CAMERA_CONTROL_ZOOM_OUT
    }

    /// <summary>
    /// Native participant connection status. ActiveParticipant.ConnectionStatus casts it
    /// numerically, so it keeps the values of ParticipantConnectionStatus.
    /// </summary>
    internal enum etParticipantConnectionStatus
    {
    }

    /// <summary>
    /// Native state of a shared application window, as SharingApplicationWindowStateChangedEventArgs
    /// maps it.
    /// </summary>
    internal enum etSharingApplicationWindowState
    {
        etSHARING_APPLICATION_WINDOW_UNKNOWN,
        etSHARING_APPLICATION_WINDOW_MINIMIZED,
        etSHARING_APPLICATION_WINDOW_RESTORED,
        etSHARING_APPLICATION_WINDOW_DESTROYED,
        etSHARING_APPLICATION_WINDOW_HIDE
    }

    /// <summary>
    /// Native reason code of a shared control session.
    /// </summary>
    internal enum SharedControlReason
    {
        SCR_Success
    }

    /// <summary>
    /// Native data sharing transport of a collaboration session, as
    /// CollaborationDetails.ConvertDataSharingMode maps it.
    /// </summary>
    internal enum etDataSharingMode
    {
        etDataSharingModeBfcpUdp,
        etDataSharingModeBfcpTcp,
        etDataSharingModeBfcpTls,
        etDataSharingModeWcsWebSocket,
        etDataSharingModeWcsHttp
    }

    /// <summary>
    /// Native media encryption mode of a collaboration session, as
    /// CollaborationDetails.ConvertMediaEncryption maps it.
    /// </summary>
    internal enum etEncryptionMode
    {
        etEncryptionModeNone,
        etEncryptionModeAes128Sha1Hmac32,
        etEncryptionModeAes128Sha1Hmac80,
        etEncryptionModeAes256Sha1Hmac32,
        etEncryptionModeAes256Sha1Hmac80
    }

    /// <summary>
    /// Native content sharing direction of a collaboration session, as
    /// CollaborationDetails.ConvertContentSharingMode maps it.
    /// </summary>
    internal enum etCollaborationContentSharingMode
    {
        etCollaborationContentSharingModeNone,
        etCollaborationContentSharingModeTransmit,
        etCollaborationContentSharingModeReceive
    }

    /// <summary>
    /// Native media transport preference. Two families of names are in use: the MediaTransport
    /// names (MediaTransportPreferenceHelper) and the const names (VideoUserConfiguration). The
    /// const names alias the MediaTransport values; a fresh CVideoUserConfiguration holds 1, which
    /// is MediaTransportAll.
    /// </summary>
    internal enum etMediaTransportPreference
    {
        MediaTransportNone,
        MediaTransportAll,
        MediaTransportWiFiOnly,
        MediaTransportAllWithIpv6,
        constUndefined,
        constNoMedia = MediaTransportNone,
        constAllTransports = MediaTransportAll,
        constWifiOnlyTransports = MediaTransportWiFiOnly
    }
}
