/*
 * Event data that carries an ExchangeServiceError, built either from a text message or from a
 * native failure code. The native code is translated case by case into the managed enum member of
 * the same name. Any code not listed falls back to UnknownReason, so the stored value is always
 * one of the listed members.
 */
using System;
using Galdevia.ClientSDK;

namespace Galdevia.ClientServices
{
    public class ExchangeServiceErrorEventArgs : EventArgs
    {
        public ExchangeServiceError Error
        {
            get { return m_Error; }
        }

        /// <summary>
        /// Set once in a constructor and never changed afterward.
        /// </summary>
        ExchangeServiceError m_Error;

        /// <summary>
        /// Always yields UnknownReason; the native mapping below is not used on this path.
        /// </summary>
        internal ExchangeServiceErrorEventArgs(String errorMessage)
        {
            m_Error = ExchangeServiceError.UnknownReason;
        }

        /// <summary>
        /// The pointer is dereferenced once, inside the mapping method, so the native failure must
        /// be readable during construction; later changes to it have no effect.
        /// </summary>
        unsafe internal ExchangeServiceErrorEventArgs(clientsdk.ExchangeServiceFailure* failure)
        {
            m_Error = ExchangeServiceErrorFromExchangeServiceFailure(failure);
        }

        /// <summary>
        /// Reads the enum value the pointer refers to and returns the matching managed error.
        /// </summary>
        unsafe internal ExchangeServiceError ExchangeServiceErrorFromExchangeServiceFailure(clientsdk.ExchangeServiceFailure* failure)
        {
            // Each case pairs a native reason with the managed member that has the same name minus
            // the eExchangeServiceFailureReason prefix; for example,
            // eExchangeServiceFailureReasonTimeOut becomes TimeOut.
            switch (*failure)
            {
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonUnknown:
                    return ExchangeServiceError.UnknownReason;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonUpdateInProgress:
                    return ExchangeServiceError.UpdateInProgress;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonSourceNotConnected:
                    return ExchangeServiceError.SourceNotConnected;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonAuthenticationFailure:
                    return ExchangeServiceError.AuthenticationFailure;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonSecureConnectionError:
                    return ExchangeServiceError.SecureConnectionError;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonTimeOut:
                    return ExchangeServiceError.TimeOut;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonInternalError:
                    return ExchangeServiceError.InternalError;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonDatabaseNotAccessible:
                    return ExchangeServiceError.DatabaseNotAccessible;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonDatabaseError:
                    return ExchangeServiceError.DatabaseError;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonConfigurationMismatch:
                    return ExchangeServiceError.ConfigurationMismatch;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonNotIMUser:
                    return ExchangeServiceError.NotIMUser;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonInvalidValue:
                    return ExchangeServiceError.InvalidValue;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonNoListAvailable:
                    return ExchangeServiceError.NoListAvailable;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonItemNotFound:
                    return ExchangeServiceError.ItemNotFound;
                // Retry is passed through as an error value like the others; nothing here retries.
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonRetry:
                    return ExchangeServiceError.Retry;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonHandleInvalid:
                    return ExchangeServiceError.HandleInvalid;
                case clientsdk.ExchangeServiceFailure.eExchangeServiceFailureReasonDigestMismatch:
                    return ExchangeServiceError.DigestMismatch;
                // Both the explicit unknown reason and this default branch give UnknownReason, so
                // callers cannot tell an unlisted native code from a reported unknown one.
                default:
                    return ExchangeServiceError.UnknownReason;
            }
        }
    }
}
