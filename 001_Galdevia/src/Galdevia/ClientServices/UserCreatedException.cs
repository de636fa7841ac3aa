/*
 * Reports why creating a user failed by turning a native SDK failure code into the public
 * UserCreatedFailureReason enum. The native-pointer and raw-code constructors both pass their code
 * through FailureReasonForInternalFailureReason. That method maps each known native reason to the
 * public reason of the same name. The parameterless constructor leaves Reason at the enum's
 * default value. Reason has no setter and is fixed at construction.
 */
using System;
using System.Runtime.InteropServices.Expando;
using clientsdk;

namespace Galdevia.ClientServices
{
    public class UserCreatedException : Exception
    {
        // Fields
        private UserCreatedFailureReason m_Reason;

        // Methods
        internal unsafe UserCreatedException(CUserFailure* failure)
        {
            // Reads the failure reason from the start of the native failure structure, so failure
            // must point to a valid structure and must not be null.
            clientsdk.CUserFailure.etFailureReason err = *(clientsdk.CUserFailure.etFailureReason*)failure;
            this.m_Reason = this.FailureReasonForInternalFailureReason(err);
        }

        /// <summary>
        /// From the error code of a failed creation (the first word of the native failure).
        /// </summary>
        internal UserCreatedException(uint error)
        {
            // The raw code is cast without any check, so a value that is not a known reason ends
            // up in the default branch of the switch.
            this.m_Reason = this.FailureReasonForInternalFailureReason((clientsdk.CUserFailure.etFailureReason)error);
        }

        public UserCreatedException()
        {
        }

        /// <summary>
        /// A one-to-one switch: for example, eSipInvalidDomain becomes SipInvalidDomain and
        /// eCipherSuitesListEmpty becomes CipherSuitesListEmpty. A native reason that has no case
        /// here goes to the default branch.
        /// </summary>
        internal UserCreatedFailureReason FailureReasonForInternalFailureReason(clientsdk.CUserFailure.etFailureReason eReason)
        {
            switch (eReason)
            {
                case clientsdk.CUserFailure.etFailureReason.eClientShutDown:
                    return UserCreatedFailureReason.ClientShutDown;
                case clientsdk.CUserFailure.etFailureReason.eSipUserIdAlreadyExists:
                    return UserCreatedFailureReason.SipUserIdAlreadyExists;
                case clientsdk.CUserFailure.etFailureReason.eSipInvalidUserId:
                    return UserCreatedFailureReason.SipInvalidUserId;
                case clientsdk.CUserFailure.etFailureReason.eSipInvalidAddressOfRecord:
                    return UserCreatedFailureReason.SipInvalidAddressOfRecord;
                case clientsdk.CUserFailure.etFailureReason.eSipInvalidDomain:
                    return UserCreatedFailureReason.SipInvalidDomain;
                case clientsdk.CUserFailure.etFailureReason.eSipServerListEmpty:
                    return UserCreatedFailureReason.SipServerListEmpty;
                case clientsdk.CUserFailure.etFailureReason.eSipInvalidServer:
                    return UserCreatedFailureReason.SipInvalidServer;
                case clientsdk.CUserFailure.etFailureReason.eSipInvalidCredentialProvider:
                    return UserCreatedFailureReason.SipInvalidCredentialProvider;
                case clientsdk.CUserFailure.etFailureReason.eInvalidDataDirectory:
                    return UserCreatedFailureReason.InvalidDataDirectory;
                case clientsdk.CUserFailure.etFailureReason.eHTTPUserIdAlreadyExists:
                    return UserCreatedFailureReason.HTTPUserIdAlreadyExists;
                case clientsdk.CUserFailure.etFailureReason.eHTTPInvalidUserId:
                    return UserCreatedFailureReason.HTTPInvalidUserId;
                case clientsdk.CUserFailure.etFailureReason.eHTTPInvalidCredentialProvider:
                    return UserCreatedFailureReason.HTTPInvalidCredentialProvider;
                case clientsdk.CUserFailure.etFailureReason.eUnsupportedConnectionPolicy:
                    return UserCreatedFailureReason.UnsupportedConnectionPolicy;
                case clientsdk.CUserFailure.etFailureReason.eInvalidSessionRefreshInterval:
                    return UserCreatedFailureReason.InvalidSessionRefreshInterval;
                case clientsdk.CUserFailure.etFailureReason.eCipherSuitesListEmpty:
                    return UserCreatedFailureReason.CipherSuitesListEmpty;
                default:
                    // Any unmapped reason calls Module1.abort(); the return below runs only if
                    // that call comes back, and then reports ClientShutDown.
                    Module1.abort();
                    return UserCreatedFailureReason.ClientShutDown;
            }
        }

        // Properties
        public UserCreatedFailureReason Reason
        {
            get
            {
                return this.m_Reason;
            }
        }
    }
}
