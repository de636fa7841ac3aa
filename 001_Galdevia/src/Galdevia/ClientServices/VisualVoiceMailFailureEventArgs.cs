using System;
using System.Linq;

using std;
using clientsdk;

namespace Galdevia.ClientServices
{
    ///<summary>
    /// Error code representing the details of VisualVoiceMail operation's result.
    ///</summary>
    public enum VisualVoiceMailError
    {
        /// <summary>
        /// These three members have no summary; they map one-to-one from the native UNKNOWN,
        /// UNSUPPORTED and CANCEL values in ConvertVisualVoiceMailError.
        /// </summary>
        Unknown,
        UnSupported,
        Cancelled,

        /// <summary>
        ///  Invalid configuration has prevented operation from performing.
        /// </summary>
        ConfigurationError,

        /// <summary>
        ///  Given VisualVoiceMailMessage Instance is in Invalid state to perform the given operation.
        /// </summary>
        InvalidState,

        /// <summary>
        /// The provider has detected a programming / logic error in client's application code.
        /// Please contact galdevia support immediately
        /// </summary>
        InternalError,

        /// <summary>
        /// Communication with VoiceMail Server failed due to timeout.
        /// </summary>
        Timeout,
        /// <summary>
        /// Authentication to VisualVoiceMail on provider side has failed due to exceeding the retry limit.
        /// </summary>
        RetryLimitExceeded,

        /// <summary>
        /// The provider has detected the invalid response from VoiceMail Server.
        /// </summary>
        InvalidResponse,
        /// <summary>
        /// The provider has detected the invalid login credentials.
        /// </summary>
        AuthenticationError,

        /// <summary>
        /// The provider has detected the server certificate issue while attempting a secure connection to VoiceMail Server.
        /// </summary>
        CertificateError,

        /// <summary>
        /// The provider has detected while processing a VisualVoiceMail request that the TLS authentication expects client to
        /// authenticate, but the client id cert is required to further authenticate the user, and the client cert does not exist.
        /// </summary>
        ClientCertificateMissing,

        /// <summary>
        /// The provider has detected a security error, e.g. the public key of the client's certificate could not be
        /// validated as required by the server.
        /// </summary>
        ClientCertificateBad,

        /// <summary>
        /// The provider has detected while processing a VisualVoiceMail request that the TLS authentication
        /// expects client to authenticate, but the client certificate type is not supported.
        /// </summary>
        ClientCertificateUnsupported,

        /// <summary>
        /// The provider has detected while processing a VisualVoiceMail request that the TLS authentication expects
        /// client to authenticate, but the client cert does not exist, because it has been revoked.
        /// </summary>
        ClientCertificateRevoked,

        /// <summary>
        /// The provider has detected while processing a VisualVoiceMail request that the TLS authentication expects
        /// client to authenticate, but the client certificate has expired or is not yet valid.
        /// </summary>
        ClientCertificateExpired,

        /// <summary>
        /// The provider has detected while processing a VisualVoiceMail request that the TLS authentication expects
        /// client to authenticate, but the TLS Client CA of the given certificate is unknown.
        /// </summary>
        ClientCertificateCAUnknown,
        /// <summary>
        /// Server has detected the invalid identity cert from the client. 
        /// </summary>
        InvalidIdentityCertificate,

        /// <summary>
        /// A general error occurred while negotiating TLS connection with server.
        /// </summary>
        SecureConnectionError,
        /// <summary>
        /// The connection attempt to server has failed. 
        /// </summary>
        ConnectionError,
        /// <summary>
        /// Server has sent an error response. Please ask for error details.
        /// </summary>
        ServerError,

        /// <summary>
        /// The provider has detected the given path for download is inaccessible or a directory.
        /// </summary>
        WrongDownloadPath,

        /// <summary>
        /// The provider has detected that it cannot open/create a destination for the download operation.
        /// This could be due to incorrect file name or lack of file permission to create a new file.
        /// </summary>
        FailedToOpenDestinationFile,

        /// <summary>
        /// A general error occurred while establishing a connection through configured proxy.
        /// </summary>
        ProxyConnectionError,

        /// <summary>
        /// Authentication to proxy failed.
        /// </summary>
        ProxyAuthenticationError
    }
    /// <summary>
    /// This class details a VisualVoiceMail failure.
    /// </summary>
    public class VisualVoiceMailFailureEventArgs : EventArgs
    {
        /// <summary>
        /// The fields are set only by the internal constructor from a native error struct, and no
        /// setters exist.
        /// </summary>
        private VisualVoiceMailError m_Error;
        private int m_unProtocolErrorCode = 0;
        private String m_sProviderErrorMsg = null;
        private String m_sProviderDisplayMsg = null;


