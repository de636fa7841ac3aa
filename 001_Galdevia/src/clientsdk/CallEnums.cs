/*
 * Defines the integer codes of the call area: error codes, call types, end reasons, dialed keys,
 * precedence and preemption, supervisor calls, transfer and join progress, video direction,
 * recording, verification, recording actions and button types. No member has an explicit value, so
 * each member's value is its position, counting from 0. Three enums are public and the rest stay
 * internal.
 */
namespace clientsdk
{
    // Native enums of the call area, with the members the wrapper's mapping code names, in the
    // order that code lists them.

    internal enum etCallErrorCode
    {
        /// <summary>
        /// Each member equals its position, so CALLERR_NoError is 0, CALLERR_Failed is 2 and the
        /// last, CALLERR_SelfUnmuteNotAllowed, is 64. Adding or moving a member renumbers
        /// everything after it.
        /// </summary>
        CALLERR_NoError,
        CALLERR_InProgress,
        CALLERR_Failed,
        CALLERR_Rejected,
        CALLERR_Busy,
        CALLERR_CodecMismatch,
        CALLERR_UserNotFound,
        CALLERR_UserTemporarilyUnavailable,
        CALLERR_Redirected,
        CALLERR_Timeout,
        CALLERR_SendError,
        CALLERR_AuthenticationFailure,
        CALLERR_ServerError,
        CALLERR_StateMismatch,
        CALLERR_InvalidParameter,
        CALLERR_TransportError,
        CALLERR_LineReservationFailure,
        CALLERR_RemoteCallNotAlerting,
        CALLERR_InternalError,
        CALLERR_NoAvailableCallAppearance,
        CALLERR_NotFound,
        CALLERR_NotRegistered,
        CALLERR_NotSupported,
        CALLERR_MediaCreationFailure,
        CALLERR_MediaStartFailure,
        CALLERR_RemoteMediaProcessingFailure,
        CALLERR_VideoDenied,
        CALLERR_CellularCallInProgress,
        CALLERR_NotLicensed,
        CALLERR_NotAuthorized,
        CALLERR_WifiUnavailable,
        CALLERR_ConferenceAddressNotValid,
        CALLERR_Canceled,
        CALLERR_NoAnswer,
        CALLERR_NotAllowed,
        CALLERR_IncorrectPasscodeTryAgain,
        CALLERR_IncorrectPasscodeDisconnecting,
        CALLERR_PendingApproval,
        CALLERR_LayoutNotAvailable,
        CALLERR_CallTerminated,
        CALLERR_ConferenceSocketFailed,
        CALLERR_ConferenceCertificateFailed,
        CALLERR_ConferenceFeatureNegotiationFailed,
        CALLERR_ConferenceProxyConnectionError,
        CALLERR_ConferenceProxyAuthenticationError,
        CALLERR_HTTPUACertificateFailed,
        CALLERR_ClientCertificateMissing,
        CALLERR_ClientCertificateBad,
        CALLERR_ClientCertificateUnsupported,
        CALLERR_ClientCertificateRevoked,
        CALLERR_ClientCertificateExpired,
        CALLERR_ClientCertificateCAUnknown,
        CALLERR_HTTPUAProxyConnectionError,
        CALLERR_HTTPUAProxyAuthenticationError,
        CALLERR_OneTimePinRequiredForVirtualRoomAccess,
        CALLERR_OneTimePinRequiredForOwnerVirtualRoomAccess,
        CALLERR_MobileLinkSpeakerMuted,
        CALLERR_MobileLinkHeadsetConnected,
        CALLERR_MobileLinkSonicSignalGenerationFailed,
        CALLERR_CallAlreadyExists,
        CALLERR_VideoEndpointLimit,
        CALLERR_UnauthorizedUserCannotJoinVirtualRoom,
        CALLERR_PinIsTooShort,
        CALLERR_FailureNoAnswerCoveredDropped,
        CALLERR_SelfUnmuteNotAllowed
    }

    internal enum etCallType
    {
        /// <summary>
        /// The default registered service is 0, so default(etCallType) selects it.
        /// </summary>
        etCallTypeDefaultRegisteredService,
        etCallTypeHttpMeetMe,
        etCallTypeHttpGuestWithAuthorizationToken
    }

    internal enum etEndCallReason
    {
        /// <summary>
        /// A local end is 0, the default value of the type, and the remote variants follow at 1 to
        /// 3.
        /// </summary>
        EC_END_CALL_REASON_LOCAL,
        EC_END_CALL_REASON_REMOTE,
        EC_END_CALL_REASON_REMOTE_OUT_CONF,
        EC_END_CALL_REASON_SESSION_EXPIRED
    }

