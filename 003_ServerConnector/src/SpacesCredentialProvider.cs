using Galdevia.ClientServices;

namespace  ServerConnector
{
    /// <summary>
    /// Implements CredentialProvider for the SIP sample client 
    /// </summary>
    public class SpacesCredentialProvider : Galdevia.ClientServices.ICredentialProvider
    {
        private string _accessToken;

        public SpacesCredentialProvider(string accessToken)
        {
            _accessToken = accessToken;
        }
        /// <summary>
        /// Answers every challenge with the stored access token as the credential. Cancel and
        /// accept need no action.
        /// </summary>
        void ICredentialProvider.OnAuthenticationChallenge(Galdevia.ClientServices.Challenge challenge, Galdevia.ClientServices.CredentialCallback credentialCallback)
        {
            //
            // Spaces UCID is the access token
            //
            Galdevia.ClientServices.UserCredential credentials
                = Galdevia.ClientServices.UserCredential.CreateUserCredential(_accessToken);

            credentialCallback(credentials);
        }
        void ICredentialProvider.OnAuthenticationChallengeCancelled(Galdevia.ClientServices.Challenge challenge)
        {
        }
        void ICredentialProvider.OnCredentialAccepted(Galdevia.ClientServices.Challenge challenge)
        {
        }
        /// <summary>
        /// The access token is given when a challenge asks for it, not before.
        /// </summary>
        bool ICredentialProvider.SupportsPreEmptiveChallenge()
        {
            return false;
        }
    }

}