        /// <summary>
        /// Every value of this managed enum must have a matching case here; a native value with no
        /// case reaches the default branch.
        /// </summary>
        internal static unsafe VisualVoiceMailError ConvertVisualVoiceMailError(clientsdk.VisualVoiceMailError* error)
        {
            // This starting value is returned only after a case sets it, because the default
            // branch aborts.
            VisualVoiceMailError ret = VisualVoiceMailError.Unknown;
            switch (*error)
            {
                case clientsdk.VisualVoiceMailError.UNKNOWN:
                    ret = VisualVoiceMailError.Unknown;
                    break;
                case clientsdk.VisualVoiceMailError.UNSUPPORTED:
                    ret = VisualVoiceMailError.UnSupported;
                    break;
                case clientsdk.VisualVoiceMailError.CANCEL:
                    ret = VisualVoiceMailError.Cancelled;
                    break;
                case clientsdk.VisualVoiceMailError.CONFIGURATION_ERROR:
                    ret = VisualVoiceMailError.ConfigurationError;
                    break;
                case clientsdk.VisualVoiceMailError.INVALID_STATE:
                    ret = VisualVoiceMailError.InvalidState;
                    break;
                case clientsdk.VisualVoiceMailError.INTERNAL_ERROR:
                    ret = VisualVoiceMailError.InternalError;
                    break;
                case clientsdk.VisualVoiceMailError.TIMEOUT:
                    ret = VisualVoiceMailError.Timeout;
                    break;
                case clientsdk.VisualVoiceMailError.RETRY_LIMITEXCEEDED:
                    ret = VisualVoiceMailError.RetryLimitExceeded;
                    break;
                case clientsdk.VisualVoiceMailError.INVALID_RESPONSE:
                    ret = VisualVoiceMailError.InvalidResponse;
                    break;
                case clientsdk.VisualVoiceMailError.AUTHENTICATION_ERROR:
                    ret = VisualVoiceMailError.AuthenticationError;
                    break;
                case clientsdk.VisualVoiceMailError.CERTIFICATE_ERROR:
                    ret = VisualVoiceMailError.CertificateError;
                    break;
                case clientsdk.VisualVoiceMailError.CLIENT_CERTIFICATE_MISSING:
                    ret = VisualVoiceMailError.ClientCertificateMissing;
                    break;
                case clientsdk.VisualVoiceMailError.CLIENT_CERTIFICATE_BAD:
                    ret = VisualVoiceMailError.ClientCertificateBad;
                    break;
                case clientsdk.VisualVoiceMailError.CLIENT_CERTIFICATE_UNSUPPORTED:
                    ret = VisualVoiceMailError.ClientCertificateUnsupported;
                    break;
                case clientsdk.VisualVoiceMailError.CLIENT_CERTIFICATE_REVOKED:
                    ret = VisualVoiceMailError.ClientCertificateRevoked;
                    break;
                case clientsdk.VisualVoiceMailError.CLIENT_CERTIFICATE_EXPIRED:
                    ret = VisualVoiceMailError.ClientCertificateExpired;
                    break;
                case clientsdk.VisualVoiceMailError.CLIENT_CERTIFICATE_CA_UNKNOWN:
                    ret = VisualVoiceMailError.ClientCertificateCAUnknown;
                    break;
                case clientsdk.VisualVoiceMailError.INVALID_IDENTITY_CERTIFICATE:
                    ret = VisualVoiceMailError.InvalidIdentityCertificate;
                    break;
                case clientsdk.VisualVoiceMailError.SECURE_CONNECTION_ERROR:
                    ret = VisualVoiceMailError.SecureConnectionError;
                    break;
                case clientsdk.VisualVoiceMailError.CONNECTION_ERROR:
                    ret = VisualVoiceMailError.ConnectionError;
                    break;
                case clientsdk.VisualVoiceMailError.SERVER_ERROR:
                    ret = VisualVoiceMailError.ServerError;
                    break;
                case clientsdk.VisualVoiceMailError.WRONG_DOWNLOAD_PATH:
                    ret = VisualVoiceMailError.WrongDownloadPath;
                    break;
                case clientsdk.VisualVoiceMailError.FAILED_TO_OPEN_DESTINATION_FILE:
                    ret = VisualVoiceMailError.FailedToOpenDestinationFile;
                    break;
                case clientsdk.VisualVoiceMailError.PROXY_CONNECTION_ERROR:
                    ret = VisualVoiceMailError.ProxyConnectionError;
                    break;
                case clientsdk.VisualVoiceMailError.PROXY_AUTHENTICATION_ERROR:
                    ret = VisualVoiceMailError.ProxyAuthenticationError;
                    break;
                // A native error value with no mapping ends the process rather than being reported
                // as Unknown, so a new native error value needs a case added here.
                default:
                    Module1.abort();
                    break;

            }
            return ret;
        }


