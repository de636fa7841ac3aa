/*
 * Holds the credential provider and the array of preferred authentication methods for a data
 * transfer service; both start null and are stored as given. The array is kept by reference, so
 * later changes the caller makes to it show through the getter.
 */
namespace Galdevia.ClientServices
{
    public class DataTransferServiceConfiguration
    {
        // Fields
        private ICredentialProvider m_CredentialProvider;
        private AuthenticationMethod[] m_AuthenticationMethodPreferences;

        // Methods
        public DataTransferServiceConfiguration()
        {
        }

        // Properties
        public ICredentialProvider CredentialProvider {
            get {
                return this.m_CredentialProvider;
            }
            set {
                this.m_CredentialProvider = value;
            }
        }

        public AuthenticationMethod[] AuthenticationMethodPreferences {
            get {
                return this.m_AuthenticationMethodPreferences;
            }
            set {
                this.m_AuthenticationMethodPreferences = value;
            }
        }
    }
}
