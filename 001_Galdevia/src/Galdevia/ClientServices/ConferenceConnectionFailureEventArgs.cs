/*
 * Turns a native conference connection failure into a public ConferenceConnectionError. The error
 * is chosen once, in the internal constructor, and read back through Error.
 */
using System;

namespace Galdevia.ClientServices {
    public class ConferenceConnectionFailureEventArgs : EventArgs 
    {
        public ConferenceConnectionError Error 
        {
            get { return m_Error; }
        }

        /// <summary>
        /// Reads only m_result from failure, and keeps no reference to it afterwards. The pointer
        /// must therefore be non-null and valid only for the duration of this call.
        /// </summary>
        internal unsafe ConferenceConnectionFailureEventArgs( clientsdk.ConferenceConnectionFailure* failure) 
        {
            // Most results map one to one onto a public value. CC_SUCCESS maps to Success, so an
            // instance does not always describe a failure.
            switch (failure->m_result) {
                case clientsdk.ConferenceConnectionFailure.Result.CC_SUCCESS:
                    m_Error = ConferenceConnectionError.Success;
                    break;
                case clientsdk.ConferenceConnectionFailure.Result.CC_NETWORK_UNAVAILABLE:
                    m_Error = ConferenceConnectionError.NetworkNotAvailable;
                    break;
                case clientsdk.ConferenceConnectionFailure.Result.CC_CONNECTION_FAILED:
                    m_Error = ConferenceConnectionError.ConnectionFailed;
                    break;
                case clientsdk.ConferenceConnectionFailure.Result.CC_INVALID_CERTIFICATE:
                    m_Error = ConferenceConnectionError.InvalidCertificate;
                    break;
                // The two SharePoint results have no public counterpart and collapse to Unknown.
                // CC_UNKNOWN does the same, so a reader cannot tell these three apart.
                case clientsdk.ConferenceConnectionFailure.Result.CC_SHAREPOINT_INVALID_CREDENTIALS:
                case clientsdk.ConferenceConnectionFailure.Result.CC_SHAREPOINT_CONNECTION_ERROR:
                    m_Error = ConferenceConnectionError.Unknown;
                    break;
                case clientsdk.ConferenceConnectionFailure.Result.CC_PROXY_CONNECTION_ERROR:
                    m_Error = ConferenceConnectionError.ProxyConnectionError;
                    break;
                case clientsdk.ConferenceConnectionFailure.Result.CC_PROXY_AUTHENTICATION_ERROR:
                    m_Error = ConferenceConnectionError.ProxyAuthenticationError;
                    break;
                case clientsdk.ConferenceConnectionFailure.Result.CC_UNKNOWN:
                    m_Error = ConferenceConnectionError.Unknown;
                    break;
                case clientsdk.ConferenceConnectionFailure.Result.CC_CONNECTION_FAILED_TO_RECOVER:
                    m_Error = ConferenceConnectionError.ConnectionFailedToRecover;
                    break;
                // Any result not listed above, for example a value outside the named cases, also
                // reads as Unknown instead of throwing.
                default:
                    m_Error = ConferenceConnectionError.Unknown;
                    break;
            }
        }

        private ConferenceConnectionError m_Error;
    }
}