        /// <summary>
        /// The error pointer must point to a complete native error struct, because the fields below
        /// are read at fixed byte offsets from it.
        /// </summary>
        internal unsafe VisualVoiceMailFailureEventArgs(clientsdk.VisualVoiceMailError* error)
        {
            m_Error = VisualVoiceMailFailureEventArgs.ConvertVisualVoiceMailError(error);
            // The protocol error code is the int at byte offset 4, right after the 4-byte error
            // enum.
            m_unProtocolErrorCode = *((int*)(((byte*)error) + 4));
            // The provider error text is a native string object starting at byte offset 32, copied
            // into a managed string.
            m_sProviderErrorMsg = Module1.STLStringToString(((std.StlString*)(((byte*)error) + 32)));
            // The display text is a second native string at offset 56, 24 bytes after the first,
            // which matches the size of one native string object.
            m_sProviderDisplayMsg = Module1.STLStringToString(((std.StlString*)(((byte*)error) + 56)));
        }
        /// <summary>
        /// Error detailing reason of failure 
        /// </summary>
        public VisualVoiceMailError Error { get { return m_Error; } }

        /// <summary>
        /// Proper representation would be:
        /// PROTOCOL ERROR CODE-STRING
        /// </summary>
        public int ProtocolErrorCode { get { return m_unProtocolErrorCode; } }

        /// <summary>
        /// Proper representation would be:
        ///[PROPERTY NAME]=[PROPERTY VALUE] {"."|"|"|"'"|"#"}
        ///where [PROPERTY NAME] are one of the following;
        ///  "IP" - Network address of VoiceMail Server 
        ///  "RELEASE_GUARD" - Trailing characters of a release
        ///  "RELEASE_VER" - Release version
        ///  "OPEN_DELIMITER" - Proprietary Delimiter used to separate fields within a commnand argument
        ///  "CLOSE_DELIMITER" - Proprietary Delimiter used to separate fields within a commnand argument
        ///  "COPYRIGHT" - Copyright message
        ///  "ERROR" - "OK" | "INV_CHAR_IN_STRING" | "EXCEED_MAXARGS" | "EXCEED_MAXLENGTH" | "ARG_MISSING" | "INV_SYNTAX"
        ///Further VoiceMailServer credentials are disclosed if the errors are related to authentication;
        ///  "USER_ID" - Galdevia User ID / Extension number
        ///  "PASSWORD" -Corresponding password
        ///  "ACCESS" - "TRY_LIMIT_EXCEEDED" | "CREDENTIAL_INVALID"
        ///</summary>
        public String ProviderErrorReason { get { return m_sProviderErrorMsg; } }

        /// <summary>
        /// Proper representation would be
        ///UA=4.7
        ///DEVICE_NAME=MM-A
        ///DEVICE_TYPE=BROCADE
        ///EXTENSION=5001
        ///MAC=ABCDEF123456789
        ///NOTIF=STATUS
        ///PACM=V2.2R6 CM25.0
        ///PREV=FRIENDLY_NAME_REQ
        ///RECT=0123456789
        ///REMT=GALDEVIA
        ///RTIMEOUT=30000
        ///SMODE=NORMAL
        ///TIMEOUT=60
        ///TIMEZONE=GMT+05:30
        ///TRANSLATIONS=ANALOG
        ///USESC=Yco
        ///USERID=6001@10.253.201.142:4721
        ///LN="1zxcj"
        ///FN="fg"
        ///UTYPE=MAIN
        ///ALIAS=ZZ
        ///SWNAME=CENTREXIP-4.0(332.2)SP5_T5
        ///SWVERSION=4.0(332.2)
        ///SERVICESET=1
        ///MACHINEID=IP-10.50.30.33
        ///ENTERPRISENUMBER=public
        ///COUNTRY=868
        ///LANGUAGE=4
        ///LEVEL=7
        ///PASSWORD=secret
        ///:
        ///REASON=PASSWORD_OLD
        ///USEAP=0
        ///:
        ///REASON=TRY_LIMIT_EXCEEDED
        ///MCNT=0
        ///#
        /// </summary>
        public String ProviderErrorDisplayMessage { get { return m_sProviderDisplayMsg; } }

        /// <summary>
        /// Converts the value of the VisuayVoiceMailError to its equivalent string representation.
        /// </summary>
        /// <returns>A string that represents the contents of the VisuayVoiceMailError.</returns>
        public override String ToString()
        {
            String sErrorMsg;
            String sDisplayMsg;

            // Blank or null provider texts are left out entirely, so the output shows no empty
            // labels.
            if (String.IsNullOrWhiteSpace(m_sProviderDisplayMsg))
                sDisplayMsg = "";
            else
                sDisplayMsg = " Display Message: " + m_sProviderDisplayMsg;
            if (String.IsNullOrWhiteSpace(m_sProviderErrorMsg))
                sErrorMsg = "";
            else
                sErrorMsg = " Error Message: " + m_sProviderErrorMsg + "\n";

            // Example output: "Error: Timeout ProtocolErrorCode: 0\n" when both provider texts are
            // blank.
            return "Error: " + m_Error.ToString() + " ProtocolErrorCode: " + m_unProtocolErrorCode + "\n" + sErrorMsg + sDisplayMsg;
        }
    }
}
