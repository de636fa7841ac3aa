// Stand-in for the server behind the adapter library (the portal and the telephone system), kept
// in process: a directory read from directory.txt, the sessions of the logged-in users, their calls
// and their presence. Events are raised on the thread of the request that caused them, through
// the INotification of each party's session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using mdmBrowser;

namespace DesktopIntegration.Adapter
{
    internal class DirectoryUser
    {
        public string Extension;
        public string Name;
        public string Jid;
        public string Guid;
        public string Password;
    }

    internal class ServerCall
    {
        public string Id;
        public DirectoryUser Calling;
        public DirectoryUser Called;
        public bool Connected;
        public DirectoryUser HeldBy;

        public ConnectionID ConnectionId
        {
            get { return new ConnectionID { Items = new object[] { Id } }; }
        }

        public DirectoryUser Other(DirectoryUser party)
        {
            return party == Calling ? Called : Calling;
        }
    }

    internal static class AdapterServer
    {
        private static readonly object Sync = new object();
        private static List<DirectoryUser> _directory;
        private static readonly Dictionary<string, OnexPAdapter> Sessions = new Dictionary<string, OnexPAdapter>();
        private static readonly Dictionary<string, ServerCall> Calls = new Dictionary<string, ServerCall>();
        private static readonly Dictionary<string, PresenceState> Presence = new Dictionary<string, PresenceState>(StringComparer.OrdinalIgnoreCase);
        private static int _lastCallId;
        private static bool _outOfService;

        private static List<DirectoryUser> Directory
        {
            get
            {
                if (_directory == null)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "directory.txt");
                    _directory = File.ReadAllLines(path)
                        .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                        .Select(line => line.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        .Select(f => new DirectoryUser { Extension = f[0], Name = f[1], Jid = f[2], Guid = f[3], Password = f[4] })
                        .ToList();
                }
                return _directory;
            }
        }

        public static bool Login(OnexPAdapter adapter, ClientConfig config, out userLoginResponseLoginFailureCode loginFailureCode,
            out userLoginResponseXmppConnectionFailureCode xmppConnectionFailureCode)
        {
            lock (Sync)
            {
                xmppConnectionFailureCode = userLoginResponseXmppConnectionFailureCode.Successfully;
                DirectoryUser user = Directory.FirstOrDefault(u => String.Equals(u.Name, config.uName, StringComparison.OrdinalIgnoreCase));
                if (user == null || user.Password != config.pwd)
                {
                    loginFailureCode = userLoginResponseLoginFailureCode.InvalidCredentials;
                    return false;
                }
                loginFailureCode = userLoginResponseLoginFailureCode.Successfully;
                config.extn = user.Extension;
                adapter.ClientApplication.Config = config;
                adapter.ClientApplication.SessionId = System.Guid.NewGuid().ToString();
                adapter.User = user;
                // A second login of the same user takes the session over from the first.
                Sessions[user.Extension] = adapter;
                return true;
            }
        }

        public static void Logout(OnexPAdapter adapter)
        {
            lock (Sync)
            {
                OnexPAdapter session;
                if (adapter.User != null && Sessions.TryGetValue(adapter.User.Extension, out session) && session == adapter)
                {
                    Sessions.Remove(adapter.User.Extension);
                }
                adapter.User = null;
            }
        }

        /// <summary>
        /// Takes the server out of service or brings it back: each logged-in session hears, once
        /// per change, that its link is down, or that the primary server is active again.
        /// </summary>
        public static void SetInService(bool inService)
        {
            lock (Sync)
            {
                if (_outOfService != inService)
                {
                    return;
                }
                _outOfService = !inService;
                foreach (OnexPAdapter session in Sessions.Values.ToList())
                {
                    if (inService)
                    {
                        session.ClientApplication.PrimaryServerStateChanged(true);
                    }
                    else
                    {
                        session.ClientApplication.ServerLinkDown();
                    }
                }
            }
        }

        public static List<directoryContact> GetDirectory(OnexPAdapter adapter)
        {
            lock (Sync)
            {
                Me(adapter);
                return Directory.Select(u => new directoryContact { contactType = ContactType.user, primaryPhone = u.Extension, sysJID = u.Jid }).ToList();
            }
        }

        public static UserGuidDataList GetUserGUIDData(OnexPAdapter adapter)
        {
            lock (Sync)
            {
                Me(adapter);
                return new UserGuidDataList { userGuidData = Directory.Select(u => new UserGuidData { extn = u.Extension, guid = u.Guid }).ToArray() };
            }
        }

