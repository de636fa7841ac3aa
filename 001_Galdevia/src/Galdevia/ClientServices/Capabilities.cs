/*
 * Converts raw failure and capability records handed over by the native client SDK into managed
 * objects. CallFailureException reads an integer error code from an unmanaged CallFailure record
 * and translates it into the public CallError enumeration, exposing the result through Reason.
 * Capability reads an allowed flag and a denial reason from an unmanaged CCapability record and
 * exposes them read-only, with ToString giving a compact summary. Both types copy the values out
 * in their constructors and keep no pointer, so after construction neither one touches the native
 * memory again.
 */
using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>Define error codes an an object for generating Client SDK exceptions</summary>
    public class CallFailureException : Exception
    {
        /// <summary>
        /// Treats the first four bytes of the record as the native error code, so the caller must
        /// pass a non-null pointer to readable memory that starts with that integer. The translated
        /// value is stored in m_Reason and the pointer itself is not kept.
        /// </summary>
        internal unsafe CallFailureException(CallFailure* failure)
        {
            m_Reason = FailureReasonForInternalFailureReason((etCallErrorCode)(*((int*)failure)));
        }

        /// <summary>
        /// Nothing is read from native memory here, so m_Reason keeps the default value of
        /// CallError.
        /// </summary>
        public CallFailureException()
        {
        }

        /// <summary>
        /// Read-only. Only the pointer constructor assigns the backing field, so the value never
        /// changes after construction.
        /// </summary>
        public CallError Reason {
            get { return m_Reason; }
        }

        /// <summary>
        /// Translates the SDK's code to the public enumeration and reads no instance state, so the
        /// result depends only on eReason. For example, CALLERR_Busy yields CallError.Busy.
        /// </summary>
        internal CallError FailureReasonForInternalFailureReason(etCallErrorCode eReason)
        {
            switch (eReason) {
                case etCallErrorCode.CALLERR_NoError: return CallError.Success;
                case etCallErrorCode.CALLERR_InProgress: return CallError.InProgress;
                case etCallErrorCode.CALLERR_Failed: return CallError.Failed;
                case etCallErrorCode.CALLERR_Rejected: return CallError.Rejected;
                case etCallErrorCode.CALLERR_Busy: return CallError.Busy;
                case etCallErrorCode.CALLERR_CodecMismatch: return CallError.CodecMismatch;
                case etCallErrorCode.CALLERR_UserNotFound: return CallError.UserNotFound;
                case etCallErrorCode.CALLERR_UserTemporarilyUnavailable: return CallError.UserTemporarilyUnavailable;
                case etCallErrorCode.CALLERR_Redirected: return CallError.Redirected;
                case etCallErrorCode.CALLERR_Timeout: return CallError.Timeout;
                case etCallErrorCode.CALLERR_SendError: return CallError.SendError;
                case etCallErrorCode.CALLERR_AuthenticationFailure: return CallError.AuthenticationFailure;
                case etCallErrorCode.CALLERR_ServerError: return CallError.ServerError;
                case etCallErrorCode.CALLERR_StateMismatch: return CallError.StateMismatch;
                case etCallErrorCode.CALLERR_InvalidParameter: return CallError.InvalidParameter;
                case etCallErrorCode.CALLERR_TransportError: return CallError.TransportError;
                case etCallErrorCode.CALLERR_LineReservationFailure: return CallError.LineReservationFailure;
                case etCallErrorCode.CALLERR_RemoteCallNotAlerting: return CallError.RemoteCallNotAlerting;
                case etCallErrorCode.CALLERR_InternalError: return CallError.InternalError;
                case etCallErrorCode.CALLERR_NoAvailableCallAppearance: return CallError.NoAvailableCallAppearance;
                case etCallErrorCode.CALLERR_NotFound: return CallError.NotFound;
                case etCallErrorCode.CALLERR_NotRegistered: return CallError.NotRegistered;
                case etCallErrorCode.CALLERR_NotSupported: return CallError.NotSupported;
                case etCallErrorCode.CALLERR_MediaCreationFailure: return CallError.MediaCreationFailure;
                case etCallErrorCode.CALLERR_MediaStartFailure: return CallError.MediaStartFailure;
                case etCallErrorCode.CALLERR_RemoteMediaProcessingFailure: return CallError.RemoteMediaProcessingFailure;
                case etCallErrorCode.CALLERR_VideoDenied: return CallError.VideoDenied;
                case etCallErrorCode.CALLERR_CellularCallInProgress: return CallError.CellularCallInProgress;
                case etCallErrorCode.CALLERR_NotLicensed: return CallError.NotLicensed;
                case etCallErrorCode.CALLERR_NotAuthorized: return CallError.NotAuthorized;
                case etCallErrorCode.CALLERR_WifiUnavailable: return CallError.WifiUnavailable;
                case etCallErrorCode.CALLERR_ConferenceAddressNotValid: return CallError.ConferenceAddressNotValid;
                case etCallErrorCode.CALLERR_Canceled: return CallError.Canceled;
                case etCallErrorCode.CALLERR_NoAnswer: return CallError.NoAnswer;
                case etCallErrorCode.CALLERR_NotAllowed: return CallError.NotAllowed;
                case etCallErrorCode.CALLERR_IncorrectPasscodeTryAgain: return CallError.IncorrectPasscodeTryAgain;
                case etCallErrorCode.CALLERR_IncorrectPasscodeDisconnecting: return CallError.IncorrectPasscodeDisconnecting;
                case etCallErrorCode.CALLERR_PendingApproval: return CallError.PendingApproval;
                case etCallErrorCode.CALLERR_LayoutNotAvailable: return CallError.LayoutNotAvailable;
                case etCallErrorCode.CALLERR_CallTerminated: return CallError.CallTerminated;
                case etCallErrorCode.CALLERR_ConferenceSocketFailed: return CallError.ConferenceSocketFailed;
                case etCallErrorCode.CALLERR_ConferenceCertificateFailed: return CallError.ConferenceCertificateFailed;
                case etCallErrorCode.CALLERR_ConferenceFeatureNegotiationFailed: return CallError.ConferenceFeatureNegotiationFailed;
                case etCallErrorCode.CALLERR_ConferenceProxyConnectionError: return CallError.ConferenceProxyConnectionError;
                case etCallErrorCode.CALLERR_ConferenceProxyAuthenticationError: return CallError.ConferenceProxyAuthenticationError;
                case etCallErrorCode.CALLERR_HTTPUACertificateFailed: return CallError.HTTPUACertificateFailed;
                case etCallErrorCode.CALLERR_ClientCertificateMissing: return CallError.ClientCertificateMissing;
                case etCallErrorCode.CALLERR_ClientCertificateBad: return CallError.ClientCertificateBad;
                case etCallErrorCode.CALLERR_ClientCertificateUnsupported: return CallError.ClientCertificateUnsupported;
                case etCallErrorCode.CALLERR_ClientCertificateRevoked: return CallError.ClientCertificateRevoked;
                case etCallErrorCode.CALLERR_ClientCertificateExpired: return CallError.ClientCertificateExpired;
                case etCallErrorCode.CALLERR_ClientCertificateCAUnknown: return CallError.ClientCertificateCAUnknown;
                case etCallErrorCode.CALLERR_HTTPUAProxyConnectionError: return CallError.HTTPUAProxyConnectionError;
                case etCallErrorCode.CALLERR_HTTPUAProxyAuthenticationError: return CallError.HTTPUAProxyAuthenticationError;
                case etCallErrorCode.CALLERR_OneTimePinRequiredForVirtualRoomAccess: return CallError.OneTimePinRequiredForVirtualRoomAccess;
                case etCallErrorCode.CALLERR_OneTimePinRequiredForOwnerVirtualRoomAccess: return CallError.OneTimePinRequiredForOwnerVirtualRoomAccess;
                case etCallErrorCode.CALLERR_MobileLinkSpeakerMuted: return CallError.MobileLinkSpeakerMuted;
                case etCallErrorCode.CALLERR_MobileLinkHeadsetConnected: return CallError.MobileLinkHeadsetConnected;
                case etCallErrorCode.CALLERR_MobileLinkSonicSignalGenerationFailed: return CallError.MobileLinkSonicSignalGenerationFailed;
                // This code and the next both collapse into NotSupported. A caller reading Reason
                // cannot tell them apart from each other or from CALLERR_NotSupported.
                case etCallErrorCode.CALLERR_CallAlreadyExists: return CallError.NotSupported;
                case etCallErrorCode.CALLERR_VideoEndpointLimit: return CallError.NotSupported;
                // Here and at the two cases after the next one, the public member name differs
                // from the native one, such as FailureNoAnswerCoveredDropped becoming
                // CallFailedAnsweredCoveredDropped. Search by both spellings when tracing a code.
                case etCallErrorCode.CALLERR_UnauthorizedUserCannotJoinVirtualRoom: return CallError.UnAuthorizedUserCannotJoinVirtualRoom;
                case etCallErrorCode.CALLERR_PinIsTooShort: return CallError.PinIsTooShort;
                case etCallErrorCode.CALLERR_FailureNoAnswerCoveredDropped: return CallError.CallFailedAnsweredCoveredDropped;
                case etCallErrorCode.CALLERR_SelfUnmuteNotAllowed: return CallError.SelfUnmuteNotAllowed;
            }
            // Any value not matched above, including integers outside the named members, falls
            // back to InternalError instead of throwing.
            return CallError.InternalError;
        }

        /// <summary>
        /// Holds the already translated public reason; the native code is not retained.
        /// </summary>
        CallError m_Reason;
    }

    /// <summary>Status object indicating enabled (or not) state of a particular capability</summary>
    public class Capability
    {
        /// <summary>Flag indicating if capability is enabled</summary>
        public bool Allowed
        {
            get { return m_bAllowed; }
        }

        /// <summary>Reason capability is not allowed</summary>
        public CapabilityDenialReason DenialReason
        {
            get { return m_Reason; }
        }

        /// <summary>
        /// Builds the runtime type name followed by the state in brackets, for example "Capability[
        /// Allowed ]". Because it uses GetType, a subclass prints its own name.
        /// </summary>
        override public string ToString()
        {
            string strReason;
            if (m_bAllowed)
                strReason = "Allowed";
            else {
                // The reason is only consulted when the capability is denied. Enum.ToString gives
                // the member name, or the bare number if the value matches no named member.
                CapabilityDenialReason reason = m_Reason;
                strReason = reason.ToString();
            }

            string str = GetType().Name + "[ " + strReason + " ]";
            // Keeps this instance reachable until the string has been built.
            GC.KeepAlive(this);
            return str;
        }

        /// <summary>
        /// Reads the allowed flag from the record's first byte (any non-zero value counts as
        /// allowed) and the denial reason from the second four-byte slot at byte offset 4. Both
        /// values are copied, so info must be non-null and cover at least eight readable bytes.
        /// </summary>
        internal unsafe Capability(CCapability *info)
        {
            m_bAllowed = (*((byte*)info) != 0);
            // The cast accepts any integer, so a reason with no matching CapabilityDenialReason
            // member is stored as it is.
            m_Reason = (CapabilityDenialReason)(*((int*)info + 1));
        }

        /// <summary>
        /// Produces a denied capability whose DenialReason is left at the enumeration's default
        /// value.
        /// </summary>
        internal Capability()
        {
            m_bAllowed = false;
        }
        
        /// <summary>
        /// When this is true, ToString ignores m_Reason even if the record carried a non-zero
        /// reason.
        /// </summary>
        bool m_bAllowed;
        CapabilityDenialReason m_Reason;
    }
}
