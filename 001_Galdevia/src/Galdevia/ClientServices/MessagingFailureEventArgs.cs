/*
 * Carries the details of a messaging failure to managed event handlers. The constructor reads a
 * native error record once: it maps its code through ConvertMessagingError and turns the protocol
 * code and two provider strings into managed fields. The read-only properties then return those
 * fields, and ToString joins them into one readable text, leaving out either provider message when
 * it is null, empty or whitespace. No member writes the fields after construction, so an instance
 * does not change once built.
 */
namespace Galdevia.ClientServices
{
    using System;
    using clientsdk;

    /// <summary>
    /// This class contains member data and functions to convert the unmanaged types to their corresponding
    /// managed ones when the Messaging Subscription Failure event is raised.
    /// </summary>
    public class MessagingFailureEventArgs : EventArgs
    {
        #region Member variables for All Exposed properties

        /// <summary>
        /// Set only by ConvertMessagingError in the constructor, so it holds one of the mapped
        /// managed values or the Unknown fallback.
        /// </summary>
        private MessagingError                  m_Error;                     // The Error Code
        /// <summary>
        /// Taken unchanged from the native protocolErrorCode, with no range check or translation.
        /// </summary>
        private int                             m_unProtocolErrorCode;       // The protocol error code
        /// <summary>
        /// Produced by Module1.STLStringToString from the native record; ToString treats a null,
        /// empty or whitespace value as absent.
        /// </summary>
        private string                          m_sProviderErrorMsg;         // The provider error message
        /// <summary>
        /// Filled the same way as the error message, from the native sProviderDisplayMsg member.
        /// </summary>
        private string                          m_sProviderDisplayMsg;       // The provider display message
        #endregion


        #region Properties

        /// <summary>
        /// Property to access the Messaging Error value
        /// </summary>
        public MessagingError Error
        {
            get { return m_Error; }
        }

        /// <summary>
        /// Property to access the Protocol Error Code
        /// </summary>
        public int ProtocolErrorCode
        {
            get { return m_unProtocolErrorCode; }
        }

        /// <summary>
        /// Property to access the Provider Error Message
        /// </summary>
        public string ProviderErrorReason
        {
            get { return m_sProviderErrorMsg; }
        }

        /// <summary>
        /// Property to access the Provider Display Message
        /// </summary>
        public string ProviderErrorDisplayMessage
        {
            get { return m_sProviderDisplayMsg; }
        }

        /// <summary>
        /// Create string containing the string representation of all the member variables and enums.
        /// </summary>
        /// <returns>A string containing the property data in a user friendly readable format.</returns>
        public override string ToString()
        {
			// Both parts stay empty when their message is absent, so the final concatenation adds
			// nothing for them.
			string strDisplayMessage, strProviderErrorMessage;	// contain the provider display and error message parts

			// A whitespace-only display message counts as absent; the leading space separates the
			// label from whatever text comes before it.
			if( string.IsNullOrWhiteSpace( m_sProviderDisplayMsg ) )
				strDisplayMessage = string.Empty;
			else
				strDisplayMessage = ( " Display Message: " + m_sProviderDisplayMsg );

			// The error part ends with a newline, so a display part that follows starts on its own
			// line.
			if( string.IsNullOrWhiteSpace( m_sProviderErrorMsg ) )
				strProviderErrorMessage = string.Empty;
			else
				strProviderErrorMessage = " Error Message: " + m_sProviderErrorMsg + "\n";

            // Worked example: Error Timeout, protocol code 7, error message "x" and a blank
            // display message give "Error: Timeout ProtocolErrorCode: 7\n Error Message: x\n",
            // with nothing after the last newline.
            string strMessage = "Error: "  + m_Error.ToString() + 
                " ProtocolErrorCode: "     + m_unProtocolErrorCode + "\n" +
                strProviderErrorMessage +  strDisplayMessage;

            // Keeps this instance reachable until the message has been built.
            GC.KeepAlive(this);
            return strMessage;
        }

        #endregion


        /// <summary>
        /// Constructor converts the unmanaged error structure to the corresponding managed values
        /// </summary>
        /// <param name="error">pointer to the error</param>
		unsafe internal MessagingFailureEventArgs(clientsdk.MessagingError* error)
		{
			// The code is converted first; for a native code with no mapping, the conversion calls
			// Module1.abort.
			m_Error                  = ConvertMessagingError(error);
            // The native record must be valid for the whole constructor, since every field is read
            // from it here.
            m_unProtocolErrorCode    = error->protocolErrorCode;	
            // The addresses of the native string members are passed to Module1.STLStringToString,
            // which returns the managed strings kept by the properties.
            m_sProviderErrorMsg      = Module1.STLStringToString(&error->sProviderErrorMsg);
            m_sProviderDisplayMsg    = Module1.STLStringToString(&error->sProviderDisplayMsg);	
		}

		#region Convert Enums

