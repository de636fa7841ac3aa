/*
 * Drives HehServer through IHehServer the way a console client does, recording every callback a
 * Listener receives as one space-joined string and asserting on those strings. Tests open
 * logged-in sessions with Open, which registers each Session in _sessions. Call places a call,
 * reads the new call id from the called side's last event, and records it in both sessions' Calls
 * sets. Dispose, which xUnit runs after each test, drops every recorded call id and logs each
 * registered session out, because calls outlive a test in the server. Results of LoginAndLoad and
 * Logout are awaited with WaitFor; other events are asserted straight after the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DesktopIntegration.Adapter;
using ServerConnector;
using Xunit;

namespace Tests.ServerConnector
{
    /// <summary>
    /// HehServer as the console client uses it: through IHehServer, with a listener, over the
    /// stand-in adapter and its directory (alice 201, bob 202, carol 203, dave 204).
    /// </summary>
    public class HehServerTests : IDisposable
    {
        /// <summary>
        /// The UID the directory maps to bob's JID; the login-and-load test looks it up in both
        /// directions.
        /// </summary>
        private const string BobGuid = "5d2b1a60-0c1e-4e53-9f0e-2f6f5b1c0202";
        /// <summary>
        /// Every session a test registers, whether opened through Open or built by hand. Dispose
        /// walks this list, so a server that is never added here is not logged out by it.
        /// </summary>
        private readonly List<Session> _sessions = new List<Session>();

        /// <summary>
        /// Records each callback as its name followed by its arguments, all joined by single
        /// spaces. OnCallDelivered keeps only the connection id.
        /// </summary>
        private class Listener : IHehServerEvents
        {
            /// <summary>
            /// Guarded by locking the list itself, since callbacks may arrive on a thread other
            /// than the test's.
            /// </summary>
            private readonly List<string> _events = new List<string>();
            /// <summary>
            /// Returned by GetActiveCall to the server. Empty means no active call is named, and
            /// RetrieveCall then only retrieves.
            /// </summary>
            public string ActiveCall = "";

            public List<string> Events
            {
                // Returns a copy taken under the lock, so a caller can enumerate it while events
                // keep arriving. Each read is a new snapshot.
                get { lock (_events) { return _events.ToList(); } }
            }

            public void Clear()
            {
                // Tests call this to discard earlier events before the step under check.
                lock (_events) { _events.Clear(); }
            }

            /// <summary>Waits for an event raised on another thread.</summary>
            public void WaitFor(string evt)
            {
                // Polls at most 100 times, 50 ms apart (about five seconds), stopping early once
                // the event is present. The assertion then fails the test if it never came.
                for (int i = 0; i < 100 && !Events.Contains(evt); i++)
                {
                    Thread.Sleep(50);
                }
                Assert.Contains(evt, Events);
            }

            private void Add(params object[] values)
            {
                // String.Join over objects uses each value's ToString: Add("OnCallMuted", "c7",
                // true) stores "OnCallMuted c7 True".
                lock (_events) { _events.Add(String.Join(" ", values)); }
            }

            public void LoginSucceeded() { Add("LoginSucceeded"); }
            public void LoginFailed() { Add("LoginFailed"); }
            public void IncomingCall(string number, string connectionId, string callingPartyName) { Add("IncomingCall", number, connectionId, callingPartyName); }
            public void OnCallDelivered(string calledNumber, string alertingNumber, string connectionId, string calledPartyName) { Add("OnCallDelivered", connectionId); }
            public void OnCallConnected(string calledNumber, string connectedNumber, string callingNumber, string connectionId, bool bHeld, string connectedPartyName, string callingPartyName)
            {
                // Seven fields follow the name: called, connected, calling, id, held flag,
                // connected party name, calling party name.
                Add("OnCallConnected", calledNumber, connectedNumber, callingNumber, connectionId, bHeld, connectedPartyName, callingPartyName);
            }
            public void OnCallCleared(string connectionId) { Add("OnCallCleared", connectionId); }
            public void OnPrimaryServerUp() { Add("OnPrimaryServerUp"); }
            public void LogoutSucceeded() { Add("LogoutSucceeded"); }
            public void LogoutFailed() { Add("LogoutFailed"); }
            public void ServerLinkDown() { Add("ServerLinkDown"); }
            public void OnHeldCall(string connectionId) { Add("OnHeldCall", connectionId); }
            public void OnCallMuted(string connectionId, bool isMuteOn) { Add("OnCallMuted", connectionId, isMuteOn); }
            public void OnCallUnMuted(string connectionId, bool isMuteOn) { Add("OnCallUnMuted", connectionId, isMuteOn); }
            public void OnRetrievedCall(string connectionId) { Add("OnRetrievedCall", connectionId); }
            public void OnAlertingCall(string calledNumber, string alertingNumber, string connectionId, string calledPartyName) { Add("OnAlertingCall", calledNumber, alertingNumber, connectionId, calledPartyName); }
            public void OnConsultedCall(string originalCallId, string consultedCallId, string consulter, string consultee) { Add("OnConsultedCall", originalCallId, consultedCallId, consulter, consultee); }
            public void OnInstantMessageReceived(string jid, string msg) { Add("OnInstantMessageReceived", jid, msg); }
            public void OnIMPresenceChange(string[] uids, string[] jids, int[] modes, int[] types, bool[] shared)
            {
                // Each array becomes one comma-joined field, so the space-separated positions stay
                // fixed whatever the array lengths.
                Add("OnIMPresenceChange", String.Join(",", uids), String.Join(",", jids), String.Join(",", modes), String.Join(",", types), String.Join(",", shared));
            }
            /// <summary>
            /// The server consults this when retrieving while the client has two calls.
            /// </summary>
            public string GetActiveCall() { return ActiveCall; }
        }

        private class Session
        {
            /// <summary>
            /// Each session owns its own server and listener. Calls is a set, so adding the same id
            /// from several places is harmless.
            /// </summary>
            public readonly IHehServer Server = new HehServer();
            public readonly Listener Listener = new Listener();
            public readonly HashSet<string> Calls = new HashSet<string>();
        }

        /// <summary>
        /// The listener is attached before Login so that events raised during login, such as the
        /// replay of calls already up, are captured. The session is registered before the
        /// assertion, so Dispose still logs it out if Login fails. The password is the user plus
        /// the extension, e.g. "bob" and "202" give "bob202".
        /// </summary>
        private Session Open(string user, string extension)
        {
            Session session = new Session();
            session.Server.AddListener(session.Listener);
            _sessions.Add(session);
            Assert.True(session.Server.Login(user, user + extension, "localhost", "9443", false));
            return session;
        }

        /// <summary>Calls from caller to the called session's extension and returns the call id.</summary>
        private static string Call(Session caller, Session called, string extension)
        {
            caller.Server.MakeCall(extension);
            // Relies on MakeCall having delivered IncomingCall to the called listener before it
            // returns. The event reads "IncomingCall <number> <id> <name>", so element 2 is the
            // id: "IncomingCall 201 c7 alice" yields "c7".
            string id = called.Listener.Events.Last().Split(' ')[2];
            // Tracked on both sides so cleanup reaches it whichever session still holds it.
            // Dropping an id that is already cleared raises nothing.
            caller.Calls.Add(id);
            called.Calls.Add(id);
            return id;
        }

        public void Dispose()
        {
            // Calls live in the stand-in server across tests: drop whatever a test left up.
            foreach (Session session in _sessions)
            {
                foreach (string id in session.Calls)
                {
                    // InvalidOperationException is what call control throws once a server is
                    // logged out. It is swallowed so the remaining drops and the logout still run.
                    try { session.Server.DropCall(id); } catch (InvalidOperationException) { }
                }
                session.Server.LogoutBlocking();
            }
        }

        [Fact]
        public void Login_AcceptsTheRightPasswordAndKeepsTheFailureCodeOfAWrongOne()
        {
            IHehServer server = new HehServer();
            // A wrong password for a known user sets failure code 1, read back from the same
            // server.
            Assert.False(server.Login("alice", "wrong", "localhost", "9443", false));
            Assert.Equal(1, server.GetErrorCodeOnLoginFailure());
            // An unknown user fails too; its code is not checked.
            Assert.False(server.Login("nobody", "alice201", "localhost", "9443", false));
            // The same instance can still log in after failed attempts.
            Assert.True(server.Login("alice", "alice201", "localhost", "9443", false));
            server.LogoutBlocking();
        }

        [Fact]
        public void LoginAndLoad_RaisesLoginSucceededWithTheDirectoryMapsLoaded()
        {
            // Built by hand because LoginAndLoad reports its result through the listener, not a
            // return value.
            Session session = new Session();
            _sessions.Add(session);
            session.Server.AddListener(session.Listener);
            session.Server.LoginAndLoad("alice", "alice201", "localhost", "9443", false);
            // The maps are only read once LoginSucceeded has arrived.
            session.Listener.WaitFor("LoginSucceeded");

            Assert.Equal("bob@example.com", session.Server.GetJIDForUID(BobGuid));
            // JID lookup ignores case: the mixed-case form finds the same UID.
            Assert.Equal(BobGuid, session.Server.GetUIDForJID("Bob@Example.com"));
            // UIDs "0" and "1" map to fixed group entries in both directions.
            Assert.Equal("everyone@example.com", session.Server.GetJIDForUID("0"));
            Assert.Equal("mybuddy@example.com", session.Server.GetJIDForUID("1"));
            Assert.Equal("1", session.Server.GetUIDForJID("mybuddy@example.com"));
            // An unknown UID gives the empty string, not null or an exception.
            Assert.Equal("", session.Server.GetJIDForUID("no-such-uid"));
        }

        [Fact]
        public void LoginAndLoad_RaisesLoginFailedForAWrongPassword()
        {
            IHehServer server = new HehServer();
            Listener listener = new Listener();
            server.AddListener(listener);
            server.LoginAndLoad("bob", "wrong", "localhost", "9443", false);
            listener.WaitFor("LoginFailed");
            Assert.DoesNotContain("LoginSucceeded", listener.Events);
        }

        [Fact]
        public void Logout_BeforeALoginRaisesNothingAndLeavesTheProcessRunning()
        {
            IHehServer server = new HehServer();
            Listener listener = new Listener();
            server.AddListener(listener);

            // Any exception escaping on another thread during Logout lands here. The sleep gives
            // such a thread time to fail before the handler is removed in finally.
            object unhandled = null;
            UnhandledExceptionEventHandler onUnhandled = (s, e) => unhandled = e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += onUnhandled;
            try
            {
                server.Logout();
                Thread.Sleep(200);
            }
            finally
            {
                AppDomain.CurrentDomain.UnhandledException -= onUnhandled;
            }

            Assert.Null(unhandled);
            // Without a login, neither LogoutSucceeded nor LogoutFailed is raised.
            Assert.Empty(listener.Events);
        }

        [Fact]
        public void LogoutAndLogoutBlocking_RaiseLogoutSucceededAndEndTheSession()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");

            // Logout reports later, hence WaitFor. LogoutBlocking below has already raised its
            // event by the time it returns.
            bob.Server.Logout();
            bob.Listener.WaitFor("LogoutSucceeded");
            // Calling a logged-out extension raises nothing on either side and throws nothing.
            alice.Server.MakeCall("202");
            Assert.Empty(alice.Listener.Events);
            Assert.DoesNotContain(bob.Listener.Events, e => e.StartsWith("IncomingCall"));

            alice.Server.LogoutBlocking();
            Assert.Equal(new[] { "LogoutSucceeded" }, alice.Listener.Events);
            // Call control on a server that is itself logged out throws, unlike a call to a
            // logged-out peer.
            Assert.Throws<InvalidOperationException>(() => alice.Server.MakeCall("202"));
        }

        [Fact]
        public void Call_IsMadeAnsweredAndDroppedBetweenTwoUsers()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");

            string id = Call(alice, bob, "202");
            // The caller hears alerting with called number, its own number, the id and the called
            // name. The called side hears calling number, id and calling name.
            Assert.Equal(new[] { "OnAlertingCall 202 201 " + id + " bob" }, alice.Listener.Events);
            Assert.Equal(new[] { "IncomingCall 201 " + id + " alice" }, bob.Listener.Events);

            bob.Server.AnswerCall(id);
            // Both parties get the identical connected event, with the held flag False.
            string connected = "OnCallConnected 202 202 201 " + id + " False bob alice";
            Assert.Equal(connected, alice.Listener.Events.Last());
            Assert.Equal(connected, bob.Listener.Events.Last());

            alice.Server.DropCall(id);
            Assert.Equal("OnCallCleared " + id, alice.Listener.Events.Last());
            Assert.Equal("OnCallCleared " + id, bob.Listener.Events.Last());

            // Once cleared, the id is no longer tracked and call control on it does nothing.
            alice.Listener.Clear();
            // After the clear, hold and drop on that id are ignored.
            alice.Server.HoldCall(id);
            alice.Server.DropCall(id);
            Assert.Empty(alice.Listener.Events);
        }

        [Fact]
        public void HoldAndRetrieve_OneCallAndTheAlternateCaseWithTwo()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");
            Session carol = Open("carol", "203");
            string first = Call(alice, bob, "202");
            bob.Server.AnswerCall(first);

            alice.Server.HoldCall(first);
            // Hold and retrieve are reported to both parties.
            Assert.Equal("OnHeldCall " + first, alice.Listener.Events.Last());
            Assert.Equal("OnHeldCall " + first, bob.Listener.Events.Last());
            alice.Server.RetrieveCall(first);
            Assert.Equal("OnRetrievedCall " + first, alice.Listener.Events.Last());
            Assert.Equal("OnRetrievedCall " + first, bob.Listener.Events.Last());

            // The first call is held and the second answered, leaving the caller with one held and
            // one connected call.
            alice.Server.HoldCall(first);
            string second = Call(alice, carol, "203");
            carol.Server.AnswerCall(second);

            // With two calls the client names its active call, and the two are swapped.
            alice.Listener.ActiveCall = second;
            alice.Listener.Clear();
            alice.Server.RetrieveCall(first);
            // The swap is reported as hold of the active call, then retrieve of the requested one,
            // each also heard by its own peer.
            Assert.Equal(new[] { "OnHeldCall " + second, "OnRetrievedCall " + first }, alice.Listener.Events);
            Assert.Equal("OnHeldCall " + second, carol.Listener.Events.Last());
            Assert.Equal("OnRetrievedCall " + first, bob.Listener.Events.Last());

            // With no active call named, the requested call is only retrieved.
            alice.Server.HoldCall(first);
            alice.Listener.ActiveCall = "";
            alice.Listener.Clear();
            alice.Server.RetrieveCall(second);
            Assert.Equal(new[] { "OnRetrievedCall " + second }, alice.Listener.Events);
        }

        [Fact]
        public void MuteAndUnMute_RaiseOnCallMutedAndOnCallUnMuted()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");
            string id = Call(alice, bob, "202");
            bob.Server.AnswerCall(id);
            alice.Listener.Clear();
            bob.Listener.Clear();

            alice.Server.MuteCall(id);
            alice.Server.UnMuteCall(id);
            // An unknown id raises nothing and throws nothing.
            alice.Server.MuteCall("no-such-call");
            // The bool carries the new mute state. The peer hears neither event.
            Assert.Equal(new[] { "OnCallMuted " + id + " True", "OnCallUnMuted " + id + " False" }, alice.Listener.Events);
            Assert.Empty(bob.Listener.Events);
        }

        [Fact]
        public void Transfer_ConsultThenCompleteAndSingleStep()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");
            Session carol = Open("carol", "203");
            Session dave = Open("dave", "204");
            // Here the second user calls the first, so the first is the called party who then
            // consults.
            string original = Call(bob, alice, "201");
            alice.Server.AnswerCall(original);

            alice.Server.Consult(original, "203");
            // The consultation id is read from the consultee's IncomingCall, as Call does, and
            // tracked by hand.
            string consultation = carol.Listener.Events.Last().Split(' ')[2];
            alice.Calls.Add(consultation);
            carol.Calls.Add(consultation);
            Assert.Equal("OnHeldCall " + original, bob.Listener.Events.Last());
            Assert.Equal("IncomingCall 201 " + consultation + " alice", carol.Listener.Events.Last());
            // The fields are original id, consultation id, consulter extension and consultee
            // extension.
            Assert.Equal("OnConsultedCall " + original + " " + consultation + " 201 203", alice.Listener.Events.Last());
            carol.Server.AnswerCall(consultation);

            // Both calls must be tracked: with an unknown one nothing happens.
            alice.Listener.Clear();
            // CompleteTransfer acts only when both ids are tracked; one unknown id makes it do
            // nothing.
            alice.Server.CompleteTransfer(consultation, "no-such-call");
            Assert.Empty(alice.Listener.Events);

            alice.Server.CompleteTransfer(consultation, original);
            // The transferring party hears both of its calls cleared, original first. The original
            // caller and the consultee are then connected under the consultation id.
            Assert.Equal(new[] { "OnCallCleared " + original, "OnCallCleared " + consultation }, alice.Listener.Events);
            // The original caller hears the clear just before the connected event, hence second
            // from last.
            Assert.Equal("OnCallCleared " + original, bob.Listener.Events[bob.Listener.Events.Count - 2]);
            string connected = "OnCallConnected 203 203 202 " + consultation + " False carol bob";
            Assert.Equal(connected, bob.Listener.Events.Last());
            Assert.Equal(connected, carol.Listener.Events.Last());
            // The original caller now shares the consultation id, so it is tracked for cleanup.
            bob.Calls.Add(consultation);

            // The transferring party's leg clears, and the remaining party hears alerting towards
            // 204 under the same id.
            carol.Server.SingleStepTransfer(consultation, "204");
            Assert.Equal("OnCallCleared " + consultation, carol.Listener.Events.Last());
            Assert.Equal("OnAlertingCall 204 202 " + consultation + " dave", bob.Listener.Events.Last());
            Assert.Equal("IncomingCall 202 " + consultation + " bob", dave.Listener.Events.Last());
            dave.Calls.Add(consultation);
        }

        [Fact]
        public void SendInstantMessage_ArrivesAsOnInstantMessageReceived()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");

            alice.Server.SendInstantMessage("alice@example.com", "bob@example.com", "hello bob");
            Assert.Equal(new[] { "OnInstantMessageReceived alice@example.com hello bob" }, bob.Listener.Events);
            // The sender receives no echo of its own message.
            Assert.Empty(alice.Listener.Events);
        }

        [Fact]
        public void Presence_SetStateReachesOthersAndGetAllSkipsEveryoneAndMybuddy()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");
            // Open does not load the directory, unlike LoginAndLoad, so the receiving session
            // loads it here.
            bob.Server.LoadDirectory();

            alice.Server.SetPresenceState("alice@example.com", "at lunch", 3, 2, true);
            // One change arrives as single-entry arrays: UID, JID, mode 3, type 2, shared True.
            Assert.Equal(new[] { "OnIMPresenceChange 5d2b1a60-0c1e-4e53-9f0e-2f6f5b1c0201 alice@example.com 3 2 True" }, bob.Listener.Events);
            Assert.Empty(alice.Listener.Events);

            string[] uids, jids;
            int[] modes, types;
            bool[] shared;
            int count = bob.Server.GetIMPresenceForAllUsers(out uids, out jids, out modes, out types, out shared);
            // Four users are filled in arrays of length six; the two unused slots stay null.
            Assert.Equal(4, count);
            Assert.Equal(6, jids.Length);
            // Only the non-null JIDs are compared, sorted, so slot order is not assumed.
            Assert.Equal(new[] { "alice@example.com", "bob@example.com", "carol@example.com", "dave@example.com" }, jids.Where(j => j != null).OrderBy(j => j));
            int a = Array.IndexOf(jids, "alice@example.com");
            Assert.Equal("5d2b1a60-0c1e-4e53-9f0e-2f6f5b1c0201", uids[a]);
            // The state set earlier is read back at that user's index.
            Assert.Equal(new object[] { 3, 2, true }, new object[] { modes[a], types[a], shared[a] });
        }

        [Fact]
        public void ServerOutage_EachSessionHearsTheLinkDownOnceAndThePrimaryServerUp()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");

            // A second TakeOutOfService while already out raises no second ServerLinkDown.
            // ServerOutage is static, so it reaches every session.
            ServerOutage.TakeOutOfService();
            ServerOutage.TakeOutOfService();
            ServerOutage.BringBack();

            Assert.Equal(new[] { "ServerLinkDown", "OnPrimaryServerUp" }, alice.Listener.Events);
            Assert.Equal(new[] { "ServerLinkDown", "OnPrimaryServerUp" }, bob.Listener.Events);
        }

        [Fact]
        public void Login_ReplaysTheCallsAlreadyUpThroughTheSnapshot()
        {
            Session alice = Open("alice", "201");
            Session bob = Open("bob", "202");
            string id = Call(alice, bob, "202");
            bob.Server.AnswerCall(id);

            // The caller's console starts again: alerting, then connected.
            Session alice2 = Open("alice", "201");
            alice2.Calls.Add(id);
            Assert.Equal(new[] { "OnAlertingCall 202 201 " + id + " bob", "OnCallConnected 202 201 201 " + id + " False alice alice" }, alice2.Listener.Events);

            // The called console, with the call held by the caller: incoming, connected as held, held.
            alice2.Server.HoldCall(id);
            Session bob2 = Open("bob", "202");
            bob2.Calls.Add(id);
            Assert.Equal(new[] { "IncomingCall 201 " + id + " alice", "OnCallConnected 202 201 201 " + id + " True bob alice", "OnHeldCall " + id }, bob2.Listener.Events);

            // The new sessions are the ones that hear the call from now on.
            alice2.Server.DropCall(id);
            // From the re-login on, call events go to the newer session; the earlier one no longer
            // hears the clear.
            Assert.Equal("OnCallCleared " + id, bob2.Listener.Events.Last());
            Assert.DoesNotContain("OnCallCleared " + id, bob.Listener.Events);
        }
    }
}
