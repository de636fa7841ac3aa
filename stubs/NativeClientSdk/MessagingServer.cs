// Stand-in for the native client SDK (the original is not available): the sign-in of a user to
// the Spaces messaging provider (its Calvitor configuration's credential provider), the native
// messaging objects (conversations, participants, messages) and the in-process messaging server
// behind them: users started in the process register their addresses, a conversation started or
// sent in is kept on the server with one local copy per participant, a message sent is added to
// the sender's copy and delivered to the copies of the other participants, a writer who sets a
// body with typing reported composes (to the copies of the other participants) until it sends,
// the conversations a user takes part in are its active spaces, and an address validates when a
// started user has it.
// A user's address is the identity its credential names: the user name of a user name and
// password credential, else the token (Spaces identifies a user by its access token).
// Native blocks, laid out as the messaging wrappers read them (32-bit words):
//   conversation 16 bytes: +0 vtable word, +4 participants (vector {first, last, end} of 8-byte
//     shared slots {participant*, control block})
//   participant 28 bytes: +0 vtable word, +4 address (std::string)
//   message 100 bytes: +0 vtable word, +4 body (std::string), +28 from-me flag (byte),
//     +32 received date (CDateTime, 56 bytes, Unix seconds at +8), +88 recipients (participant
//     vector: the participants of the conversation when it was sent, the sender among them)
//   space 128 bytes (by value in a vector): +0 id, +24 name, +48 description (std::string),
//     +72 creation time (CDateTime, 56 bytes, Unix seconds at +8)
// Callbacks are posted with NativeDispatch.Post to the Dispatcher of the client that owns the
// object, and look their wrappers up (NativeListeners) when they run.
using System;
using System.Collections.Generic;
using Galdevia.ClientServices;

namespace NativeClientSdk
{
    internal static unsafe class MessagingServer
    {
        private const uint ConversationSize = 16;
        private const uint ParticipantSize = 28;
        private const uint MessageSize = 100;
        private const uint SpaceSize = 128;
        private const int MessagingServiceSlot = 4;
        private const int SpacesServiceSlot = 11;

        /// <summary>A started user: its native user, messaging service and address.</summary>
        private sealed class SpacesUser
        {
            public ulong Identity;
            public ulong Service;
            public string Address;
        }

        /// <summary>
        /// A conversation on the server: its id, creation time (Unix seconds), participants, each
        /// one's local copy, the addresses composing in it and the body of its last message.
        /// </summary>
        private sealed class ServerConversation
        {
            public readonly string Id = Guid.NewGuid().ToString();
            public readonly long Created = UnixNow();
            public readonly List<string> Participants = new List<string>();
            public readonly Dictionary<string, ulong> Copies = new Dictionary<string, ulong>(StringComparer.OrdinalIgnoreCase);
            public readonly HashSet<string> Composing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public string PreviewText = string.Empty;
        }

        /// <summary>
        /// A native conversation: its service, provider, server conversation, the stand-in's share
        /// of it and the shares of its messages.
        /// </summary>
        private sealed class ConversationState
        {
            public ulong Service;
            public int ProviderType;
            public ServerConversation Server;
            public void* Share;
            public readonly List<ulong> Messages = new List<ulong>();
        }

        /// <summary>A native message: the conversation it belongs to.</summary>
        private sealed class MessageState
        {
            public ulong Conversation;
        }

        private static readonly object s_lock = new object();
        private static readonly Dictionary<ulong, SpacesUser> s_users = new Dictionary<ulong, SpacesUser>();
        private static readonly List<ServerConversation> s_conversations = new List<ServerConversation>();

        // ---- Sign-in ----

        /// <summary>
        /// Starts a native user: the user signs in to its messaging provider with the credential
        /// its credential provider gives for the provider's challenge (a callback of the user).
        /// A user without a Calvitor credential provider has nothing to sign in with.
        /// </summary>
        public static void StartUser(void* identity)
        {
            UserConfiguration configuration = NativeClients.ConfigurationOf(identity);
            CalvitorConfiguration calvitor = configuration == null ? null : configuration.CalvitorConfiguration;
            ICredentialProvider provider = calvitor == null ? null : calvitor.CredentialProvider;
            if (provider == null)
            {
                return;
            }
            ServerInfo server = calvitor.SpacesServerInfo;
            NativeDispatch.Post(identity, () =>
            {
                Challenge challenge = new Challenge(server == null ? null : server.HostName, server);
                provider.OnAuthenticationChallenge(challenge, credential => SignIn(identity, provider, challenge, credential));
            });
        }

