namespace Galdevia.ClientServices
{
    /// <summary>
    /// Reason a call operation failed; CallFailureException maps the native error codes onto it.
    /// </summary>
    public enum CallError
    {
        Success,
        InProgress,
        Failed,
        Rejected,
        Busy,
        CodecMismatch,
        UserNotFound,
        UserTemporarilyUnavailable,
        Redirected,
        Timeout,
        SendError,
        AuthenticationFailure,
        ServerError,
        StateMismatch,
        InvalidParameter,
        TransportError,
        LineReservationFailure,
        RemoteCallNotAlerting,
        InternalError,
        NoAvailableCallAppearance,
        NotFound,
        NotRegistered,
        NotSupported,
        MediaCreationFailure,
        MediaStartFailure,
        RemoteMediaProcessingFailure,
        VideoDenied,
        CellularCallInProgress,
        NotLicensed,
        NotAuthorized,
        WifiUnavailable,
        ConferenceAddressNotValid,
        Canceled,
        NoAnswer,
        NotAllowed,
        IncorrectPasscodeTryAgain,
        IncorrectPasscodeDisconnecting,
        PendingApproval,
        LayoutNotAvailable,
        CallTerminated,
        ConferenceSocketFailed,
        ConferenceCertificateFailed,
        ConferenceFeatureNegotiationFailed,
        ConferenceProxyConnectionError,
        ConferenceProxyAuthenticationError,
        HTTPUACertificateFailed,
        ClientCertificateMissing,
        ClientCertificateBad,
        ClientCertificateUnsupported,
        ClientCertificateRevoked,
        ClientCertificateExpired,
        ClientCertificateCAUnknown,
        HTTPUAProxyConnectionError,
        HTTPUAProxyAuthenticationError,
        OneTimePinRequiredForVirtualRoomAccess,
        OneTimePinRequiredForOwnerVirtualRoomAccess,
        MobileLinkSpeakerMuted,
        MobileLinkHeadsetConnected,
        MobileLinkSonicSignalGenerationFailed,
        UnAuthorizedUserCannotJoinVirtualRoom,
        PinIsTooShort,
        CallFailedAnsweredCoveredDropped,
        SelfUnmuteNotAllowed
    }

    /// <summary>Kind of call a <see cref="CallCreationInfo"/> describes.</summary>
    public enum CallType
    {
        CallTypeDefaultRegisteredService,
        CallTypeHttpMeetMe,
        CallTypeHttpGuestWithAuthorizationToken
    }

    /// <summary>Why a call ended, carried by <see cref="CallEndedEventArgs"/>.</summary>
    public enum CallEndReason
    {
        CallEndedLocally,
        CallDisconnected,
        DisconnectedByConferenceModerator,
        SessionExpired
    }

    /// <summary>Digit of a call address, as passed to the native digit collection.</summary>
    public enum AddressDigit
    {
        Zero,
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
        Nine,
        Star,
        Pound,
        Plus
    }

    /// <summary>Precedence level of a call.</summary>
    public enum CallPrecedenceLevel
    {
        NotSpecified,
        Routine,
        Priority,
        Immediate,
        Flash,
        FlashOverride
    }

    /// <summary>Reason a call was preempted.</summary>
    public enum CallPreemptionReason
    {
        None,
        UAPreemption,
        ReservedResourcesPreempted,
        GenericPreemption,
        NonIPPreemption,
        NetworkPreemption
    }

    /// <summary>Video directions the far end allows on a call.</summary>
    public enum AllowedVideoDirection
    {
        SendReceive,
        ReceiveOnly,
        SendOnly,
        None
    }

    /// <summary>Recording state of a call.</summary>
    public enum CallRecordingState
    {
        Off,
        On,
        Paused
    }

    /// <summary>Recording action requested on a call.</summary>
    public enum CallRecordingActionType
    {
        StartRecording,
        StopRecording,
        PauseRecording,
        ResumeRecording
    }

    /// <summary>Result of the verification of the calling party.</summary>
    public enum CallVerificationStatus
    {
        NotSpecified,
        Passed,
        Failed,
        NotPerformed
    }

    /// <summary>Reason a call was forwarded; the native cause value is kept as it is.</summary>
    public enum CallForwardingCause
    {
    }

    /// <summary>Reason a capability is not allowed; the native reason value is kept as it is.</summary>
    public enum CapabilityDenialReason
    {
    }

    /// <summary>Where the address of a call log participant came from.</summary>
    public enum CallLogAddressSourceType
    {
        User,
        Network,
        Conference
    }

    /// <summary>What a call in the call log was for the user.</summary>
    public enum CallLogAction
    {
        Missed,
        Incoming,
        Outgoing
    }

    /// <summary>Outcome of a call log operation.</summary>
    public enum CallLogOperationStatus
    {
        CallLogOperationStatus_Success,
        CallLogOperationStatus_Error
    }
}
