/*
 * Wraps the Galdevia client SDK as a COM-visible adapter that a host uses to check contact
 * addresses and to send and receive instant messages. Initialize stores the token, self address
 * and addresses, builds the user configuration, then creates the client and asks for a user
 * asynchronously. Once the user exists, messaging service events drive everything else. When
 * messaging becomes available, the stored addresses are validated and listeners get
 * OnInitializationComplete, after which IsEmailAddressValid answers from the results.
 * Conversations reported by the service are mapped by the contact's address so SendMessage can
 * reuse them, and their incoming messages go to every registered listener.
 */
using Galdevia.ClientServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.IO;
using DesktopIntegration.Adapter;
using System.Windows;

namespace ServerConnector
{
    /// <summary>
    /// Validates email addresses and exchanges instant messages over Galdevia Spaces.
    /// </summary>
    [Guid("243FEF48-1F01-42D4-9CB0-8500A8A99AF8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISpacesAdapter))]
    public class CSDKSpacesAdapter : ISpacesAdapter
    {
        /// <summary>
        /// Filled only by validation responses and read by IsEmailAddressValid.
        /// </summary>
        private List<string> _validEmailAddresses = new List<string>();
        private List<Conversation> _conversations = new List<Conversation>();
        /// <summary>
        /// Keyed by the address of the conversation's participant other than the self address.
        /// SendMessage looks here first to reuse a conversation instead of creating one.
        /// </summary>
        private Dictionary<string, Conversation> _emailToConverstaionMap = new Dictionary<string, Conversation>();
        private ILogger logger = LoggingService.GetLogger(typeof(HehServer), "SoftConsole");

        /// <summary>
        /// Listeners added through AddListener. Every notification below walks this list in
        /// registration order.
        /// </summary>
        public List<ISpacesEvents> m_listeners = new List<ISpacesEvents>();


        private ConversationRetrievalWatcher _conversationRetrievalWatcher = new ConversationRetrievalWatcher();
        /// <summary>
        /// Addresses passed to Initialize. They are sent for validation only after the messaging
        /// service reports it is available.
        /// </summary>
        private List<string> _emailAddresses;
        private string _selfEmailAddress;
        private string _accessToken;

        /// <summary>
        /// One watcher is shared by every validation request, so responses to all of them arrive at
        /// the same handler.
        /// </summary>
        private AddressValidationWatcher addressValidationWatcher = new AddressValidationWatcher();
        private Client _spacesClient;
        private User _userInstance;
        /// <summary>
        /// Stays null until the CreateUser callback succeeds. SendMessage and
        /// ValidateEmailAddresses call through it with no check, so they need user creation to have
        /// finished first.
        /// </summary>
        private MessagingService _messagingService;
        private UserConfiguration _userConfiguration;
        private CalvitorConfiguration _calvitorConfiguration;
        private ClientConfiguration _clientConfiguration;

        public CSDKSpacesAdapter()
        {
        }

        /// <summary>
        /// Initialize the galdevia spaces adapter with access token, self email address and list of email address
        /// to validate. 
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="selfEmail"></param>
        /// <param name="emailsToValidate"></param>
        public void Initialize(string accessToken, string selfEmail, string[] emailsToValidate)
        {
            logger.LogError("Galdevia Spaces", "Initialize called");
            _selfEmailAddress = selfEmail;
            _accessToken = accessToken;
            // ToList copies the array, so later changes to the caller's array do not change what
            // is validated. A null array makes this call throw.
            _emailAddresses = emailsToValidate.ToList();
            // The order matters. SetUserConfiguration reads _accessToken and builds
            // _userConfiguration, and CreateClientInstance passes that configuration to
            // CreateUser.
            SetUserConfiguration();
            CreateClientInstance();
        }

        public void Deintialize()
        {
            logger.LogError("Galdevia Spaces", "Deinitialize called");
            // _userInstance is set only in the asynchronous CreateUser callback, so there is no
            // user to stop until user creation has finished and succeeded.
            if (_userInstance != null)
                _userInstance.Stop();
        }

        public void AddListener(ISpacesEvents evt)
        {
            m_listeners.Add(evt);
        }

        public List<string> ActiveConversationNames
        {
            get
            {
                // Returns a new list of the mapped addresses, so callers cannot change the map
                // through it.
                return _emailToConverstaionMap.Keys.ToList();
            }

        }

        public List<Conversation> ActiveConversations
        {
            get { return _conversations; }
            // Replacing the list does not touch _emailToConverstaionMap, and the conversation
            // handler appends to whichever list is set.
            set { _conversations = value; }
        }

        private void _messagingService_MessagingProviderConversationsAdded(object sender, MessagingProviderConversationsEventArgs e)
        {
            logger.LogError("Galdevia Spaces", "_messagingService_MessagingProviderConversationsAdded called.");
            try
            {
                foreach (Conversation con in e.MessagingConversations)
                {
                    // The conversation is added and subscribed before the participant lookup. If
                    // the lookup throws, the conversation is still tracked and still raises
                    // message events, but it gets no map entry.
                    _conversations.Add(con);
                    con.MessagesAdded += Con_MessagesAdded;
                    // Find returns null when every active participant has the self address.
                    // p.Address then throws, and the catch below ends processing for the rest of
                    // this batch.
                    MessagingParticipant p = (con.ActiveParticipants.Find(x => x.Address != _selfEmailAddress));
                    // Each contact maps to one conversation. If the address is already a key, the
                    // latest conversation replaces the earlier one.
                    _emailToConverstaionMap[p.Address] = con;
                }
            }
            catch (Exception ex)
            {
                logger.LogError("Galdevia Spaces", "Exception in _messagingService_MessagingProviderConversationsAdded - " + ex.ToString());
            }
        }

        private void Con_MessagesAdded(object sender, MessageListEventArgs e)
        {
            logger.LogError("Galdevia Spaces", string.Format("Event raise Con_MessagesAdded called. Message count {0}", e.Messages.Count));
            // The outer loop runs over listeners, so each message is resolved and logged again for
            // every listener. With no listeners, nothing is delivered.
            foreach (ISpacesEvents listener in m_listeners)
            {
                foreach (Message msg in e.Messages)
                {
                    logger.LogError("Galdevia Spaces", string.Format("Processing message {0}", msg.Body.ToString()));
                    string emailAdd = "";

                    if (msg.IsFromMe)
                    {
                        // For a message sent by this user, the reported address is the self
                        // address, not the contact's.
                        emailAdd = _selfEmailAddress;
                    }
                    else
                    {
                        // For an incoming message, the other party is taken from the recipients
                        // whose address differs from the self address, or else from the other
                        // active participant of the conversation.
                        var recipient = msg.Recipients.Find(x => x.Address != _selfEmailAddress);
                        if (recipient != null)
                        {
                            emailAdd = recipient.Address;
                        }
                        else
                        {
                            Conversation con = sender as Conversation;
                            if (con != null)
                            {
                                MessagingParticipant p = con.ActiveParticipants.Find(x => x.Address != _selfEmailAddress);
                                if (p != null)
                                    emailAdd = p.Address;
                            }
                        }
                    }

                    // If neither a recipient nor a participant gives an address, emailAdd stays
                    // empty and that listener skips the message.
                    if (emailAdd != null && emailAdd != "")
                    {
                        logger.LogError("Galdevia Spaces", string.Format("Message received from {0}", emailAdd));
                        // The received date is converted to local time and passed as text in the
                        // current culture's default format.
                        listener.OnInstantMessageReceived(emailAdd, msg.Body, msg.ReceivedDate.ToLocalTime().ToString());
                        logger.LogError("Galdevia Spaces", "OnInstantMessageReceived event raised");
                    }
                }
            }
        }

        private void CreateClientInstance()
        {

            logger.LogError("Galdevia Spaces", "CreateClientInstance called");
            // Client configuration is kept under a fixed folder, which is created here if it does
            // not exist.
            if (!System.IO.Directory.Exists(@"C:\CSKConfigDir"))
            {
                System.IO.Directory.CreateDirectory(@"C:\CSKConfigDir");
            }


            _clientConfiguration = new ClientConfiguration(@"C:\CSKConfigDir");
            // A new GUID is generated on each call, so every client instance carries a different
            // user agent instance id.
            _clientConfiguration.UserAgentInstanceId = GenerateUserAgentInstanceId();
            SecurityPolicyConfiguration securityPolicyConfiguration = new SecurityPolicyConfiguration();
            // A failure to verify the TLS server identity stops the connection instead of being
            // ignored.
            securityPolicyConfiguration.ContinueOnTlsServerIdentityFailure = false;
            securityPolicyConfiguration.RevocationCheckPolicy = Galdevia.ClientServices.SecurityPolicy.Disabled;
            _clientConfiguration.SecurityPolicyConfiguration = securityPolicyConfiguration;
            Galdevia.ClientServices.MediaConfiguration mediaConfiguration = new Galdevia.ClientServices.MediaConfiguration();
            Galdevia.ClientServices.Media.VoIPConfigurationAudio voIPConfigurationAudio = new Galdevia.ClientServices.Media.VoIPConfigurationAudio();
            Galdevia.ClientServices.Media.VoIPConfigurationVideo voIPConfigurationVideo = new Galdevia.ClientServices.Media.VoIPConfigurationVideo();
            mediaConfiguration.VoIPAudioConfig = voIPConfigurationAudio;
            mediaConfiguration.VoIPVideoConfig = voIPConfigurationVideo;



            // The client is handed the dispatcher of the thread that called Initialize.
            _spacesClient = new Client(_clientConfiguration, Dispatcher.CurrentDispatcher);
            // If a user from an earlier creation exists, it is passed to RemoveUser before a new
            // user is requested.
            if (_userInstance != null)
                _spacesClient.RemoveUser(_userInstance, true);
            // User creation finishes asynchronously, so this method, and Initialize with it,
            // returns before any user or messaging service exists.
            _spacesClient.CreateUser(_userConfiguration,
                    new Client.CreateUserCompletionHandler((userCreated, userEx) =>
                    {
                        // On failure no field is changed and no messaging events are subscribed,
                        // so validation and conversation tracking never begin.
                        if (userEx != null)
                        {
                            logger.LogError("Galdevia Spaces", "user creation Failed");
                            return;
                        }
                        logger.LogError("Galdevia Spaces", "User creation successful.");
                        _userInstance = userCreated;
                        _userInstance.Start();
                        // These three subscriptions drive what happens from here on: validation on
                        // availability, listener notice when messaging is lost, and conversation
                        // tracking.
                        _messagingService = _userInstance.MessagingService;
                        _messagingService.MessagingServiceUnavailable += _messagingService_MessagingServiceUnavailable;
                        _messagingService.MessagingServiceAvailable += _messagingService_MessagingServiceAvailable;
                        _messagingService.MessagingProviderConversationsAdded += _messagingService_MessagingProviderConversationsAdded;
                        logger.LogError("Galdevia Spaces", "user creation successful. exit");
                    }));
            logger.LogError("Galdevia Spaces", "CreateClientInstance Exist");
        }
        private void CreateUserHandler(User user, UserCreatedException error)
        {
            logger.LogError("Galdevia Spaces", "CreateUserHandler called");
        }

        private void _messagingService_MessagingServiceAvailable(object sender, EventArgs e)
        {
            logger.LogError("Galdevia Spaces", "_messagingService_MessagingServiceAvailable called");
            // With an empty address list, completion is reported at once. Otherwise completion
            // waits for the validation handler.
            if (_emailAddresses.Count > 0)
            {
                // This resolves to the List overload of ValidateEmailAddresses.
                ValidateEmailAddresses(_emailAddresses);
            }
            else
            {
                logger.LogError("Galdevia Spaces", "No email address found to validate.");
                foreach (ISpacesEvents listener in m_listeners)
                {
                    listener.OnInitializationComplete(true, 0);
                }
            }

        }

        private void AddressValidationWatcher_DataRetrievalCollectionChanged(object sender, DataCollectionChangedEventArgs<AddressValidationResponse> e)
        {
            logger.LogError("Galdevia Spaces", "AddressValidationWatcher_DataRetrievalCollectionChanged called");
            foreach (AddressValidationResponse resp in e.ChangedItems)
            {
                // Every valid address of each response is kept. Repeats are not filtered,
                // so the same address can appear more than once.
                _validEmailAddresses.AddRange(resp.ValidAddresses);
            }
            logger.LogError("Galdevia Spaces", string.Format("Total {0} valid emails.", _validEmailAddresses.Count));
            // Listeners are told once for each collection change. A validation answered in several
            // batches therefore reports completion several times, each time with true and 0.
            foreach (ISpacesEvents listener in m_listeners)
            {
                listener.OnInitializationComplete(true, 0);
            }
        }

        private void _messagingService_MessagingServiceUnavailable(object sender, EventArgs e)
        {
            logger.LogError("Galdevia Spaces", "_messagingService_MessagingServiceUnavailable called");
            foreach (ISpacesEvents listener in m_listeners)
            {
                // Listeners only get notice here. The conversations and valid addresses gathered
                // so far are kept.
                listener.OnMessagingServiceUnavailable();
            }
        }

        private void SetUserConfiguration()
        {
            _userConfiguration = new UserConfiguration();
            _calvitorConfiguration = new CalvitorConfiguration();
            _calvitorConfiguration.Enabled = true;
            _calvitorConfiguration.Secret = "<CLIENT_SECRET>";
            _calvitorConfiguration.ClientId = "<CLIENT_ID>";
            _calvitorConfiguration.Scope = "https://accounts.calvitor.io/auth/userinfo.email+" +
                    "https://accounts.calvitor.io/auth/userinfo.profile+" + "https://accounts.calvitor.io/auth/zangspaces";
            _calvitorConfiguration.RedirectUri = "http://localhost";
            _calvitorConfiguration.AuthorizationServerInfo = new ServerInfo("https://accounts.calvitor.io", 443, true);
            // Authorization code comes before access token in the preferences. The credential
            // provider below is built from the token that Initialize saved.
            _calvitorConfiguration.AuthenticationMethodPreferences = new AuthenticationMethod[] {
                AuthenticationMethod.AuthenticationMethodAuthorizationCode,
                AuthenticationMethod.AuthenticationMethodAccessToken };
            _calvitorConfiguration.CredentialProvider = new SpacesCredentialProvider(_accessToken);
            // Galdevia Spaces Service URI
            _calvitorConfiguration.SpacesServerInfo = new ServerInfo("https://spacesapis.calvitor.io", 443, true);


            // This configuration is what CreateClientInstance hands to CreateUser.
            _userConfiguration.CalvitorConfiguration = _calvitorConfiguration;

        }

        private static string GenerateUserAgentInstanceId()
        {
            return Guid.NewGuid().ToString();
        }

        public void SendMessage(string email, string msgText)
        {
            logger.LogError("Galdevia Spaces", "Galdevia Spaces: sending message called");
            Conversation conv = null;

            // The map lookup is case-sensitive, unlike IsEmailAddressValid. An address cased
            // differently from the mapped one therefore gets a new conversation.
            if (_emailToConverstaionMap.Keys.Contains(email))
            {
                conv = _emailToConverstaionMap[email];
            }
            if (conv == null)
            {
                logger.LogError("Galdevia Spaces", "Creating new conversation");
                // The new conversation is not put into the map here. A later call for the same
                // address creates another one unless the map has gained an entry for it in the
                // meantime.
                conv = _messagingService.CreateConversation(MessagingProviderType.MessagingProviderGaldeviaNetwork);
                // Adding the participant and starting the conversation both report through
                // callbacks that are not awaited. The message below is created and sent without
                // waiting for either.
                conv.AddParticipantAddresses(new List<string> { email }, (Conversation sender, List<MessagingParticipant> list, MessagingFailureEventArgs exception) => { });

                conv.Start(new Conversation.CompletionHandler((MessagingFailureEventArgs exception) =>
                {
                    if (exception != null)
                        logger.LogError("Galdevia Spaces", exception.ToString());
                }));
            }
            logger.LogError("Galdevia Spaces", "Creating new message");
            Message message = conv.CreateMessage();

            // Setting the body and sending are both asynchronous. Failures in setting the body are
            // ignored, and send failures are only logged.
            message.SetBodyAndReportTyping(msgText, new Message.CompletionHandler((MessagingFailureEventArgs exception) =>
            {
            }));
            message.Send(new Message.CompletionHandler((MessagingFailureEventArgs exception) =>
            {
                if (exception != null)
                {
                    logger.LogError("Galdevia Spaces", "Exception while sending message." + exception.ToString());
                }
            }));
            // This log only means Send was called, not that delivery succeeded.
            logger.LogError("Galdevia Spaces", "Message sent");
        }

        public void ValidateEmailAddresses(string[] emails)
        {
            addressValidationWatcher.DataRetrievalCollectionChanged += AddressValidationWatcher_DataRetrievalCollectionChanged;
            // A null or empty array is ignored, and no listener is notified.
            if (emails != null && emails.Length > 0)
                _messagingService.ValidateAddresses(addressValidationWatcher, emails.ToList());
        }

        public void ValidateEmailAddresses(List<string> emails)
        {
            addressValidationWatcher.DataRetrievalCollectionChanged += AddressValidationWatcher_DataRetrievalCollectionChanged;
            if (emails != null && emails.Count > 0)
            {
                logger.LogError("Galdevia Spaces", string.Format("Validating emails. Total - {0}", emails.Count));
                // Results arrive later through the watcher's collection-changed event, not as a
                // result of this call.
                _messagingService.ValidateAddresses(addressValidationWatcher, emails);
            }
        }

        public bool IsEmailAddressValid(string email)
        {
            // The comparison ignores case under the invariant culture. Until a validation response
            // arrives, every address returns false.
            if (_validEmailAddresses.Contains(email, StringComparer.InvariantCultureIgnoreCase))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