        /// <summary>
        /// Accepts a non-empty credential: the user's address is registered and its messaging
        /// service (and its spaces service, signed in as that address) becomes available. An empty credential leaves the user signed out.
        /// </summary>
        private static void SignIn(void* identity, ICredentialProvider provider, Challenge challenge, UserCredential credential)
        {
            string address = credential == null ? null : (!string.IsNullOrEmpty(credential.UserName) ? credential.UserName : credential.Token);
            if (string.IsNullOrEmpty(address))
            {
                return;
            }
            void* service = ServiceOf(identity, MessagingServiceSlot);
            lock (s_lock)
            {
                s_users[(ulong)identity] = new SpacesUser { Identity = (ulong)identity, Service = (ulong)service, Address = address };
            }
            provider.OnCredentialAccepted(challenge);
            SpacesServiceState.SetAvailable(ServiceOf(identity, SpacesServiceSlot), true, address);
            NativeDispatch.Post(service, () =>
            {
                foreach (MessagingService wrapper in NativeListeners.TargetsOf<MessagingService>(service))
                {
                    wrapper.OnMessagingServiceAvailable();
                }
            });
        }

        /// <summary>
        /// Stops a native user: its address leaves the server and its messaging service becomes
        /// unavailable (as does its spaces service). A user that is not signed in has nothing to stop.
        /// </summary>
        public static void StopUser(void* identity)
        {
            SpacesUser user;
            lock (s_lock)
            {
                if (!s_users.TryGetValue((ulong)identity, out user))
                {
                    return;
                }
                s_users.Remove((ulong)identity);
            }
            SpacesServiceState.SetAvailable(ServiceOf(identity, SpacesServiceSlot), false, null);
            void* service = (void*)user.Service;
            NativeDispatch.Post(service, () =>
            {
                foreach (MessagingService wrapper in NativeListeners.TargetsOf<MessagingService>(service))
                {
                    wrapper.OnMessagingServiceUnavailable();
                }
            });
        }

        /// <summary>The native service in a service slot of the user (clientsdk.etUserService order).</summary>
        private static void* ServiceOf(void* identity, int slot)
        {
            return (void*)(long)*(int*)((byte*)identity + 8 + 8 * slot);
        }

