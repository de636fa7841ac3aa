/*
 * Reports why a call ended. The internal constructor takes the SDK's end-call reason and maps it
 * once to the public CallEndReason, which EndReason then returns unchanged.
 */
using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Current call status.
    /// </summary>
    public class CallEndedEventArgs : EventArgs
    {
        private CallEndReason m_CallEndReason;

        /// <summary>
        /// Get the reason for a call to end
        /// </summary>
        public CallEndReason EndReason
        {
            get
            {
                return m_CallEndReason;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can build these arguments from a raw SDK reason.
        /// </summary>
        internal CallEndedEventArgs(clientsdk.etEndCallReason endCallReason)
        {
            m_CallEndReason = CallEndedReasonForInternalCallEndedReason(endCallReason);
        }

        /// <summary>
        /// Remote reasons are split by cause. For example, EC_END_CALL_REASON_REMOTE_OUT_CONF
        /// becomes DisconnectedByConferenceModerator, while plain EC_END_CALL_REASON_REMOTE becomes
        /// CallDisconnected.
        /// </summary>
        private CallEndReason CallEndedReasonForInternalCallEndedReason(clientsdk.etEndCallReason eReason)
        {
            switch (eReason)
            {
                case clientsdk.etEndCallReason.EC_END_CALL_REASON_LOCAL:
                    return CallEndReason.CallEndedLocally;

                case clientsdk.etEndCallReason.EC_END_CALL_REASON_REMOTE:
                    return CallEndReason.CallDisconnected;

                case clientsdk.etEndCallReason.EC_END_CALL_REASON_REMOTE_OUT_CONF:
                    return CallEndReason.DisconnectedByConferenceModerator;

                case clientsdk.etEndCallReason.EC_END_CALL_REASON_SESSION_EXPIRED:
                    return CallEndReason.SessionExpired;

                // Any reason not listed, including values the SDK may add later, is reported as
                // CallEndedLocally.
                default:
                    return CallEndReason.CallEndedLocally;
            }
        }
    }
}