    internal enum etCallAddressDigit
    {
        /// <summary>
        /// Digits zero to nine take the values 0 to 9, so a digit's value equals its numeral. Star
        /// is 10, Pound is 11 and Plus is 12.
        /// </summary>
        etCallAddressDigitZero,
        etCallAddressDigitOne,
        etCallAddressDigitTwo,
        etCallAddressDigitThree,
        etCallAddressDigitFour,
        etCallAddressDigitFive,
        etCallAddressDigitSix,
        etCallAddressDigitSeven,
        etCallAddressDigitEight,
        etCallAddressDigitNine,
        etCallAddressDigitStar,
        etCallAddressDigitPound,
        etCallAddressDigitPlus,
        /// <summary>
        /// None is 13, after every real key rather than 0, so default(etCallAddressDigit) is the
        /// digit zero.
        /// </summary>
        etCallAddressDigitNone
    }

    internal enum etCallPrecedenceLevel
    {
        /// <summary>
        /// Values run from NotSpecified at 0 to FlashOverride at 5, in the listed order.
        /// </summary>
        etCallPrecedenceLevelNotSpecified,
        etCallPrecedenceLevelRoutine,
        etCallPrecedenceLevelPriority,
        etCallPrecedenceLevelImmediate,
        etCallPrecedenceLevelFlash,
        etCallPrecedenceLevelFlashOverride
    }

    internal enum etCallPreemptionReason
    {
        /// <summary>
        /// No reason is 0, the default value, and the five preemption causes follow at 1 to 5.
        /// </summary>
        etCallPreemptionNoReason,
        etCallPreemptionReasonUAPreemption,
        etCallPreemptionReasonReservedResourcesPreempted,
        etCallPreemptionReasonGenericPreemption,
        etCallPreemptionReasonNonIPPreemption,
        etCallPreemptionReasonNetworkPreemption
    }

    internal enum etSupervisorCallType
    {
        /// <summary>
        /// None is 0, Consult is 1 and BargeIn is 2.
        /// </summary>
        etSupervisorCallTypeNone,
        etSupervisorCallTypeConsult,
        etSupervisorCallTypeBargeIn
    }

    internal enum etTransferStatus
    {
        /// <summary>
        /// Values run from None at 0 to RemoteCallEstablished at 5, in the listed order.
        /// </summary>
        etTransferStatusNone,
        etTransferStatusStarted,
        etTransferStatusAccepted,
        etTransferStatusRemoteCallStarted,
        etTransferStatusRemoteCallInProgress,
        etTransferStatusRemoteCallEstablished
    }

    internal enum etJoinStatus
    {
        /// <summary>
        /// None is 0, Started is 1 and Completed is 2.
        /// </summary>
        etJoinStatusNone,
        etJoinStatusStarted,
        etJoinStatusCompleted
    }

    /// <summary>Public because the public constructor of AllowedVideoDirectionChangedEventArgs takes it.</summary>
    public enum etAllowedVideoDirection
    {
        /// <summary>
        /// Because the enum is public, outside code sees this numbering: SEND_RECEIVE is 0 and NONE
        /// is 3.
        /// </summary>
        ALLOWED_VIDEO_DIRECTION_SEND_RECEIVE,
        ALLOWED_VIDEO_DIRECTION_RECEIVE_ONLY,
        ALLOWED_VIDEO_DIRECTION_SEND_ONLY,
        ALLOWED_VIDEO_DIRECTION_NONE
    }

    /// <summary>Public because the public constructor of CallRecordingStateChangedEventArgs takes it.</summary>
    public enum etCallRecordingState
    {
        /// <summary>
        /// ERS_NULL is 0 and therefore the default value; ERS_ON is 1 and ERS_PAUSED is 2.
        /// </summary>
        ERS_NULL,
        ERS_ON,
        ERS_PAUSED
    }

    /// <summary>Public because the public constructor of CallVerificationStatusChangedEventArgs takes it.</summary>
    public enum etVerificationStatus
    {
        /// <summary>
        /// NotSpecified is 0, the default; Passed is 1, Failed is 2 and NotPerformed is 3.
        /// </summary>
        etVerificationStatusNotSpecified,
        etVerificationStatusPassed,
        etVerificationStatusFailed,
        etVerificationStatusNotPerformed
    }

    internal enum etCallRecordingActionType
    {
        /// <summary>
        /// Start is 0, stop is 1, pause is 2 and resume is 3.
        /// </summary>
        eSTART_CALL_RECORDING,
        eSTOP_CALL_RECORDING,
        ePAUSE_CALL_RECORDING,
        eRESUME_CALL_RECORDING
    }

    internal enum etCustomizationButtonType
    {
        /// <summary>
        /// eUnspecified is 0, the default value, and eApplication is 5.
        /// </summary>
        eUnspecified,
        eLineAppearance,
        eFeature,
        eAutoDial,
        eContact,
        eApplication
    }
}
