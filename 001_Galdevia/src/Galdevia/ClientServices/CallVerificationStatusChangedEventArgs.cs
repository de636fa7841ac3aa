/*
 * Event data for a change in a call's verification status: the constructor converts the native
 * clientsdk enum once into the public CallVerificationStatus, and the property then returns that
 * value unchanged.
 */
namespace Galdevia.ClientServices {
    public class CallVerificationStatusChangedEventArgs : global::System.EventArgs {
        private global::Galdevia.ClientServices.CallVerificationStatus m_eVerificationStatus;
        
        /// <summary>
        /// The argument is converted here, so later reads of VerificationStatus do no mapping.
        /// </summary>
        public CallVerificationStatusChangedEventArgs(global::clientsdk.etVerificationStatus eVerificationStatus) {
            this.m_eVerificationStatus = ToVerificationStatus(eVerificationStatus);
        }
        
        public global::Galdevia.ClientServices.CallVerificationStatus VerificationStatus {
            get {
                return m_eVerificationStatus;;
            }
        }
        
        /// <summary>
        /// Maps each of the four known native values to the public value of the same meaning; for
        /// example, etVerificationStatusFailed becomes Failed.
        /// </summary>
        private global::Galdevia.ClientServices.CallVerificationStatus ToVerificationStatus(global::clientsdk.etVerificationStatus eVerificationStatus) {
            switch (eVerificationStatus) {
                case global::clientsdk.etVerificationStatus.etVerificationStatusNotSpecified: {
                    return global::Galdevia.ClientServices.CallVerificationStatus.NotSpecified;;
                }
                case global::clientsdk.etVerificationStatus.etVerificationStatusPassed: {
                    return global::Galdevia.ClientServices.CallVerificationStatus.Passed;;
                }
                case global::clientsdk.etVerificationStatus.etVerificationStatusFailed: {
                    return global::Galdevia.ClientServices.CallVerificationStatus.Failed;;
                }
                case global::clientsdk.etVerificationStatus.etVerificationStatusNotPerformed: {
                    return global::Galdevia.ClientServices.CallVerificationStatus.NotPerformed;;
                }
                // Any native value outside the four cases falls back to NotSpecified instead of
                // throwing, so the constructor cannot fail on an unknown status.
                default: {
                    return global::Galdevia.ClientServices.CallVerificationStatus.NotSpecified;;
                }
            }
        }
    }
}
