/*
 * Drives CSDKSpacesAdapter only through ISpacesAdapter, with a listener that records events, and
 * pumps the thread's Dispatcher for its callbacks. Start creates an adapter, initializes it with
 * the address as both access token and address, and waits for a successful initialization event.
 * The dictionary keeps each started adapter with its listener so Dispose can deinitialize it and
 * wait for its unavailability event. The facts cover address validation, message delivery between
 * two adapters, an empty token, and deinitialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using ServerConnector;
using Xunit;

namespace Tests.ServerConnector
{
    /// <summary>
    /// CSDKSpacesAdapter as the console client uses it: through ISpacesAdapter, with a listener,
    /// on a thread that pumps its Dispatcher. Each adapter signs in with its address as access
    /// token (the stand-in's Spaces server names a user by its token).
    /// </summary>
    public class CSDKSpacesAdapterTests : IDisposable
    {
        /// <summary>
        /// Adapters whose sign-in completed, each keyed to its listener; a fact that deinitializes
        /// an adapter itself removes it from here first.
        /// </summary>
        private readonly Dictionary<ISpacesAdapter, Listener> _initialized = new Dictionary<ISpacesAdapter, Listener>();

        private class Listener : ISpacesEvents
        {
            /// <summary>
            /// Each callback appends its name and arguments as one string, so a fact can compare
            /// the exact sequence of events.
            /// </summary>
            public readonly List<string> Events = new List<string>();
            public readonly List<string[]> Messages = new List<string[]>();

            public void OnInstantMessageReceived(string email, string msg, string receivedDate)
            {
                Events.Add("OnInstantMessageReceived");
                // Keeps the sender, the text and the received date, all as strings.
                Messages.Add(new[] { email, msg, receivedDate });
            }

            public void OnInitializationComplete(bool success, int errorCode) { Events.Add("OnInitializationComplete " + success + " " + errorCode); }
            public void OnMessagingServiceUnavailable() { Events.Add("OnMessagingServiceUnavailable"); }
        }

        private ISpacesAdapter Start(string address, Listener listener, params string[] emailsToValidate)
        {
            ISpacesAdapter adapter = new CSDKSpacesAdapter();
            adapter.AddListener(listener);
            // The first argument is the token and the second the address; the last is the list of
            // addresses to validate during initialization.
            adapter.Initialize(address, address, emailsToValidate);
            _initialized.Add(adapter, listener);
            // A successful initialization is recorded as "True 0": success true and error code 0.
            DispatcherPump.Until(() => listener.Events.Contains("OnInitializationComplete True 0"));
            Assert.Contains("OnInitializationComplete True 0", listener.Events);
            return adapter;
        }

        public void Dispose()
        {
            // Signed-in users stay on the stand-in's server until they stop.
            foreach (ISpacesAdapter adapter in _initialized.Keys)
            {
                adapter.Deintialize();
            }
            // Waits until every listener still in the dictionary reports
            // OnMessagingServiceUnavailable, which is how deinitialization shows that it finished.
            DispatcherPump.Until(() => _initialized.Values.All(l => l.Events.Contains("OnMessagingServiceUnavailable")));
        }

        [Fact]
        public void InitializeValidatesTheAddressesOfUsersInTheProcess()
        {
            Start("bob.validate@example.com", new Listener());
            // alice's validation list holds one signed-in user and one unknown address; afterwards
            // only the first counts as valid.
            ISpacesAdapter alice = Start("alice.validate@example.com", new Listener(), "bob.validate@example.com", "nobody@example.com");

            Assert.True(alice.IsEmailAddressValid("bob.validate@example.com"));
            Assert.False(alice.IsEmailAddressValid("nobody@example.com"));
        }

        [Fact]
        public void InitializeWithoutAddressesCompletesOnceSignedIn()
        {
            Listener listener = new Listener();
            Start("carol.alone@example.com", listener);

            // With nothing to validate, initialization completes right after sign-in and no other
            // event is recorded.
            Assert.Equal(new[] { "OnInitializationComplete True 0" }, listener.Events);
        }

        [Fact]
        public void MessagesArriveAtTheOtherAdapterInOneConversation()
        {
            Listener aliceEvents = new Listener();
            Listener bobEvents = new Listener();
            ISpacesAdapter bob = Start("bob.chat@example.com", bobEvents);
            ISpacesAdapter alice = Start("alice.chat@example.com", aliceEvents, "bob.chat@example.com");

            alice.SendMessage("bob.chat@example.com", "hello bob");
            // Each send is awaited before the next, and both messages must land in a single
            // conversation on each side.
            DispatcherPump.Until(() => bobEvents.Messages.Count == 1);
            alice.SendMessage("bob.chat@example.com", "still there?");
            DispatcherPump.Until(() => bobEvents.Messages.Count == 2);

            Assert.Equal(new[] { "alice.chat@example.com", "hello bob" }, bobEvents.Messages[0].Take(2));
            Assert.Equal(new[] { "alice.chat@example.com", "still there?" }, bobEvents.Messages[1].Take(2));
            // The received date string parses as a local time within a minute of now.
            Assert.InRange(DateTime.Parse(bobEvents.Messages[0][2]), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Single(((CSDKSpacesAdapter)alice).ActiveConversations);
            Assert.Single(((CSDKSpacesAdapter)bob).ActiveConversations);
        }

        [Fact]
        public void AnEmptyAccessTokenDoesNotSignIn()
        {
            Listener listener = new Listener();
            ISpacesAdapter adapter = new CSDKSpacesAdapter();
            adapter.AddListener(listener);

            // The first argument, the token, is empty: the adapter does not sign in, so no event
            // fires.
            adapter.Initialize("", "erin.tokenless@example.com", new string[0]);
            DispatcherPump.Idle();

            Assert.Empty(listener.Events);
        }

        [Fact]
        public void DeintializeBeforeTheUserIsCreatedDoesNothing()
        {
            Listener listener = new Listener();
            ISpacesAdapter adapter = new CSDKSpacesAdapter();
            adapter.AddListener(listener);
            // With the same empty token, Deintialize finds no user and raises nothing.
            adapter.Initialize("", "frank.early@example.com", new string[0]);

            adapter.Deintialize();
            DispatcherPump.Idle();

            Assert.Empty(listener.Events);
        }

        [Fact]
        public void DeintializeStopsTheUser()
        {
            Listener listener = new Listener();
            ISpacesAdapter adapter = Start("dave.leaving@example.com", listener);
            // Removed so that Dispose does not deinitialize this adapter a second time.
            _initialized.Remove(adapter);

            adapter.Deintialize();
            DispatcherPump.Until(() => listener.Events.Contains("OnMessagingServiceUnavailable"));

            Assert.Contains("OnMessagingServiceUnavailable", listener.Events);
        }
    }
}
