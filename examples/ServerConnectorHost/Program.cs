/*
 * Reads commands one line at a time from standard input, splits each into words and hands it to
 * the current session's server or Spaces adapter. After each command it drains the Dispatcher, so
 * callbacks queued by that command print before the next line is read. Sessions are created on
 * first use by "session" and kept for the life of the process in two dictionaries keyed by the
 * same name. The current name chooses which pair later commands reach. Each command's failures,
 * such as a missing word or an unparsable number, are caught and printed with the session name,
 * and the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using DesktopIntegration.Adapter;
using ServerConnector;

namespace ServerConnectorHost
{
    /// <summary>
    /// Does the console client's part for the server connector: opens named sessions, each a
    /// HehServer and a CSDKSpacesAdapter with listeners that print every event, and maps one typed
    /// command to each IHehServer and ISpacesAdapter method. Commands are read from standard
    /// input, one a line; after each one the thread's Dispatcher (to which the adapter's SDK
    /// client posts its callbacks) is pumped until it is idle.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Printed once at start and again by either dispatcher for any command it does not know.
        /// </summary>
        private const string Usage =
@"session <name>                         open or switch to a session (each has its own HehServer)
login <user> <password> [server] [port] [secure]
loginandload <user> <password> [server] [port] [secure]
logout | logoutblocking | loaddirectory | errorcode | presenceall
jid <uid> | uid <jid>
call <number> | answer <id> | drop <id> | hold <id> | retrieve <id> | mute <id> | unmute <id>
consult <id> <number> | transfer <id> <number> | complete <activeId> <heldId>
im <fromJid> <toJid> <text>
presence <jid> <mode> <type> <shared> <text>
spacesinit <accessToken> <selfEmail> [email ...]   Spaces: Initialize (the stand-in signs a user in as its token)
spacessend <email> <text> | spacesvalidate <email> ... | spacesvalid <email> | spacesdeinit
serverdown | serverup                   the stand-in server goes out of service, or comes back (every session hears it)
quit";

        /// <summary>
        /// Entries are added to both dictionaries together in the session branch, so a name found
        /// in one is found in the other. Nothing removes them, so switching back to a name reuses
        /// its existing server, adapter and their state.
        /// </summary>
        private static readonly Dictionary<string, IHehServer> Sessions = new Dictionary<string, IHehServer>();
        private static readonly Dictionary<string, ISpacesAdapter> SpacesSessions = new Dictionary<string, ISpacesAdapter>();

        public static void Main(string[] args)
        {
            Console.WriteLine(Usage);
            // Stays null until the first successful session command; until then every command
            // except session, serverdown, serverup and quit is refused.
            string current = null;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Runs of spaces or tabs count as one separator. A blank or whitespace-only line
                // yields no words and is skipped without pumping the Dispatcher.
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                // Quitting leaves before the Dispatcher is pumped again; end of input, where
                // ReadLine returns null, ends the loop as well.
                if (words[0] == "quit")
                {
                    break;
                }
                try
                {
                    if (words[0] == "session")
                    {
                        // With no name, words[1] throws before current is assigned, so the
                        // previous session stays current and the error is printed below.
                        current = words[1];
                        if (!Sessions.ContainsKey(current))
                        {
                            // Each listener is added right after its object is built and before
                            // the pair is stored, so both are in place before any later command
                            // reaches them.
                            IHehServer server = new HehServer();
                            server.AddListener(new EventPrinter(current));
                            Sessions.Add(current, server);
                            ISpacesAdapter spaces = new CSDKSpacesAdapter();
                            spaces.AddListener(new SpacesEventPrinter(current));
                            SpacesSessions.Add(current, spaces);
                        }
                        Console.WriteLine("[{0}] current session", current);
                    }
                    else if (words[0] == "serverdown")
                    {
                        // Acts on ServerOutage rather than on a session, so it works even before
                        // any session is open.
                        ServerOutage.TakeOutOfService();
                    }
                    else if (words[0] == "serverup")
                    {
                        ServerOutage.BringBack();
                    }
                    else if (current == null)
                    {
                        Console.WriteLine("Open a session first: session <name>");
                    }
                    else if (words[0].StartsWith("spaces"))
                    {
                        // Any word starting with "spaces" comes here, including unknown ones such
                        // as "spacesx", which then print Usage.
                        RunSpaces(current, SpacesSessions[current], words, line);
                    }
                    else
                    {
                        Run(current, Sessions[current], words, line);
                    }
                }
                catch (Exception ex)
                {
                    // current can still be null if the very first session command failed; a null
                    // argument prints as empty between the brackets.
                    Console.WriteLine("[{0}] {1}: {2}", current, words[0], ex.Message);
                }
                // Runs after every command, including failed ones, so callbacks posted by the
                // adapter's SDK client are handled on this thread before the next line is read.
                PumpDispatcher();
            }
        }

        /// <summary>
        /// Runs the callbacks posted to this thread's Dispatcher, and those they post in turn,
        /// until only lower priorities are left.
        /// </summary>
        private static void PumpDispatcher()
        {
            DispatcherFrame frame = new DispatcherFrame();
            // The Background-priority item that clears Continue is queued behind anything of
            // higher priority. PushFrame keeps dispatching until that item runs, then returns.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        private static void RunSpaces(string name, ISpacesAdapter adapter, string[] w, string line)
        {
            switch (w[0])
            {
                case "spacesinit":
                    // w[1] is the access token and w[2] the user's own email. The remaining words
                    // become the array of emails, which is empty when none are given.
                    adapter.Initialize(w[1], w[2], w.Skip(3).ToArray());
                    break;
                case "spacessend":
                    // Rest keeps the message's own spacing, which splitting into words would lose.
                    adapter.SendMessage(w[1], Rest(line, 2));
                    break;
                case "spacesvalidate":
                    adapter.ValidateEmailAddresses(w.Skip(1).ToArray());
                    break;
                case "spacesvalid":
                    Console.WriteLine("[{0}] IsEmailAddressValid: {1}", name, adapter.IsEmailAddressValid(w[1]));
                    break;
                case "spacesdeinit":
                    adapter.Deintialize();
                    break;
                default:
                    Console.WriteLine(Usage);
                    break;
            }
        }

        private static void Run(string name, IHehServer server, string[] w, string line)
        {
            switch (w[0])
            {
                case "login":
                    // Server, port and secure default to "localhost", "9443" and false. Secure is
                    // true only for the exact word "true", so "True" means false. For example,
                    // "login u1 pw" calls Login("u1", "pw", "localhost", "9443", false).
                    Console.WriteLine("[{0}] Login: {1}", name, server.Login(w[1], w[2], Arg(w, 3, "localhost"), Arg(w, 4, "9443"), Arg(w, 5, "false") == "true"));
                    break;
                case "loginandload":
                    server.LoginAndLoad(w[1], w[2], Arg(w, 3, "localhost"), Arg(w, 4, "9443"), Arg(w, 5, "false") == "true");
                    break;
                case "logout":
                    server.Logout();
                    break;
                case "logoutblocking":
                    server.LogoutBlocking();
                    break;
                case "loaddirectory":
                    server.LoadDirectory();
                    break;
                case "errorcode":
                    Console.WriteLine("[{0}] GetErrorCodeOnLoginFailure: {1}", name, server.GetErrorCodeOnLoginFailure());
                    break;
                case "jid":
                    Console.WriteLine("[{0}] GetJIDForUID: {1}", name, server.GetJIDForUID(w[1]));
                    break;
                case "uid":
                    Console.WriteLine("[{0}] GetUIDForJID: {1}", name, server.GetUIDForJID(w[1]));
                    break;
                case "presenceall":
                    // The out arrays are parallel: index i of each describes the same user. Only
                    // uids is checked for null, and the count printed is the method's return
                    // value, not an array length.
                    string[] uids, jids;
                    int[] modes, types;
                    bool[] shared;
                    int count = server.GetIMPresenceForAllUsers(out uids, out jids, out modes, out types, out shared);
                    Console.WriteLine("[{0}] GetIMPresenceForAllUsers: {1}", name, count);
                    for (int i = 0; uids != null && i < uids.Length; i++)
                    {
                        Console.WriteLine("[{0}]   uid={1} jid={2} mode={3} type={4} shared={5}", name, uids[i], jids[i], modes[i], types[i], shared[i]);
                    }
                    break;
                case "call":
                    server.MakeCall(w[1]);
                    break;
                case "answer":
                    server.AnswerCall(w[1]);
                    break;
                case "drop":
                    server.DropCall(w[1]);
                    break;
                case "hold":
                    server.HoldCall(w[1]);
                    break;
                case "retrieve":
                    server.RetrieveCall(w[1]);
                    break;
                case "mute":
                    server.MuteCall(w[1]);
                    break;
                case "unmute":
                    server.UnMuteCall(w[1]);
                    break;
                case "consult":
                    server.Consult(w[1], w[2]);
                    break;
                case "transfer":
                    server.SingleStepTransfer(w[1], w[2]);
                    break;
                case "complete":
                    server.CompleteTransfer(w[1], w[2]);
                    break;
                case "im":
                    // Both JIDs are single words; the message is everything from the fourth word
                    // on, spacing kept.
                    server.SendInstantMessage(w[1], w[2], Rest(line, 3));
                    break;
                case "presence":
                    // The argument order differs from the typed order: the text, taken from the
                    // sixth word on, goes before mode, type and shared. For example, "presence j 1
                    // 2 true Back soon" calls SetPresenceState("j", "Back soon", 1, 2, true). A
                    // bad number or boolean throws, and Main reports it.
                    server.SetPresenceState(w[1], Rest(line, 5), int.Parse(w[2]), int.Parse(w[3]), bool.Parse(w[4]));
                    break;
                default:
                    Console.WriteLine(Usage);
                    break;
            }
        }

        /// <summary>
        /// Returns the fallback when the line has too few words; for example, with three words
        /// Arg(w, 3, "localhost") gives "localhost".
        /// </summary>
        private static string Arg(string[] words, int index, string fallback)
        {
            return words.Length > index ? words[index] : fallback;
        }

        /// <summary>The line from its word at index on, so that a text keeps its spaces.</summary>
        private static string Rest(string line, int index)
        {
            // Limiting Split to index + 1 parts leaves everything after the first index words in
            // the last part. For example, "im a b hello  there" with index 3 gives "hello  there",
            // double space kept. With too few words the result is "".
            string[] parts = line.Trim().Split(new[] { ' ', '\t' }, index + 1, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > index ? parts[index] : "";
        }

        /// <summary>The client's listener of a Spaces adapter: prints every event.</summary>
        private class SpacesEventPrinter : ISpacesEvents
        {
            /// <summary>
            /// Prefixes each printed line, so interleaved output from several sessions can be told
            /// apart.
            /// </summary>
            private readonly string _name;

            public SpacesEventPrinter(string name)
            {
                _name = name;
            }

            public void OnInstantMessageReceived(string email, string msg, string receivedDate) { Console.WriteLine("[{0}] OnInstantMessageReceived {1} {2} {3}", _name, email, msg, receivedDate); }
            public void OnInitializationComplete(bool success, int errorCode) { Console.WriteLine("[{0}] OnInitializationComplete {1} {2}", _name, success, errorCode); }
            public void OnMessagingServiceUnavailable() { Console.WriteLine("[{0}] OnMessagingServiceUnavailable", _name); }
        }

        /// <summary>
        /// The client's listener: prints every event and keeps the client's idea of its active
        /// call, which HehServer asks for through GetActiveCall.
        /// </summary>
        private class EventPrinter : IHehServerEvents
        {
            private readonly string _name;
            /// <summary>
            /// Empty means no active call. It is set when a call connects unheld or is retrieved,
            /// and cleared only when the call cleared or held is this one.
            /// </summary>
            private string _activeCall = "";

            public EventPrinter(string name)
            {
                _name = name;
            }

            private void Print(string evt, params object[] values)
            {
                // Arrays print bracketed and comma-joined, so an int[] holding 1 and 2 prints as
                // [1,2]; other values print through their ToString, and null prints as empty.
                Console.WriteLine("[{0}] {1} {2}", _name, evt, String.Join(" ", values.Select(v => v is Array ? "[" + String.Join(",", ((Array)v).Cast<object>()) + "]" : v)));
            }

            public void LoginSucceeded() { Print("LoginSucceeded"); }
            public void LoginFailed() { Print("LoginFailed"); }
            public void IncomingCall(string number, string connectionId, string callingPartyName) { Print("IncomingCall", number, connectionId, callingPartyName); }
            public void OnCallDelivered(string calledNumber, string alertingNumber, string connectionId, string calledPartyName) { Print("OnCallDelivered", calledNumber, alertingNumber, connectionId, calledPartyName); }

            public void OnCallConnected(string calledNumber, string connectedNumber, string callingNumber, string connectionId, bool bHeld, string connectedPartyName, string callingPartyName)
            {
                // A call that connects already held does not become active, so the previous active
                // call stays.
                if (!bHeld)
                {
                    _activeCall = connectionId;
                }
                Print("OnCallConnected", calledNumber, connectedNumber, callingNumber, connectionId, bHeld, connectedPartyName, callingPartyName);
            }

            public void OnCallCleared(string connectionId)
            {
                Forget(connectionId);
                Print("OnCallCleared", connectionId);
            }

            public void OnPrimaryServerUp() { Print("OnPrimaryServerUp"); }
            public void LogoutSucceeded() { Print("LogoutSucceeded"); }
            public void LogoutFailed() { Print("LogoutFailed"); }
            public void ServerLinkDown() { Print("ServerLinkDown"); }

            public void OnHeldCall(string connectionId)
            {
                Forget(connectionId);
                Print("OnHeldCall", connectionId);
            }

            public void OnCallMuted(string connectionId, bool isMuteOn) { Print("OnCallMuted", connectionId, isMuteOn); }
            public void OnCallUnMuted(string connectionId, bool isMuteOn) { Print("OnCallUnMuted", connectionId, isMuteOn); }

            public void OnRetrievedCall(string connectionId)
            {
                // A retrieved call becomes active even if another call was active, replacing it.
                _activeCall = connectionId;
                Print("OnRetrievedCall", connectionId);
            }

            public void OnAlertingCall(string calledNumber, string alertingNumber, string connectionId, string calledPartyName) { Print("OnAlertingCall", calledNumber, alertingNumber, connectionId, calledPartyName); }
            public void OnConsultedCall(string originalCallId, string consultedCallId, string consulter, string consultee) { Print("OnConsultedCall", originalCallId, consultedCallId, consulter, consultee); }
            public void OnInstantMessageReceived(string jid, string msg) { Print("OnInstantMessageReceived", jid, msg); }
            public void OnIMPresenceChange(string[] uids, string[] jids, int[] modes, int[] types, bool[] shared) { Print("OnIMPresenceChange", uids, jids, modes, types, shared); }

            public string GetActiveCall()
            {
                // Each query is printed, so the console shows when and how often the server asks.
                Print("GetActiveCall", _activeCall);
                return _activeCall;
            }

            private void Forget(string connectionId)
            {
                // Clearing or holding some other call leaves the active one in place; only a
                // matching id resets it.
                if (_activeCall == connectionId)
                {
                    _activeCall = "";
                }
            }
        }
    }
}
