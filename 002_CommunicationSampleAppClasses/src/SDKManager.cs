using Galdevia.ClientServices;
using Galdevia.ClientServices.Media;
using System;
using System.Windows.Threading;

namespace CommunicationSampleApp.Classes
{
    /// <summary>
    /// Owns the SDK objects of the application: the Client, the logged-in User and the video
    /// interface. Login creates the User from Configuration's SIP settings and hands its call,
    /// call log and call feature services to the managers, whose events it registers.
    /// </summary>
    static class SDKManager
    {
        private static Client ClientInstance;
        private static User UserInstance;

        /// <summary>The media engine's video interface (local sinks and remote sources of the video channels).</summary>
        public static VideoInterface VideoInterfaceInstance { get; private set; }

        /// <summary>
        /// The application's version. Read by Configuration's static initializer, so it must not
        /// read Configuration.
        /// </summary>
        public static string GetApplicationVersion()
        {
            return typeof(SDKManager).Assembly.GetName().Version.ToString();
        }

        /// <summary>The logged-in user, or null.</summary>
        public static User GetUser()
        {
            return UserInstance;
        }

        /// <summary>
        /// Creates the Client (its callbacks come through the calling thread's Dispatcher) and the
        /// User from Configuration's SIP settings; when the user is created, the managers get its
        /// services and their events are registered, and the user is started, which registers it
        /// with the SIP server. completion gets null once registered, else what failed.
        /// </summary>
        public static void Login(Action<string> completion)
        {
            if (ClientInstance == null)
            {
                ClientInstance = new Client(new ClientConfiguration(Configuration.DataDirectory), Dispatcher.CurrentDispatcher);
            }

            UserConfiguration userConfiguration = new UserConfiguration();
            SipUserConfiguration sipUserConfiguration = userConfiguration.SipUserConfiguration;
            sipUserConfiguration.Enabled = true;
            sipUserConfiguration.UserId = Configuration.SipUserName;
            sipUserConfiguration.Domain = Configuration.SipDomain;
            sipUserConfiguration.CredentialProvider = new SipCredentialProvider(Configuration.SipUserName, Configuration.SipPassword);
            SignalingServer server = new SignalingServer(Configuration.IsSecure ? TransportType.Tls : TransportType.Tcp, Configuration.SipServerAddress, Configuration.SipPort, FailbackPolicy.Automatic);
            sipUserConfiguration.ConnectionPolicy = new ConnectionPolicy(server);

            ClientInstance.CreateUser(userConfiguration, (user, error) =>
            {
                if (user == null)
                {
                    if (completion != null)
                    {
                        completion(error.Message);
                    }
                    return;
                }
                UserInstance = user;
                VideoInterfaceInstance = new VideoInterface();
                RegisterManagers(user);
                user.AllRegistrationsSuccessful += (sender, e) =>
                {
                    Configuration.Isloginsuccess = true;
                    if (completion != null)
                    {
                        completion(null);
                    }
                };
                user.RegistrationFailed += (sender, e) =>
                {
                    if (completion != null)
                    {
                        completion("Registration failed: " + e.Error);
                    }
                };
                user.Start();
            });
        }

        /// <summary>Unregisters the managers' events and removes the user from the client.</summary>
        public static void Logout()
        {
            User user = UserInstance;
            if (user == null)
            {
                return;
            }
            CallManager.GetInstance().RemoveCallServiceEvents();
            CallLogManager.GetInstance().RemoveCallLogServiceEvents(user.CallLogService);
            CallFeatureManager.GetInstance().UnregisterFromCallFeatureServiceEvents();
            CallManager.CallServiceInstance = null;
            CallLogManager.CallLogServiceInstance = null;
            CallFeatureManager.CallFeatureServiceInstance = null;
            user.Stop();
            ClientInstance.RemoveUser(user, true);
            ClientInstance = null;
            UserInstance = null;
            Configuration.Isloginsuccess = false;
        }

        private static void RegisterManagers(User user)
        {
            CallManager.CallServiceInstance = user.CallService;
            CallManager.GetInstance().AddCallServiceEvents();

            CallLogManager.CallLogServiceInstance = user.CallLogService;
            CallLogManager.GetInstance().AddCallLogServiceEvents(user.CallLogService);

            CallFeatureManager.CallFeatureServiceInstance = user.CallFeatureService;
            CallFeatureManager.GetInstance().RegisterForCallFeatureServiceEvents();
        }

        /// <summary>Answers the SIP server's challenges with the configured user name and password.</summary>
        internal sealed class SipCredentialProvider : ICredentialProvider
        {
            private readonly string m_UserName;
            private readonly string m_Password;

            public SipCredentialProvider(string userName, string password)
            {
                m_UserName = userName;
                m_Password = password;
            }

            public void OnAuthenticationChallenge(Challenge challenge, CredentialCallback credentialCallback)
            {
                credentialCallback(UserCredential.CreateUserCredential(m_UserName, m_Password));
            }

            public void OnCredentialAccepted(Challenge challenge)
            {
                Console.WriteLine("Credentials accepted for " + m_UserName);
            }

            public void OnAuthenticationChallengeCancelled(Challenge challenge)
            {
                NotificationHelper.ShowNotification("Authentication cancelled for " + m_UserName);
            }

            public bool SupportsPreEmptiveChallenge()
            {
                return true;
            }
        }
    }
}