        /// <summary>Replays the calls the user is in, with the services each call's state allows.</summary>
        public static void GetDeviceSnapshot(OnexPAdapter adapter)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                foreach (ServerCall call in Calls.Values.Where(c => c.Calling == me || c.Called == me).ToList())
                {
                    adapter.ClientApplication.CallInformationReceived(call.Called.Extension, call.Called.Name, call.Calling.Extension, call.Calling.Name,
                        call.ConnectionId, Services(call, me), null);
                }
            }
        }

        /// <summary>Calls a logged-in user; a number that is nobody's, or whose user is not logged in, fails.</summary>
        public static ServerCall MakeCall(OnexPAdapter adapter, string number)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                DirectoryUser called = LoggedIn(number);
                if (called == null || called == me)
                {
                    adapter.ClientApplication.FailedCall(number, new ConnectionID { Items = new object[] { NextCallId() } }, "", null);
                    return null;
                }
                ServerCall call = new ServerCall { Id = NextCallId(), Calling = me, Called = called };
                Calls.Add(call.Id, call);
                Alert(call);
                return call;
            }
        }

        public static void AnswerCall(OnexPAdapter adapter, ConnectionID id)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                ServerCall call = FindCall(id, me);
                if (call != null && call.Called == me && !call.Connected)
                {
                    call.Connected = true;
                    Connect(call);
                }
            }
        }

        public static void ClearCall(OnexPAdapter adapter, ConnectionID id)
        {
            lock (Sync)
            {
                ServerCall call = FindCall(id, Me(adapter));
                if (call != null)
                {
                    Calls.Remove(call.Id);
                    Clear(call, call.Calling);
                    Clear(call, call.Called);
                }
            }
        }

        public static void HoldCall(OnexPAdapter adapter, ConnectionID id)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                ServerCall call = FindCall(id, me);
                if (call != null && call.Connected && call.HeldBy == null)
                {
                    call.HeldBy = me;
                    foreach (DirectoryUser party in new[] { call.Calling, call.Called })
                    {
                        Notify(party, n => n.HeldCall(call.ConnectionId, null, Services(call, party)));
                    }
                }
            }
        }

        public static void RetrieveCall(OnexPAdapter adapter, ConnectionID id)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                ServerCall call = FindCall(id, me);
                if (call != null && call.HeldBy == me)
                {
                    call.HeldBy = null;
                    foreach (DirectoryUser party in new[] { call.Calling, call.Called })
                    {
                        Notify(party, n => n.RetrievedCall(call.ConnectionId, null, Services(call, party)));
                    }
                }
            }
        }

        /// <summary>Holds the call and calls the number from the same device.</summary>
        public static void Consult(OnexPAdapter adapter, ConnectionID id, string number)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                ServerCall call = FindCall(id, me);
                if (call == null)
                {
                    return;
                }
                HoldCall(adapter, id);
                ServerCall consultation = MakeCall(adapter, number);
                if (consultation != null)
                {
                    adapter.ClientApplication.ConsultedCall(call.Id, consultation.Id, me.Extension, number, Services(consultation, me), null);
                }
            }
        }

        /// <summary>Single-step transfer: the user leaves, and the call alerts the number for the other party.</summary>
        public static void TransferCall(OnexPAdapter adapter, ConnectionID id, string number)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                ServerCall call = FindCall(id, me);
                DirectoryUser target = LoggedIn(number);
                if (call == null || target == null || target == me || target == call.Other(me))
                {
                    return;
                }
                Clear(call, me);
                call.Calling = call.Other(me);
                call.Called = target;
                call.Connected = false;
                call.HeldBy = null;
                Alert(call);
            }
        }

        /// <summary>The user leaves both calls; the held call's other party takes the user's place in the active call.</summary>
        public static void CompleteTransfer(OnexPAdapter adapter, ConnectionID activeId, ConnectionID heldId)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                ServerCall active = FindCall(activeId, me);
                ServerCall held = FindCall(heldId, me);
                if (active == null || held == null || active == held || active.Other(me) == held.Other(me))
                {
                    return;
                }
                DirectoryUser transferred = held.Other(me);
                DirectoryUser consulted = active.Other(me);
                Calls.Remove(held.Id);
                Clear(held, me);
                Clear(active, me);
                Clear(held, transferred);
                active.Calling = transferred;
                active.Called = consulted;
                active.HeldBy = null;
                if (active.Connected)
                {
                    Connect(active);
                }
                else
                {
                    Alert(active);
                }
            }
        }

        public static void SetMicrophoneMuteOn(OnexPAdapter adapter, bool isMuteOn, string callId)
        {
            lock (Sync)
            {
                if (FindCall(new ConnectionID { Items = new object[] { callId } }, Me(adapter)) != null)
                {
                    adapter.ClientApplication.CallMuted(callId, isMuteOn);
                }
            }
        }

        public static void IMToSend(OnexPAdapter adapter, string to, string message, string from)
        {
            lock (Sync)
            {
                Me(adapter);
                foreach (OnexPAdapter session in Sessions.Values.Where(s => String.Equals(s.User.Jid, to, StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    session.ClientApplication.IMReceived(message, from);
                }
            }
        }

        /// <summary>Stores the user's own presence and tells every other logged-in user.</summary>
        public static void SetPresenceState(OnexPAdapter adapter, PresenceState state)
        {
            lock (Sync)
            {
                DirectoryUser me = Me(adapter);
                PresenceState stored = new PresenceState { jid = me.Jid, status = state.status, mode = state.mode, type = state.type, sharedPresence = state.sharedPresence };
                Presence[me.Jid] = stored;
                foreach (OnexPAdapter session in Sessions.Values.Where(s => s.User != me).ToList())
                {
                    session.ClientApplication.ContactXMPPPresenceChange(new List<PresenceState> { stored });
                }
            }
        }

        /// <summary>One state for each JID asked, in the server's lower-case form; a JID that set none gets the default state.</summary>
        public static List<PresenceState> GetPresenceState(OnexPAdapter adapter, List<string> jids)
        {
            lock (Sync)
            {
                Me(adapter);
                return jids.Select(jid =>
                {
                    PresenceState state;
                    return Presence.TryGetValue(jid, out state) ? state : new PresenceState { jid = jid.ToLowerInvariant() };
                }).ToList();
            }
        }

        private static DirectoryUser Me(OnexPAdapter adapter)
        {
            OnexPAdapter session;
            if (adapter.User == null || !Sessions.TryGetValue(adapter.User.Extension, out session) || session != adapter)
            {
                throw new InvalidOperationException("The adapter is not logged in.");
            }
            return adapter.User;
        }

        private static DirectoryUser LoggedIn(string extension)
        {
            OnexPAdapter session;
            return Sessions.TryGetValue(extension, out session) ? session.User : null;
        }

        private static ServerCall FindCall(ConnectionID id, DirectoryUser party)
        {
            ServerCall call;
            if (id != null && Calls.TryGetValue(id.Items[0].ToString(), out call) && (call.Calling == party || call.Called == party))
            {
                return call;
            }
            return null;
        }

        private static string NextCallId()
        {
            return (++_lastCallId).ToString();
        }

        /// <summary>The services a party may use on a call, which is how the application reads its state.</summary>
        private static CallControlServices Services(ServerCall call, DirectoryUser party)
        {
            return new CallControlServices
            {
                answerCall = !call.Connected && party == call.Called,
                holdCall = call.Connected && call.HeldBy == null
            };
        }

        private static void Notify(DirectoryUser party, Action<INotification> notification)
        {
            OnexPAdapter session;
            if (Sessions.TryGetValue(party.Extension, out session))
            {
                notification(session.ClientApplication);
            }
        }

        private static void Alert(ServerCall call)
        {
            Notify(call.Calling, n => n.AlertingCall(call.Called.Extension, call.Calling.Extension, call.ConnectionId, null, call.Called.Name, Services(call, call.Calling), null));
            Notify(call.Called, n => n.IncomingCall(call.Calling.Extension, call.ConnectionId, null, call.Calling.Name, Services(call, call.Called), null));
        }

        private static void Connect(ServerCall call)
        {
            foreach (DirectoryUser party in new[] { call.Calling, call.Called })
            {
                Notify(party, n => n.ConnectedCall(call.Called.Extension, call.Called.Extension, call.Calling.Extension, call.ConnectionId, null,
                    call.HeldBy != null, null, call.Called.Name, call.Calling.Name, Services(call, party), null));
            }
        }

        private static void Clear(ServerCall call, DirectoryUser party)
        {
            Notify(party, n => n.ClearedCall(call.ConnectionId, null, null));
        }
    }
}
