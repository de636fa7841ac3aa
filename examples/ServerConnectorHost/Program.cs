using System;
using System.Collections.Generic;
using System.Linq;
using ServerConnector;

namespace ServerConnectorHost
{
    /// <summary>
    /// Does the console client's part for the server connector: opens named sessions, each a
    /// HehServer with a listener that prints every event, and maps one typed command to each
    /// IHehServer method. Commands are read from standard input, one a line.
    /// </summary>
    public static class Program
    {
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
quit";

        private static readonly Dictionary<string, IHehServer> Sessions = new Dictionary<string, IHehServer>();

        public static void Main(string[] args)
        {
            Console.WriteLine(Usage);
            string current = null;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words[0] == "quit")
                {
                    break;
                }
                try
                {
                    if (words[0] == "session")
                    {
                        current = words[1];
                        if (!Sessions.ContainsKey(current))
                        {
                            IHehServer server = new HehServer();
                            server.AddListener(new EventPrinter(current));
                            Sessions.Add(current, server);
                        }
                        Console.WriteLine("[{0}] current session", current);
                    }
                    else if (current == null)
                    {
                        Console.WriteLine("Open a session first: session <name>");
                    }
                    else
                    {
                        Run(current, Sessions[current], words, line);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[{0}] {1}: {2}", current, words[0], ex.Message);
                }
            }
        }

        private static void Run(string name, IHehServer server, string[] w, string line)
        {
            switch (w[0])
            {
                case "login":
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
                    server.SendInstantMessage(w[1], w[2], Rest(line, 3));
                    break;
                case "presence":
                    server.SetPresenceState(w[1], Rest(line, 5), int.Parse(w[2]), int.Parse(w[3]), bool.Parse(w[4]));
                    break;
                default:
                    Console.WriteLine(Usage);
                    break;
            }
        }

        private static string Arg(string[] words, int index, string fallback)
        {
            return words.Length > index ? words[index] : fallback;
        }

        /// <summary>The line from its word at index on, so that a text keeps its spaces.</summary>
        private static string Rest(string line, int index)
        {
            string[] parts = line.Trim().Split(new[] { ' ', '\t' }, index + 1, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > index ? parts[index] : "";
        }

        /// <summary>
        /// The client's listener: prints every event and keeps the client's idea of its active
        /// call, which HehServer asks for through GetActiveCall.
        /// </summary>
        private class EventPrinter : IHehServerEvents
        {
            private readonly string _name;
            private string _activeCall = "";

            public EventPrinter(string name)
            {
                _name = name;
            }

            private void Print(string evt, params object[] values)
            {
                Console.WriteLine("[{0}] {1} {2}", _name, evt, String.Join(" ", values.Select(v => v is Array ? "[" + String.Join(",", ((Array)v).Cast<object>()) + "]" : v)));
            }

            public void LoginSucceeded() { Print("LoginSucceeded"); }
            public void LoginFailed() { Print("LoginFailed"); }
            public void IncomingCall(string number, string connectionId, string callingPartyName) { Print("IncomingCall", number, connectionId, callingPartyName); }
            public void OnCallDelivered(string calledNumber, string alertingNumber, string connectionId, string calledPartyName) { Print("OnCallDelivered", calledNumber, alertingNumber, connectionId, calledPartyName); }

            public void OnCallConnected(string calledNumber, string connectedNumber, string callingNumber, string connectionId, bool bHeld, string connectedPartyName, string callingPartyName)
            {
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
                _activeCall = connectionId;
                Print("OnRetrievedCall", connectionId);
            }

            public void OnAlertingCall(string calledNumber, string alertingNumber, string connectionId, string calledPartyName) { Print("OnAlertingCall", calledNumber, alertingNumber, connectionId, calledPartyName); }
            public void OnConsultedCall(string originalCallId, string consultedCallId, string consulter, string consultee) { Print("OnConsultedCall", originalCallId, consultedCallId, consulter, consultee); }
            public void OnInstantMessageReceived(string jid, string msg) { Print("OnInstantMessageReceived", jid, msg); }
            public void OnIMPresenceChange(string[] uids, string[] jids, int[] modes, int[] types, bool[] shared) { Print("OnIMPresenceChange", uids, jids, modes, types, shared); }

            public string GetActiveCall()
            {
                Print("GetActiveCall", _activeCall);
                return _activeCall;
            }

            private void Forget(string connectionId)
            {
                if (_activeCall == connectionId)
                {
                    _activeCall = "";
                }
            }
        }
    }
}
