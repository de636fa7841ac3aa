/*
 * Holds a 4-byte native failure record whose single field is a Result code, so one enum value
 * fills the declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native reason a conference connection was lost or could not be made.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ConferenceConnectionFailure
    {
        public Result m_result;

        internal enum Result
        {
            /// <summary>
            /// Values are positional: CC_SUCCESS is 0 and CC_CONNECTION_FAILED_TO_RECOVER is 9, and
            /// reordering would change them.
            /// </summary>
            CC_SUCCESS,
            CC_NETWORK_UNAVAILABLE,
            CC_CONNECTION_FAILED,
            CC_INVALID_CERTIFICATE,
            CC_SHAREPOINT_INVALID_CREDENTIALS,
            CC_SHAREPOINT_CONNECTION_ERROR,
            CC_PROXY_CONNECTION_ERROR,
            CC_PROXY_AUTHENTICATION_ERROR,
            CC_UNKNOWN,
            CC_CONNECTION_FAILED_TO_RECOVER
        }
    }
}