        /// <summary>The started user with the address, or null.</summary>
        private static SpacesUser UserWithAddress(string address)
        {
            foreach (SpacesUser user in s_users.Values)
            {
                if (string.Equals(user.Address, address, StringComparison.OrdinalIgnoreCase))
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>The started user of a messaging service, or null.</summary>
        private static SpacesUser UserOfService(ulong service)
        {
            foreach (SpacesUser user in s_users.Values)
            {
                if (user.Service == service)
                {
                    return user;
                }
            }
            return null;
        }

        // ---- Address validation ----

        /// <summary>
        /// Validates the addresses of a std::vector of std::string for the request of a
        /// messaging service: one response (a std::vector of std::string, here the address) for
        /// each address a started user has, delivered in one step, then the end of the request.
        /// </summary>
        public static void ValidateAddresses(void* service, uint requestId, void* addresses)
        {
            List<string> valid = new List<string>();
            lock (s_lock)
            {
                foreach (string address in global::Module1.NativeStringVector(addresses))
                {
                    if (UserWithAddress(address) != null)
                    {
                        valid.Add(address);
                    }
                }
            }
            NativeDispatch.Post(service, () =>
            {
                byte* responses = (byte*)NativeArena.Allocate(12u);
                WriteVector(responses, valid.Count, 12u);
                byte* response = (byte*)(long)*(int*)responses;
                for (int i = 0; i < valid.Count; i++)
                {
                    WriteStringVector(response + 12 * i, new List<string> { valid[i] });
                }
                try
                {
                    foreach (MessagingService wrapper in NativeListeners.TargetsOf<MessagingService>(service))
                    {
                        wrapper.OnAddressValidationDataReturned(requestId, (NativeAddressValidationArray*)responses);
                        wrapper.OnAddressValidationDone(requestId);
                    }
                }
                finally
                {
                    for (int i = 0; i < valid.Count; i++)
                    {
                        DestroyStringVector(response + 12 * i);
                    }
                    DestroyVector(responses);
                    NativeArena.Free(responses);
                }
            });
        }

        // ---- Conversations ----

        /// <summary>
        /// A new conversation of the messaging service, its only participant the service's
        /// user: a new 8-byte shared block {conversation, control block} for the caller.
        /// </summary>
        public static void* CreateConversation(void* service, int providerType)
        {
            lock (s_lock)
            {
                SpacesUser owner = UserOfService((ulong)service);
                return NewConversation((ulong)service, providerType, owner == null ? new List<string>() : new List<string> { owner.Address });
            }
        }

        private static void* NewConversation(ulong service, int providerType, List<string> participants)
        {
            byte* conversation = (byte*)NativeArena.Allocate(ConversationSize);
            NativeDispatch.Attach(conversation, (void*)service);
            ConversationState state = new ConversationState { Service = service, ProviderType = providerType };
            NativeObjects.Register(conversation, state);
            foreach (string address in participants)
            {
                AddParticipant(conversation, address);
            }
            state.Share = NativeShared.NewBlock(conversation, FreeConversation);
            return NativeShared.CopyBlock(state.Share);
        }

        /// <summary>
        /// Adds the addresses of a std::vector of std::string that are not participants yet and
        /// answers with the participants added.
        /// </summary>
        public static void AddParticipantAddresses(void* conversation, void* addresses, void* context)
        {
            List<int> added = new List<int>();
            lock (s_lock)
            {
                ConversationState state = NativeObjects.Get<ConversationState>(conversation);
                foreach (string address in global::Module1.NativeStringVector(addresses))
                {
                    if (IndexOfParticipant(conversation, address) < 0)
                    {
                        added.Add(AddParticipant(conversation, address));
                        if (state.Server != null && !state.Server.Participants.Contains(address))
                        {
                            state.Server.Participants.Add(address);
                        }
                    }
                }
            }
            NativeDispatch.Post(conversation, () =>
            {
                byte* vector = ParticipantVector(conversation, added);
                try
                {
                    foreach (Conversation wrapper in NativeListeners.TargetsOf<Conversation>(conversation))
                    {
                        wrapper.OnAddParticipantAddressesSuccess((NativeParticipantArray*)vector, context);
                    }
                }
                finally
                {
                    ReleaseSharedVector(vector);
                }
            });
        }

        /// <summary>
        /// Starts a conversation: it is kept on the server (with this conversation as its owner's
        /// copy), and the owner's messaging service reports it among its conversations.
        /// </summary>
        public static void StartConversation(void* conversation, void* context)
        {
            ConversationState state;
            lock (s_lock)
            {
                state = NativeObjects.Get<ConversationState>(conversation);
                EnsureOnServer(conversation, state);
            }
            NativeDispatch.Post(conversation, () =>
            {
                foreach (Conversation wrapper in NativeListeners.TargetsOf<Conversation>(conversation))
                {
                    wrapper.OnStartSuccess(context);
                }
            });
            ReportConversationAdded((void*)state.Service, conversation, state.ProviderType);
        }

        /// <summary>Keeps the conversation on the server, if it is not there yet.</summary>
        private static void EnsureOnServer(void* conversation, ConversationState state)
        {
            if (state.Server != null)
            {
                return;
            }
            state.Server = new ServerConversation();
            s_conversations.Add(state.Server);
            state.Server.Participants.AddRange(ParticipantAddresses(conversation));
            SpacesUser owner = UserOfService(state.Service);
            if (owner != null)
            {
                state.Server.Copies[owner.Address] = (ulong)conversation;
            }
        }

        private static void ReportConversationAdded(void* service, void* conversation, int providerType)
        {
            NativeDispatch.Post(service, () =>
            {
                byte* vector = (byte*)NativeArena.Allocate(12u);
                WriteVector(vector, 1, 8u);
                NativeShared.Copy((byte*)(long)*(int*)vector, NativeObjects.Get<ConversationState>(conversation).Share);
                try
                {
                    foreach (MessagingService wrapper in NativeListeners.TargetsOf<MessagingService>(service))
                    {
                        wrapper.OnMessagingProviderConversationsAdded((NativeConversationArray*)vector, providerType);
                    }
                }
                finally
                {
                    ReleaseSharedVector(vector);
                }
            });
        }

        // ---- Messages ----

        /// <summary>
        /// A new, empty message of the conversation, from its user, kept by the conversation: a
        /// new shared block for the caller.
        /// </summary>
        public static void* CreateMessage(void* conversation)
        {
            lock (s_lock)
            {
                byte* message = NewMessage(conversation, true);
                void* share = NativeShared.NewBlock(message, FreeMessage);
                NativeObjects.Get<ConversationState>(conversation).Messages.Add((ulong)share);
                return NativeShared.CopyBlock(share);
            }
        }

        private static byte* NewMessage(void* conversation, bool fromMe)
        {
            byte* message = (byte*)NativeArena.Allocate(MessageSize);
            StdString.Write(message + 4, string.Empty);
            message[28] = fromMe ? (byte)1 : (byte)0;
            NativeDispatch.Attach(message, conversation);
            NativeObjects.Register(message, new MessageState { Conversation = (ulong)conversation });
            return message;
        }

        /// <summary>
        /// Sets the body of a message (a std::string), answers, and reports its writer as
        /// composing in the conversation, if the conversation is on the server.
        /// </summary>
        public static void SetBodyAndReportTyping(void* message, void* body, void* context)
        {
            void* conversation;
            bool composing = false;
            lock (s_lock)
            {
                StdString.Copy((byte*)message + 4, body);
                conversation = (void*)NativeObjects.Get<MessageState>(message).Conversation;
                ConversationState state = NativeObjects.Get<ConversationState>(conversation);
                SpacesUser writer = UserOfService(state.Service);
                if (state.Server != null && writer != null)
                {
                    composing = state.Server.Composing.Add(writer.Address);
                }
            }
            NativeDispatch.Post(message, () =>
            {
                foreach (Message wrapper in NativeListeners.TargetsOf<Message>(message))
                {
                    wrapper.OnSetBodySuccess(context);
                }
            });
            if (composing)
            {
                ReportComposing(conversation);
            }
        }

        /// <summary>
        /// Sends a message: it is dated, addressed to the conversation's participants, answered,
        /// added to the sender's conversation and delivered to the copy of the conversation of
        /// each other participant that is a started user (a copy made for the recipient is first
        /// reported among its service's conversations); a sender who was composing no longer is.
        /// </summary>
        public static void Send(void* message, void* context)
        {
            List<KeyValuePair<ulong, ulong>> deliveries = new List<KeyValuePair<ulong, ulong>>();
            List<ulong> newCopies = new List<ulong>();
            void* conversation;
            bool stoppedComposing;
            lock (s_lock)
            {
                conversation = (void*)NativeObjects.Get<MessageState>(message).Conversation;
                ConversationState state = NativeObjects.Get<ConversationState>(conversation);
                EnsureOnServer(conversation, state);
                long now = UnixNow();
                Date((byte*)message, now, conversation);
                SpacesUser sender = UserOfService(state.Service);
                stoppedComposing = sender != null && state.Server.Composing.Remove(sender.Address);
                state.Server.PreviewText = StdString.Read((byte*)message + 4);
                foreach (ulong copy in OtherCopies(state, newCopies))
                {
                    ConversationState copyState = NativeObjects.Get<ConversationState>((void*)copy);
                    byte* delivered = NewMessage((void*)copy, false);
                    StdString.Copy(delivered + 4, (byte*)message + 4);
                    Date(delivered, now, (void*)copy);
                    void* deliveredShare = NativeShared.NewBlock(delivered, FreeMessage);
                    copyState.Messages.Add((ulong)deliveredShare);
                    deliveries.Add(new KeyValuePair<ulong, ulong>(copy, (ulong)deliveredShare));
                }
            }
            NativeDispatch.Post(message, () =>
            {
                foreach (Message wrapper in NativeListeners.TargetsOf<Message>(message))
                {
                    wrapper.OnSendSuccess(context);
                }
            });
            ReportMessageAdded(conversation, MessageShareOf(conversation, message));
            ReportCopiesAdded(newCopies);
            foreach (KeyValuePair<ulong, ulong> delivery in deliveries)
            {
                ReportMessageAdded((void*)delivery.Key, (void*)delivery.Value);
            }
            if (stoppedComposing)
            {
                ReportComposing(conversation);
            }
        }

        private static long UnixNow()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// The copies of a server conversation of its other participants that are started users;
        /// a participant without a copy on its service gets one, listed in newCopies.
        /// </summary>
        private static List<ulong> OtherCopies(ConversationState state, List<ulong> newCopies)
        {
            List<ulong> copies = new List<ulong>();
            SpacesUser sender = UserOfService(state.Service);
            foreach (string address in state.Server.Participants)
            {
                SpacesUser recipient = UserWithAddress(address);
                if (recipient == null || recipient == sender)
                {
                    continue;
                }
                ulong copy;
                ConversationState copyState = null;
                if (state.Server.Copies.TryGetValue(address, out copy))
                {
                    copyState = NativeObjects.Get<ConversationState>((void*)copy);
                }
                if (copyState == null || copyState.Service != recipient.Service)
                {
                    void* share = NewConversation(recipient.Service, state.ProviderType, state.Server.Participants);
                    copy = (ulong)*(int*)share;
                    NativeShared.Reset(share);
                    NativeArena.Free(share);
                    NativeObjects.Get<ConversationState>((void*)copy).Server = state.Server;
                    state.Server.Copies[address] = copy;
                    newCopies.Add(copy);
                }
                copies.Add(copy);
            }
            return copies;
        }

        /// <summary>Reports each new copy among the conversations of its service.</summary>
        private static void ReportCopiesAdded(List<ulong> newCopies)
        {
            foreach (ulong copy in newCopies)
            {
                ConversationState copyState = NativeObjects.Get<ConversationState>((void*)copy);
                ReportConversationAdded((void*)copyState.Service, (void*)copy, copyState.ProviderType);
            }
        }

        /// <summary>
        /// Reports who composes in the conversation to the copy of each other participant that is
        /// a started user (a copy made for it is first reported among its service's
        /// conversations): the participants of that copy who compose, its own user left out.
        /// </summary>
        private static void ReportComposing(void* conversation)
        {
            List<ulong> newCopies = new List<ulong>();
            Dictionary<ulong, List<int>> reports = new Dictionary<ulong, List<int>>();
            lock (s_lock)
            {
                ConversationState state = NativeObjects.Get<ConversationState>(conversation);
                foreach (ulong copy in OtherCopies(state, newCopies))
                {
                    string self = UserOfService(NativeObjects.Get<ConversationState>((void*)copy).Service).Address;
                    List<string> addresses = ParticipantAddresses((void*)copy);
                    List<int> composing = new List<int>();
                    for (int i = 0; i < addresses.Count; i++)
                    {
                        if (state.Server.Composing.Contains(addresses[i]) && !string.Equals(addresses[i], self, StringComparison.OrdinalIgnoreCase))
                        {
                            composing.Add(i);
                        }
                    }
                    reports[copy] = composing;
                }
            }
            ReportCopiesAdded(newCopies);
            foreach (KeyValuePair<ulong, List<int>> report in reports)
            {
                void* copy = (void*)report.Key;
                NativeDispatch.Post(copy, () =>
                {
                    byte* vector = ParticipantVector(copy, report.Value);
                    try
                    {
                        foreach (Conversation wrapper in NativeListeners.TargetsOf<Conversation>(copy))
                        {
                            wrapper.OnMessagingConversationComposingParticipantsChanged((NativeParticipantArray*)vector);
                        }
                    }
                    finally
                    {
                        ReleaseSharedVector(vector);
                    }
                });
            }
        }

        /// <summary>Dates a message and addresses it to the participants of its conversation.</summary>
        private static void Date(byte* message, long unixSeconds, void* conversation)
        {
            *(long*)(message + 32 + 8) = unixSeconds;
            ReleaseSharedSlots(message + 88);
            byte* participants = (byte*)conversation + 4;
            int count = VectorCount(participants, 8u);
            WriteVector(message + 88, count, 8u);
            for (int i = 0; i < count; i++)
            {
                NativeShared.Copy((byte*)(long)*(int*)(message + 88) + 8 * i, (byte*)(long)*(int*)participants + 8 * i);
            }
        }

        /// <summary>The shared block the conversation keeps for one of its messages.</summary>
        private static void* MessageShareOf(void* conversation, void* message)
        {
            lock (s_lock)
            {
                foreach (ulong share in NativeObjects.Get<ConversationState>(conversation).Messages)
                {
                    if (*(int*)share == (int)(long)message)
                    {
                        return (void*)share;
                    }
                }
            }
            return null;
        }

        private static void ReportMessageAdded(void* conversation, void* share)
        {
            NativeDispatch.Post(conversation, () =>
            {
                byte* vector = (byte*)NativeArena.Allocate(12u);
                WriteVector(vector, 1, 8u);
                NativeShared.Copy((byte*)(long)*(int*)vector, share);
                try
                {
                    foreach (Conversation wrapper in NativeListeners.TargetsOf<Conversation>(conversation))
                    {
                        wrapper.OnMessagingConversationMessagesAdded((NativeMessageArray*)vector);
                    }
                }
                finally
                {
                    ReleaseSharedVector(vector);
                }
            });
        }

        // ---- Participants ----

        /// <summary>Appends a new participant with the address to the conversation's vector; its index.</summary>
        private static int AddParticipant(void* conversation, string address)
        {
            byte* vector = (byte*)conversation + 4;
            int count = VectorCount(vector, 8u);
            byte* old = (byte*)(long)*(int*)vector;
            byte* slots = (byte*)NativeArena.Allocate((uint)(8 * (count + 1)));
            for (int i = 0; i < 8 * count; i++)
            {
                slots[i] = old[i];
            }
            if (old != null)
            {
                NativeArena.Free(old);
            }
            byte* participant = (byte*)NativeArena.Allocate(ParticipantSize);
            StdString.Write(participant + 4, address);
            NativeShared.Write(slots + 8 * count, participant, FreeParticipant);
            *(int*)vector = (int)(long)slots;
            *(int*)(vector + 4) = (int)(long)(slots + 8 * (count + 1));
            *(int*)(vector + 8) = *(int*)(vector + 4);
            return count;
        }

        /// <summary>A new 12-byte vector of shares of the conversation's participants at the indices.</summary>
        private static byte* ParticipantVector(void* conversation, List<int> indices)
        {
            byte* vector = (byte*)NativeArena.Allocate(12u);
            WriteVector(vector, indices.Count, 8u);
            byte* slots = (byte*)(long)*(int*)vector;
            byte* participants = (byte*)(long)*(int*)((byte*)conversation + 4);
            for (int i = 0; i < indices.Count; i++)
            {
                NativeShared.Copy(slots + 8 * i, participants + 8 * indices[i]);
            }
            return vector;
        }

        private static int IndexOfParticipant(void* conversation, string address)
        {
            List<string> addresses = ParticipantAddresses(conversation);
            for (int i = 0; i < addresses.Count; i++)
            {
                if (string.Equals(addresses[i], address, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static List<string> ParticipantAddresses(void* conversation)
        {
            List<string> addresses = new List<string>();
            byte* vector = (byte*)conversation + 4;
            byte* slots = (byte*)(long)*(int*)vector;
            for (int i = 0; i < VectorCount(vector, 8u); i++)
            {
                addresses.Add(StdString.Read((byte*)(long)*(int*)(slots + 8 * i) + 4));
            }
            return addresses;
        }

        // ---- Spaces ----

        /// <summary>
        /// Fills a 12-byte vector with one native space for each conversation on the server that
        /// the address takes part in: its id, its participants' addresses as name, the body of its
        /// last message as description, and when it came to the server.
        /// </summary>
        internal static void WriteSpaces(void* vector, string address)
        {
            lock (s_lock)
            {
                List<ServerConversation> spaces = s_conversations.FindAll(c => c.Participants.Exists(p => string.Equals(p, address, StringComparison.OrdinalIgnoreCase)));
                WriteVector(vector, spaces.Count, SpaceSize);
                byte* space = (byte*)(long)*(int*)vector;
                foreach (ServerConversation conversation in spaces)
                {
                    StdString.Write(space, conversation.Id);
                    StdString.Write(space + 24, string.Join(", ", conversation.Participants));
                    StdString.Write(space + 48, conversation.PreviewText);
                    *(long*)(space + 72 + 8) = conversation.Created;
                    space += SpaceSize;
                }
            }
        }

        /// <summary>Destroys the strings of a vector of native spaces and frees its storage.</summary>
        internal static void DestroySpaces(void* vector)
        {
            byte* first = (byte*)(long)*(int*)vector;
            for (int i = 0; i < VectorCount(vector, SpaceSize); i++)
            {
                for (int field = 0; field < 3; field++)
                {
                    StdString.Destroy(first + SpaceSize * i + StdString.Size * field);
                }
            }
            DestroyVector(vector);
        }

        // ---- Native vectors {first, last, end} ----

        private static int VectorCount(void* vector, uint elementSize)
        {
            int first = *(int*)vector;
            return first == 0 ? 0 : (int)((uint)(*(int*)((byte*)vector + 4) - first) / elementSize);
        }

        /// <summary>Makes vector hold count zeroed elements of elementSize bytes.</summary>
        private static void WriteVector(void* vector, int count, uint elementSize)
        {
            byte* first = count == 0 ? null : (byte*)NativeArena.Allocate((uint)(count * elementSize));
            byte* last = first == null ? null : first + count * elementSize;
            *(int*)vector = (int)(long)first;
            *(int*)((byte*)vector + 4) = (int)(long)last;
            *(int*)((byte*)vector + 8) = (int)(long)last;
        }

        /// <summary>Frees the storage of a vector and leaves it empty.</summary>
        private static void DestroyVector(void* vector)
        {
            void* first = (void*)(long)*(int*)vector;
            if (first != null)
            {
                NativeArena.Free(first);
            }
            *(int*)vector = 0;
            *(int*)((byte*)vector + 4) = 0;
            *(int*)((byte*)vector + 8) = 0;
        }

        /// <summary>Releases each 8-byte shared slot of a vector, then frees the vector's storage and the 12-byte block.</summary>
        private static void ReleaseSharedVector(byte* vector)
        {
            ReleaseSharedSlots(vector);
            NativeArena.Free(vector);
        }

        /// <summary>Releases each 8-byte shared slot of a vector and frees its storage; the vector is left empty.</summary>
        private static void ReleaseSharedSlots(byte* vector)
        {
            byte* slots = (byte*)(long)*(int*)vector;
            int count = VectorCount(vector, 8u);
            for (int i = 0; i < count; i++)
            {
                NativeShared.Reset(slots + 8 * i);
            }
            DestroyVector(vector);
        }

        /// <summary>Fills a 12-byte std::vector of std::string with the values.</summary>
        internal static void WriteStringVector(void* vector, IList<string> values)
        {
            WriteVector(vector, values.Count, StdString.Size);
            byte* first = (byte*)(long)*(int*)vector;
            for (int i = 0; i < values.Count; i++)
            {
                StdString.Write(first + StdString.Size * i, values[i]);
            }
        }

        /// <summary>Destroys the strings of a std::vector of std::string and frees its storage.</summary>
        internal static void DestroyStringVector(void* vector)
        {
            byte* first = (byte*)(long)*(int*)vector;
            int count = VectorCount(vector, StdString.Size);
            for (int i = 0; i < count; i++)
            {
                StdString.Destroy(first + StdString.Size * i);
            }
            DestroyVector(vector);
        }

        // ---- Destruction with the last share ----

        private static void FreeConversation(IntPtr block)
        {
            byte* conversation = (byte*)block;
            lock (s_lock)
            {
                ConversationState state = NativeObjects.Get<ConversationState>(conversation);
                if (state != null)
                {
                    foreach (ulong share in state.Messages)
                    {
                        NativeShared.Reset((void*)share);
                        NativeArena.Free((void*)share);
                    }
                }
                NativeObjects.Remove(conversation);
            }
            ReleaseSharedSlots(conversation + 4);
            NativeDispatch.Detach(conversation);
            NativeArena.Free(conversation);
        }

        private static void FreeMessage(IntPtr block)
        {
            byte* message = (byte*)block;
            StdString.Destroy(message + 4);
            ReleaseSharedSlots(message + 88);
            NativeObjects.Remove(message);
            NativeDispatch.Detach(message);
            NativeArena.Free(message);
        }

        private static void FreeParticipant(IntPtr block)
        {
            StdString.Destroy((byte*)block + 4);
            NativeArena.Free((void*)block);
        }
    }
}