        /// <summary>
        /// Converts the unmanaged MessagingError to the corresponding managed MessagingError enum
        /// </summary>
        /// <param name="nativeError">The unmanaged MessagingError</param>
        /// <returns>The corresponding managed MessagingError</returns>
        unsafe internal static MessagingError ConvertMessagingError(clientsdk.MessagingError* nativeError)
		{
			// Maps each listed native code to one managed value. Most names only drop the
			// MessagingError suffix, but a few are renamed, as the cases below show.
			switch( nativeError->error )
			{
				// The native unknown code maps to the same Unknown value that the fallback at the
				// end returns.
				case MessagingErrorCode.UnknownMessagingError:									return MessagingError.Unknown;
				// The native UnsupportedAction maps to the differently spelled UnSupported.
				case MessagingErrorCode.UnsupportedAction:										return MessagingError.UnSupported;
				case MessagingErrorCode.CancelledMessagingError:								return MessagingError.Cancelled;
				case MessagingErrorCode.InvalidStateMessagingError:								return MessagingError.InvalidState;
				case MessagingErrorCode.InternalErrorMessagingError:							return MessagingError.InternalError;
				case MessagingErrorCode.TimeoutMessagingError:									return MessagingError.Timeout;
				case MessagingErrorCode.RetryLimitExceededMessagingError:						return MessagingError.RetryLimitExceeded;
				case MessagingErrorCode.InvalidResponseRecvMessagingError:						return MessagingError.InvalidResponse;
				case MessagingErrorCode.AuthenticationFailedMessagingError:						return MessagingError.AuthenticationError;
				case MessagingErrorCode.CertificateFailureMessagingError:						return MessagingError.CertificateError;
				case MessagingErrorCode.ClientCertificateMissingMessagingError:					return MessagingError.ClientCertificateMissing;
				case MessagingErrorCode.ClientCertificateBadMessagingError:						return MessagingError.ClientCertificateBad;
				case MessagingErrorCode.ClientCertificateUnsupportedMessagingError:				return MessagingError.ClientCertificateUnsupported;
				case MessagingErrorCode.ClientCertificateRevokedMessagingError:					return MessagingError.ClientCertificateRevoked;
				case MessagingErrorCode.ClientCertificateExpiredMessagingError:					return MessagingError.ClientCertificateExpired;
				case MessagingErrorCode.ClientCertificateCAUnknownMessagingError:				return MessagingError.ClientCertificateCAUnknown;
				case MessagingErrorCode.InvalidIdentityCertificateMessagingError:				return MessagingError.InvalidIdentityCertificate;
				case MessagingErrorCode.SecureConnectionFailedMessagingError:					return MessagingError.SecureConnectionError;
				case MessagingErrorCode.ConnectionFailedMessagingError:							return MessagingError.ConnectionError;
				case MessagingErrorCode.ServerErrorMessagingError:								return MessagingError.ServerError;
				case MessagingErrorCode.NoParticipantsMessagingError:							return MessagingError.NoParticipants;
				case MessagingErrorCode.AttachmentNotFoundMessagingError:						return MessagingError.AttachmentNotFound;
				case MessagingErrorCode.ParticipantAddressInvalidMessagingError:				return MessagingError.ParticipantAddressInvalid;
				case MessagingErrorCode.MessageNotFoundMessagingError:							return MessagingError.MessageNotFound;
				case MessagingErrorCode.MessageBodyLengthExceedsMaxLengthMessagingError:		return MessagingError.BodyLengthExceeded;
				case MessagingErrorCode.SubjectLengthExceedsMaxLengthMessagingError:			return MessagingError.SubjectLengthExceeded;
				case MessagingErrorCode.AttachmentSizeExceedsMaxSizeMessagingError:				return MessagingError.AttachmentSizeExceeded;
				// The attachment meta-size limit is reported to managed code as a thumbnail size
				// error.
				case MessagingErrorCode.AttachmentMetaSizeExceedsMaxSizeMessagingError:			return MessagingError.ThumbnailSizeExceeded;
				case MessagingErrorCode.FailedToOpenDestinationFileMessagingError:				return MessagingError.FailedToOpenDestinationFile;
				case MessagingErrorCode.FailedToOpenFileToAttachMessagingError:					return MessagingError.FailedToOpenFileToAttach;
				case MessagingErrorCode.WrongAttachmentPathMessagingError:						return MessagingError.WrongAttachmentPath;
				// An unsupported media type for a thumbnail keeps its full name as the managed
				// value.
				case MessagingErrorCode.UnsupportedMediaTypeForAttachmentThumbnailMessagingError:return MessagingError.UnsupportedMediaTypeForAttachmentThumbnail;
				case MessagingErrorCode.MaxNumberOfAttachmentsLimitExceededMessagingError:		return MessagingError.MaxNumberOfAttachmentsLimitExceeded;
				case MessagingErrorCode.EmptyMessageMessagingError:								return MessagingError.EmptyMessage;
				case MessagingErrorCode.EmptyAttachmentMessagingError:							return MessagingError.EmptyAttachment;
				case MessagingErrorCode.ConversationAlreadyExistsMessagingError:				return MessagingError.ConversationAlreadyExists;	
				case MessagingErrorCode.ProxyConnectionFailedMessagingError:					return MessagingError.ProxyConnectionError;				
				case MessagingErrorCode.ProxyAuthenticationFailedMessagingError:				return MessagingError.ProxyAuthenticationError;	
				case MessagingErrorCode.ConversationNotFoundMessagingError:						return MessagingError.ConversationNotFound;
				// A conversation member mismatch is reported as ParticipantsMismatch.
				case MessagingErrorCode.MemberMismatchOfConversationMessagingError:				return MessagingError.ParticipantsMismatch;
				case MessagingErrorCode.ForcedLogoutMessagingError:								return MessagingError.ForcedLogout;
				case MessagingErrorCode.MessageHtmlBodyLengthExceedsMaxLengthMessagingError:    return MessagingError.HtmlBodyLengthExceeded;
				// Any native code not listed above reaches Module1.abort and then leaves the
				// switch, since it has no mapping.
				default: Module1.abort();													break;		
			}
			// Only the default branch reaches this line, because every listed case returns
			// directly; Unknown is the fallback.
			return MessagingError.Unknown;
		}
		#endregion Convert Enums
    }
}
