using System;

namespace Galdevia.ClientServices
{
    /// <summary>The ways a user can authenticate to a service, in order of preference.</summary>
    public enum AuthenticationMethod
    {
        AuthenticationMethodAuthorizationCode,
        AuthenticationMethodAccessToken
    }

    /// <summary>
    /// Hands the credential a credential provider produced for a challenge back to the SDK.
    /// </summary>
    public delegate void CredentialCallback(UserCredential credential);

    /// <summary>
    /// An authentication challenge passed to an ICredentialProvider: the realm and the server
    /// that ask for credentials.
    /// </summary>
    public class Challenge
    {
        private readonly string m_Realm;
        private readonly ServerInfo m_Server;

        internal Challenge(string realm, ServerInfo server)
        {
            m_Realm = realm;
            m_Server = server;
        }

        public string Realm
        {
            get { return m_Realm; }
        }

        public ServerInfo Server
        {
            get { return m_Server; }
        }
    }

    /// <summary>
    /// A credential given in answer to a challenge: a user name and password, or a token.
    /// </summary>
    public class UserCredential
    {
        private readonly string m_UserName;
        private readonly string m_Password;
        private readonly string m_Token;

        private UserCredential(string userName, string password, string token)
        {
            m_UserName = userName;
            m_Password = password;
            m_Token = token;
        }

        /// <summary>A credential carrying a token (for example an access token).</summary>
        public static UserCredential CreateUserCredential(string token)
        {
            return new UserCredential(null, null, token);
        }

        /// <summary>A credential carrying a user name and password.</summary>
        public static UserCredential CreateUserCredential(string userName, string password)
        {
            return new UserCredential(userName, password, null);
        }

        public string UserName
        {
            get { return m_UserName; }
        }

        public string Password
        {
            get { return m_Password; }
        }

        public string Token
        {
            get { return m_Token; }
        }
    }

    /// <summary>
    /// The credential an IEnrollmentCredentialProvider gives for certificate enrollment: a user
    /// name and password.
    /// </summary>
    public class EnrollmentCredential
    {
        private readonly string m_UserName;
        private readonly string m_Password;

        public EnrollmentCredential(string userName, string password)
        {
            m_UserName = userName;
            m_Password = password;
        }

        public string UserName
        {
            get { return m_UserName; }
        }

        public string Password
        {
            get { return m_Password; }
        }
    }
}
