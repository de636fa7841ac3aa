/*
 * Tests messaging and the Spaces service for users created on one shared Client. Each user has a
 * Calvitor configuration whose credential provider is built from the user's address. Create
 * records each user for disposal, Start waits until the Spaces service is available,
 * StartConversation opens a conversation the way the adapter does, and ActiveSpaces waits on a
 * retrieval watcher for either its result or its error. Dispose stops and removes every created
 * user, whether it was started or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Galdevia.ClientServices;
using Galdevia.ClientServices.Spaces;
using ServerConnector;
using Xunit;

namespace Tests.SdkLibrary
{
    /// <summary>
    /// Messaging between users of one Client on the thread's Dispatcher, each signed in with its
    /// address as access token (as CSDKSpacesAdapter signs in), through the SDK's public calls.
    /// </summary>
    public class MessagingTests : IDisposable
    {
        private readonly Client _client = new Client(new ClientConfiguration("."), Dispatcher.CurrentDispatcher);
        /// <summary>
        /// Every user made by Create, in creation order; Dispose walks this list.
        /// </summary>
        private readonly List<User> _users = new List<User>();

        private User Create(string address)
        {
            UserConfiguration configuration = new UserConfiguration();
            configuration.CalvitorConfiguration = new CalvitorConfiguration();
            configuration.CalvitorConfiguration.CredentialProvider = new SpacesCredentialProvider(address);
            UserCreatedException failure;
            User user = UserServicesTests.CreateUser(_client, configuration, out failure);
            _users.Add(user);
            return user;
        }

        private static User Start(User user)
        {
            user.Start();
            // Start returns before sign-in finishes, so the user counts as started only once
            // IsServiceAvailable turns true.
            DispatcherPump.Until(() => user.SpacesService.IsServiceAvailable);
            return user;
        }

        /// <summary>A started conversation of the user with the address, as CSDKSpacesAdapter.SendMessage makes it.</summary>
        private static Conversation StartConversation(User user, string address)
        {
            Conversation conversation = user.MessagingService.CreateConversation(MessagingProviderType.MessagingProviderGaldeviaNetwork);
            // The participant-added and start callbacks are ignored; delivery is checked from the
            // recipient's side.
            conversation.AddParticipantAddresses(new List<string> { address }, (sender, added, error) => { });
            conversation.Start(error => { });
            return conversation;
        }

        private static List<ISpace> ActiveSpaces(User user, out SpacesError? failure)
        {
            SpacesRetrievalWatcher watcher = new SpacesRetrievalWatcher();
            bool done = false;
            SpacesError? error = null;
            watcher.DataRetrievalDone += (sender, e) => done = true;
            watcher.DataRetrievalFailed += (sender, e) => error = e;
            user.SpacesService.RetrieveActiveSpaces(watcher);
            // Ends on either DataRetrievalDone or DataRetrievalFailed. failure is null when
            // retrieval succeeds, and the watcher's snapshot is returned in both cases.
            DispatcherPump.Until(() => done || error != null);
            failure = error;
            return watcher.Snapshot;
        }

        public void Dispose()
        {
            // Signed-in users stay on the stand-in's server until they stop.
            foreach (User user in _users)
            {
                user.Stop();
                // Each user is stopped before RemoveUser, and the Idle pump then runs whatever
                // these calls queued.
                _client.RemoveUser(user, true);
            }
            DispatcherPump.Idle();
        }

        [Fact]
        public void TheOtherParticipantSeesTheWriterComposeUntilTheMessageIsSent()
        {
            User alice = Start(Create("alice.typing@example.com"));
            User bob = Start(Create("bob.typing@example.com"));
            List<List<MessagingParticipant>> composing = new List<List<MessagingParticipant>>();
            bob.MessagingService.MessagingProviderConversationsAdded += (sender, e) =>
                e.MessagingConversations[0].ComposingParticipantsChanged += (conversation, args) => composing.Add(args.Participants);

            Message message = StartConversation(alice, "bob.typing@example.com").CreateMessage();
            // Setting the body also reports typing, so bob's first composing list names alice
            // before anything is sent.
            message.SetBodyAndReportTyping("hello", error => { });
            DispatcherPump.Until(() => composing.Count == 1);
            message.Send(error => { });
            // Sending ends the composing state, so the second list bob receives is empty.
            DispatcherPump.Until(() => composing.Count == 2);

            Assert.Equal(new[] { "alice.typing@example.com" }, composing[0].Select(p => p.Address));
            Assert.Empty(composing[1]);
        }

        [Fact]
        public void ActiveSpacesAreTheConversationsOfTheSignedInUser()
        {
            User alice = Create("alice.spaces@example.com");
            SpacesError? failure;
            ActiveSpaces(alice, out failure);
            // Before Start, retrieval fails with InvalidState because the user has not signed in.
            Assert.Equal(SpacesError.InvalidState, failure);

            Start(alice);
            User bob = Start(Create("bob.spaces@example.com"));
            // carol only needs to be signed in so that alice's conversation with her has a
            // recipient; her User is not kept.
            Start(Create("carol.spaces@example.com"));
            foreach (string address in new[] { "bob.spaces@example.com", "carol.spaces@example.com" })
            {
                Message message = StartConversation(alice, address).CreateMessage();
                message.SetBodyAndReportTyping("hello " + address, error => { });
                message.Send(error => { });
            }
            List<ISpace> spaces = ActiveSpaces(alice, out failure);

            Assert.Null(failure);
            // Each space's name joins the participants' addresses with ", ", sender first. Its
            // description is the message sent in that conversation, and the spaces come back in
            // the order the conversations were made.
            Assert.Equal(new[] { "alice.spaces@example.com, bob.spaces@example.com", "alice.spaces@example.com, carol.spaces@example.com" }, spaces.Select(s => s.Name));
            Assert.Equal(new[] { "hello bob.spaces@example.com", "hello carol.spaces@example.com" }, spaces.Select(s => s.Description));
            Assert.NotEqual(spaces[0].Id, spaces[1].Id);
            Assert.InRange((DateTime)spaces[0].CreationTime, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            // bob has just one space, his conversation with alice, and it has the same id as
            // alice's first space.
            Assert.Equal(spaces[0].Id, ActiveSpaces(bob, out failure).Single().Id);
        }
    }
}
