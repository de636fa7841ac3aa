/*
 * Bridges a COM client and the desktop-integration adapter. The client calls IHehServer methods on
 * a HehServer, and HehServer calls the adapter to log in, control calls, send instant messages and
 * set presence. The adapter reports back through the INotification methods, and HehServer forwards
 * those reports to every listener registered with AddListener. Call control depends on the
 * connections dictionary: event handlers add an entry keyed by the first element of a
 * ConnectionID's Items, ClearedCall removes it, and commands with an unknown key do nothing. Login
 * or LoginAndLoad must run first, because _adapter stays null until then. LoadDirectory then fills
 * the static extension, UID and JID maps used by the lookup and presence methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using mdmBrowser;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using DesktopIntegration.Adapter;

namespace ServerConnector
{
    /// <summary>
    /// COM interface that clients call. Because it is IUnknown-based, callers bind through the
    /// vtable in declaration order, so reordering or inserting members changes the binary contract
    /// for COM clients that already exist.
    /// </summary>
    [Guid("A7C4C4FF-0B12-41CB-9340-BD340021EE0A"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
      ComVisible(true)]
    public interface IHehServer
    {

        /// <summary>
        /// Blocks the caller until the adapter login finishes. On failure it returns false and
        /// stores the adapter's failure code for GetErrorCodeOnLoginFailure.
        /// </summary>
        [DispId(101)]
        bool Login(string uName, string pwd, string server, string port,bool secureMode);

        
        /// <summary>
        /// Returns at once. The result comes later as LoginSucceeded or LoginFailed, so listeners
        /// must be registered before this call.
        /// </summary>
        [DispId(102)]
        void LoginAndLoad(string uName, string pwd, string server, string port, bool secureMode);

        
        /// <summary>
        /// Asynchronous: LogoutSucceeded arrives on a worker thread.
        /// </summary>
        [DispId(103)]
        void Logout();

        
        /// <summary>
        /// Same as Logout, but runs on the caller's thread, and any exception reaches the caller.
        /// </summary>
        [DispId(112)]
        void LogoutBlocking();

        
        /// <summary>
        /// Needs a successful Login first, because it reads the directory and GUID data through the
        /// adapter.
        /// </summary>
        [DispId(104)]
        void LoadDirectory();

        
        /// <summary>
        /// Returns an empty string, not null, when the UID is not mapped.
        /// </summary>
        [DispId(105)]
        string GetJIDForUID(string uid);

        
        /// <summary>
        /// Upper-cases the argument before the lookup, so the match ignores case. An unknown JID
        /// gives an empty string.
        /// </summary>
        [DispId(106)]
        string GetUIDForJID(string Jid);

        /// <summary>
        /// The returned count can be smaller than the array lengths, because the special everyone
        /// and mybuddy entries are left unfilled and not counted.
        /// </summary>
        [DispId(111)]
        int GetIMPresenceForAllUsers(out string[] uids, out string[] jids, out int[] modes, out int[] types, out bool[] shared);
        
        [DispId(107)]
        void MakeCall(string number);

        
        /// <summary>
        /// Connection IDs are the string keys handed to listeners in the call events. An ID that is
        /// not tracked is ignored without any error.
        /// </summary>
        [DispId(108)]
        void AnswerCall(string connectionID);

        
        [DispId(109)]
        void DropCall(string connectionID);

        [DispId(120)]
        void HoldCall(string connectionID);

        [DispId(121)]
        void MuteCall(string connectionID);

        [DispId(122)]
        void UnMuteCall(string connectionID);

        /// <summary>
        /// Listeners are never removed. Registering the same object twice means it receives every
        /// event twice.
        /// </summary>
        [DispId(123)]
        void AddListener(IHehServerEvents evt);

        /// <summary>
        /// Despite the parameter name, the value is used as a connection ID key.
        /// </summary>
        [DispId(124)]
        void RetrieveCall(string number);


        [DispId(125)]
        void Consult(string connectionID, string transferTo);

        [DispId(126)]
        void SingleStepTransfer(string connectionID, string transferTo);

        /// <summary>
        /// Does nothing unless both connection IDs are currently tracked.
        /// </summary>
        [DispId(127)]
        void CompleteTransfer(string activeCall, string heldCall);

        /// <summary>
        /// Only a failed Login writes this value. After a later successful login it still holds the
        /// last failure code, or 0 if no login has failed.
        /// </summary>
        [DispId(128)]
        int GetErrorCodeOnLoginFailure();

        [DispId(113)]
        void SendInstantMessage(string fromJID, string toJID, string msg);

        /// <summary>
        /// mode and type are cast straight to the adapter's presence enums, with no range check.
        /// </summary>
        [DispId(110)]
        void SetPresenceState(string jid, string message, int mode, int type, bool shared);
    }

    /// <summary>
    /// Callback interface the COM client implements. The methods run on whichever thread raised the
    /// event: an adapter thread, or the worker thread of LoginAndLoad or Logout.
    /// </summary>
    [Guid("D68E5A5F-DD15-44C6-B3C7-036EB135906A"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
      ComVisible(true)]
    public interface IHehServerEvents
    {

            
        [DispId(1)]
        void LoginSucceeded();
                
        [DispId(2)]
        void LoginFailed();

                
        /// <summary>
        /// Raised both for adapter incoming-call events and for snapshot data about calls to the
        /// local extension.
        /// </summary>
        [DispId(3)]
        void IncomingCall(string number, string connectionId, string callingPartyName);

                
        [DispId(4)]
        void OnCallDelivered(string calledNumber, string alertingNumber, string connectionId, string calledPartyName);

                
        /// <summary>
        /// connectionId is the same string key the client later passes to the call-control methods.
        /// </summary>
        [DispId(5)]
        void OnCallConnected(string calledNumber, string connectedNumber, string callingNumber, string connectionId, bool bHeld, string connectedPartyName, string callingPartyName);

        
        [DispId(6)]
        void OnCallCleared(string connectionId);

                
        /// <summary>
        /// Raised on every primary-server state change, whether the reported state is active,
        /// inactive or null.
        /// </summary>
        [DispId(7)]
        void OnPrimaryServerUp();

            
        [DispId(8)]
        void LogoutSucceeded();

        
        [DispId(9)]
        void LogoutFailed();

        /// <summary>
        /// Also raised when the adapter reports that the system is out of service.
        /// </summary>
        [DispId(10)]
        void ServerLinkDown();

        [DispId(11)]
        void OnHeldCall(string connectionId);

        /// <summary>
        /// OnCallMuted and OnCallUnMuted share one adapter event and are told apart by its isMuteOn
        /// value.
        /// </summary>
        [DispId(12)]
        void OnCallMuted(string connectionId, bool isMuteOn);

        [DispId(13)]
        void OnCallUnMuted(string connectionId, bool isMuteOn);

        [DispId(14)]
        void OnRetrievedCall(string connectionId);

        [DispId(15)]
        void OnAlertingCall(string calledNumber, string alertingNumber, string connectionId, string calledPartyName);

        [DispId(16)]
        void OnConsultedCall(string originalCallId, string consultedCallId, string consulter, string consultee);

        [DispId(17)]
        void OnInstantMessageReceived(string jid, string msg);

        [DispId(18)]
        void OnIMPresenceChange(string[] uids, string[] jids, int[] modes, int[] types, bool[] shared);

        
        /// <summary>
        /// RetrieveCall asks every listener in turn, and the last listener that returns without
        /// throwing supplies the value.
        /// </summary>
        [DispId(19)]
        string GetActiveCall();
    }
    
    /// <summary>
    /// ClassInterfaceType.None exposes no generated class interface, so COM clients reach this
    /// object only through IHehServer.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), 
     ComDefaultInterface(typeof(IHehServer)),
     ComVisible(true),
     Guid("E1577BFA-2E83-4460-A106-AE8DF1B5144F")]
    public class HehServer : IHehServer, DesktopIntegration.Adapter.INotification
    {

        #region " CUSTOM CODING "

        /// <summary>
        /// Replaced with a new adapter on every Login. Until the first Login it is null, and any
        /// method that uses it throws.
        /// </summary>
        private OnexPAdapter _adapter;
        /// <summary>
        /// Also reachable through INotification.Config, so the adapter can read or replace it.
        /// </summary>
        private ClientConfig _config;

        /// <summary>
        /// Stored only so the adapter can get and set it through INotification.SessionId.
        /// </summary>
        private string _seesionID;
        /// <summary>
        /// Holds the last login failure code, cast from the adapter's enum.
        /// </summary>
        private int errorcode;
        /// <summary>
        /// Public and unsynchronized. Every forwarded event loops over it, and a listener that
        /// throws stops delivery to the listeners after it in most handlers.
        /// </summary>
        public List<IHehServerEvents> m_listeners = new List<IHehServerEvents>();
        /// <summary>
        /// The second argument is passed to the logging service as a fixed string.
        /// </summary>
        private ILogger logger = LoggingService.GetLogger(typeof(HehServer), "SoftConsole");
        /// <summary>
        /// Keys are the string form of ConnectionID.Items[0]. Alerting, incoming, connected, held
        /// and retrieved events, and call snapshots, add a key if it is missing. ClearedCall
        /// removes it.
        /// </summary>
        private Dictionary<string, ConnectionID> connections = new Dictionary<string, ConnectionID>();
        
        /// <summary>
        /// Replaced by LoadDirectory. The extension-to-UID map is built from its entries.
        /// </summary>
        private UserGuidDataList _userguid = new UserGuidDataList();
        

        #region Directory Maps: to track - Contact's Uid , Jid, mapping between Jid and uid, mapping between extension and uid.
        //Directory location
        private static List<directoryContact> _directory = new List<directoryContact>();

        // Maps a user Jid to a user uid
        private static Dictionary<string, string> _directoryJIDMap = new Dictionary<string, string>();

        // Maps a user uid to a user Jid
        private static Dictionary<string, string> _directoryUIDMap = new Dictionary<string, string>();

        // Maps a user extension to a user uid
        private static Dictionary<string, string> _directoryExtnUIDMap = new Dictionary<string, string>();

        #endregion Directory Maps

        /// <summary>
        /// Builds a new ClientConfig and a new adapter, logs in synchronously, and asks for a
        /// device snapshot only when the login succeeds.
        /// </summary>
        public bool Login(string uName, string pwd, string server, string port, bool secureMode)
        {
            // The running assembly's file version is logged and also passed into ClientConfig.
            var fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string version = fileVersionInfo.FileVersion;
            logger.LogError("Login", String.Format("In Login function. Version-{0}", version));
            
            _config = new ClientConfig(uName, pwd, server, port, "SoftConsole", "", version, String.Empty, secureMode);
            // Passing this object as the notification sink means every adapter callback lands on
            // the INotification members below.
            _adapter = new OnexPAdapter(this, true);

            userLoginResponseLoginFailureCode loginfailurecode = userLoginResponseLoginFailureCode.Successfully;
            userLoginResponseXmppConnectionFailureCode xmppConnectionfailurecode = userLoginResponseXmppConnectionFailureCode.Successfully;
            // The two out codes overwrite the Successfully defaults. Only the login failure code
            // is kept; the XMPP code is discarded.
            bool result = _adapter.Login(_config, out loginfailurecode, out xmppConnectionfailurecode);
            if(result == false)
            {
                // Stored as an int so COM clients can read it through GetErrorCodeOnLoginFailure.
                errorcode = (int)loginfailurecode;
            }
            else
            {
                // If the snapshot request fails, the exception is logged and the successful login
                // result is still returned.
                try
                {
                    //Get the snapshot  here. There is a risk if we do it on MGMT Event Sink Thread
                    _adapter.GetDeviceSnapshot();
                }
                catch (Exception ex)
                {
                    logger.LogError("Login", "Exception occured while trying to request call snapshot", "EXCEPTION MESSAGE : " + ex.ToString(), "STACKTRACE : " + ex.StackTrace);
                }
            }
            // The result comes straight from the adapter login; the snapshot step cannot change
            // it.
            return result;
        }

        /* This function would take the loaded Directory content and  will prepare a hashmap, on which the lookup would be done.
         */
        public void LoadDirectory()
        {
            // Leaves the old maps untouched if the GUID data is missing. Otherwise it clears and
            // rebuilds all three static maps.
            logger.LogError("Login", "In LoadDirectory.");
            //Load the directory first
            try
            {
                // If this call throws, _directory keeps its earlier contents. If GetUserGUIDData
                // throws instead, the directory is new but _userguid is stale.
                _directory = _adapter.GetDirectory();
                logger.LogError("Login", "In LoadDirectory : Loaded the directory entries in _directory");
                //Load the guid.
                _userguid = _adapter.GetUserGUIDData();
                logger.LogError("Login", "In LoadDirectory : Loaded the userguid entries in _userguid");

            }
            catch (System.Exception ex)
            {
                logger.LogError("Login", "In LoadDirectory : error in loading directory ot guid.");
                logger.LogError("Login", ex.ToString());
            }

            // These early returns happen before the maps are cleared, so earlier lookups keep
            // working.
            if (_userguid == null)
            {
                logger.LogError("Login", "The list UserGUID data is null.");
                return;
            }
            
            if (_userguid.userGuidData == null)
            {
                logger.LogError("Login", "The UserGUID data is null.");
                return;
            }

            // The maps are static, so clearing them affects every HehServer instance in the
            // process.
            _directoryJIDMap.Clear();
            _directoryUIDMap.Clear();
            _directoryExtnUIDMap.Clear();

            // Flags to indicate if the two special contacts have been added to the directory
            bool bEveryoneAdded = false;
            // Makes sure the two special contacts are added only once, using the domain of the
            // first user contact that has both a JID and a UID.
            bool bMyBuddyAdded = false;

            //Load the _userguid first into the hashmap.

            try
            {
            // The outer try catches a failure of the loop itself; the inner try handles problems
            // with single entries.
            foreach (UserGuidData eachGuidData in _userguid.userGuidData)
            {
                try
                {
                    // Dictionary.Add throws on a duplicate or null extension. The first mapping
                    // wins and the bad entry is only logged.
                    _directoryExtnUIDMap.Add(eachGuidData.extn, eachGuidData.guid);
                }
                catch (System.Exception ex)
                {
                    logger.LogError("Login", String.Format("In LoadDirectory : error in adding user extention and guid to _directoryExtnUIDMap map :{0}<--->{1}", eachGuidData.extn, eachGuidData.guid));
                    logger.LogError("Login", ex.ToString());
                }
            }
            }
            catch (System.Exception ex)
            {
                logger.LogError("Login", "In LoadDirectory : error while preparing user extension UID map.");
                logger.LogError("Login", ex.ToString());
            }
            // From here on, UIDs are found by primary extension, so a contact whose primary phone
            // has no GUID entry gets no JID mapping.
            logger.LogError("Login", "LoadDirectory : Extension UID map created.");
            //Now take each "user" entry in the directory and keep adding to the maps. We need the primary extension.


            try
            {
                // If _directory is null, this line throws and the outer catch logs it, so no maps
                // are filled.
                logger.LogError("Login", String.Format("Contacts in directory {0}", _directory.Count));
            foreach (directoryContact eachDirContact in _directory)
            {
                // Only user contacts are mapped. Other contact types are skipped entirely.
                if (eachDirContact.contactType == ContactType.user)
                {

                    // Stays empty when the lookup below fails, and the empty value then skips this
                    // contact.
                    string uid = "";
                    try
                    {
                        // The indexer throws KeyNotFoundException, or ArgumentNullException for a
                        // null phone; either is logged and the contact is skipped.
                        uid = _directoryExtnUIDMap[eachDirContact.primaryPhone];
                    }
                    catch (System.Exception)
                    {
                        logger.LogError("Login", String.Format("Key not found {0}", eachDirContact.primaryPhone));
                    }

                    // A mapping needs both a JID and a UID, so the two maps stay the inverse of
                    // each other.
                    if (!string.IsNullOrEmpty(eachDirContact.sysJID) && !string.IsNullOrEmpty(uid))
                    {

                        try
                        {
                            // If a UID appears twice, the first JID is kept.
                            _directoryUIDMap.Add(uid, eachDirContact.sysJID);
                        }
                        catch (System.Exception)
                        {
                            logger.LogError("Login", String.Format("Error in adding {0} in _directoryUIDMap map.", uid));
                        }

                        try
                        {
                            // JID keys are stored upper-cased so GetUIDForJID can match without
                            // regard to case. If the JID is a duplicate, the first UID is kept.
                            _directoryJIDMap.Add(eachDirContact.sysJID.ToUpper(), uid);
                        }
                        catch (System.Exception)
                        {
                            logger.LogError("Login", String.Format("Error in adding {0} in _directoryJIDMap map.", eachDirContact.sysJID));
                        }

                        // Runs once, for the first contact that reached this point.
                        if (!bEveryoneAdded)
                        {
                            // Get the user domain
                            int atSignIndex = eachDirContact.sysJID.IndexOf("@") + 1;
                            string domain = eachDirContact.sysJID.Substring(atSignIndex, eachDirContact.sysJID.Length - atSignIndex);

                            // add everyone
                            _directoryJIDMap.Add("EVERYONE@" + domain.ToUpper(), "0");
                            // The special contacts use UIDs "0" and "1". If a real user already
                            // holds either UID, Add throws and the outer catch ends the loop for
                            // all contacts that follow.
                            _directoryUIDMap.Add("0", "everyone@" + domain);

                            // Both flags are set within the same pass, so the special contacts are
                            // added together or not at all.
                            bEveryoneAdded = true;

                            // add mybuddy
                            if (!bMyBuddyAdded)
                            {
                                _directoryJIDMap.Add("MYBUDDY@" + domain.ToUpper(), "1");
                                _directoryUIDMap.Add("1", "mybuddy@" + domain);
                                bMyBuddyAdded = true;
                            }
                        }
                    }
                }
            }
            }
            catch(System.Exception ex)
            {
                // An exception here leaves the maps partly filled, holding the contacts processed
                // before the failure.
                logger.LogError("Login", ex.ToString());
            }
            logger.LogError("Login", "Closing LoadDirectory function.");
        }

        /// <summary>
        /// Runs Login, then LoadDirectory, on a new STA thread and returns to the caller at once.
        /// The outcome reaches listeners on that worker thread.
        /// </summary>
        public void LoginAndLoad(string uName, string pwd, string server, string port, bool secureMode)
        {
            logger.LogError("Login", "In LoginAndLoad function.");
            // A new Thread is a foreground thread by default, so the process stays alive until
            // login and directory loading finish.
            Thread thread = new Thread(new ParameterizedThreadStart((obj) =>
                {
                    bool result = false;

                    try
                    {
                        // If Login throws, result stays false, and listeners get LoginFailed.
                        result = Login(uName, pwd, server, port, secureMode);
                        // The password is left out of the log; only the user name, server and port
                        // are written.
                        logger.LogError("Login", "The user name password server port secure mode values are :" + uName + "------*******------" + server + "------" + port + "-------");
                    }
                    catch (System.Exception ex)
                    {
                        logger.LogError("Login", ex.ToString());
                    }

                    if (result == true)
                    {
                        logger.LogError("Login", "Successfully logged in.");
                        // Runs before LoginSucceeded is raised, so listeners can use GetJIDForUID
                        // and GetUIDForJID inside that callback.
                        LoadDirectory();
                        logger.LogError("Login", "Successfully loaded the directory.");
                        // LoadDirectory catches its own errors, so LoginSucceeded is raised even
                        // if directory loading failed.
                        foreach (IHehServerEvents listener in m_listeners)
                        {
                            listener.LoginSucceeded();
                        }

                    }
                    else
                    {
                        logger.LogError("Login", "Login failure.");
                        foreach (IHehServerEvents listener in m_listeners)
                        {
                            listener.LoginFailed();
                        }
                    }
                }));
            // The apartment state must be set before Start, or .NET throws.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /* This function would do a search into the hashmap and will provide the JID corresponding to the uid entered.
         */
        public string GetJIDForUID(string uid)
        {
            string jid;
            if (_directoryUIDMap.TryGetValue(uid, out jid) && jid != null) 
                return jid;
            
            return "";
        }

        /* This function would do a search into the hashmap and will provide the UID corresponding to the JID entered.
         */
        public string GetUIDForJID(string Jid)
        {
            string uid;
            if (_directoryJIDMap.TryGetValue(Jid.ToUpper(), out uid) && uid != null)
                return uid;

            return "";
        }

        public void SendInstantMessage(String fromJID, String toJID, String msg)
        {
            // The adapter takes its arguments in the order recipient, message, sender, unlike this
            // method's order.
            _adapter.IMToSend(toJID, msg, fromJID);
        }

        public void SetPresenceState(string jid, string message, int mode, int type, bool shared)
        {
            // Builds a presence object from the COM arguments and passes it to the adapter in a
            // single call.
            PresenceState presence = new PresenceState();
            presence.jid = jid;
            presence.status = message;
            // Casting an int to an enum always compiles and succeeds, even for values the enum
            // does not define.
            presence.mode = (PresenceMode)mode;
            presence.type = (PresenceType)type;
            presence.sharedPresence = shared;
            _adapter.SetPresenceState(presence);
        }
        public int GetErrorCodeOnLoginFailure()
        {
            // The value is 0 if no login has failed yet.
            return errorcode;
        }
        
        public void Logout()
        {
            // Runs on its own STA thread and returns at once. LogoutSucceeded is raised whether or
            // not the adapter logout worked, unless Logout throws, in which case the exception is
            // logged and no event is raised.
            Thread thread = new Thread(new ParameterizedThreadStart((obj) =>
            {
                try
                {
                logger.LogError("Logout", "In Logout.");
                // The argument true is passed to the adapter as is.
                _adapter.Logout(true);

                foreach (IHehServerEvents listener in m_listeners)
                {
                    listener.LogoutSucceeded();
                }

                logger.LogError("Logout", "Done Logout.");
                }
                catch (System.Exception ex)
                {
                    logger.LogError("Logout", ex.ToString());
                }
            }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

        }

        /// <summary>
        /// Same steps as Logout, minus the worker thread and the try/catch. An adapter exception
        /// reaches the COM caller and no LogoutSucceeded is raised.
        /// </summary>
        public void LogoutBlocking()
        {
            logger.LogError("LogoutBlocking", "In LogoutBlocking.");
            _adapter.Logout(true);

            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.LogoutSucceeded();
            }

            logger.LogError("LogoutBlocking", "Done LogoutBlocking.");

        }

        /// <summary>
        /// No entry is added to connections here. The call becomes controllable once the adapter
        /// reports it, for example through AlertingCall.
        /// </summary>
        public void MakeCall(string number)
        {
            _adapter.MakeCall(number, "", "");
        }


        /// <summary>
        /// The string key is turned back into the ConnectionID object the adapter reported. An
        /// unknown key is ignored without any error.
        /// </summary>
        public void AnswerCall(string connectionID)
        {
            ConnectionID cID = null;
            connections.TryGetValue(connectionID, out cID);
            if (cID != null)
            {
                _adapter.AnswerCall(cID);
            }            

        }

        /// <summary>
        /// Dropping a call maps to the adapter's ClearCall. The entry stays in connections until
        /// the ClearedCall event removes it.
        /// </summary>
        public void DropCall(string connectionID)
        {
            ConnectionID cID = null;
            connections.TryGetValue(connectionID, out cID);
            if (cID != null)
            {
                _adapter.ClearCall(cID);
            }
        }

        /// <summary>
        /// Picks plain retrieve or alternate depending on how many calls are tracked. With no
        /// tracked calls it goes to the second branch, but the lookup fails and nothing happens.
        /// </summary>
        public void RetrieveCall(string connectionID)
        {
            ConnectionID cID = null;
            //One call connected and merely put on hold specifically by this client using the "Active / Hold" toggle, want to RETRIEVE the call. Retrieve only
            if (connections.Count == 1)
            {
                // With exactly one tracked call, the stored ConnectionID object is passed on
                // unchanged.
                connections.TryGetValue(connectionID, out cID);
                if (cID != null)
                {
                    _adapter.RetrieveCall(cID);
                }
            }
            //One active, one on hold, toggle
            else
            {
                // Holds the other call's connection ID as reported by the client. It stays empty
                // if every listener throws or none is registered.
                string heldCallFromRemoteClient = "";                
                connections.TryGetValue(connectionID, out cID);
                if (cID != null)
                {
                    // Exceptions from a listener are swallowed, so one faulty client cannot stop
                    // the retrieve.
                    foreach (IHehServerEvents listener in m_listeners)
                    {
                        try
                        {
                            heldCallFromRemoteClient = listener.GetActiveCall();
                        }
                        catch (Exception) {}                        
                    }

                    // The key was already found above, so this only rules out an empty-string key.
                    if (!String.IsNullOrEmpty(connectionID))
                    {
                        // Alternate both calls
                        if (!String.IsNullOrEmpty(heldCallFromRemoteClient))
                        {
                            // Here the ConnectionID objects are rebuilt from the strings instead
                            // of taken from connections. The first argument is the call the client
                            // reported, the second is the call named in this request.
                            _adapter.AlternateCall(new ConnectionID { Items = new object[] { heldCallFromRemoteClient } }, new ConnectionID { Items = new object[] { connectionID } });
                        }
                        // No other call; just retrieve the held call
                        else
                        {
                            // No other call was reported, so only the requested call is retrieved.
                            _adapter.RetrieveCall(new ConnectionID { Items = new object[] { connectionID } });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An unknown connection ID is ignored. The held state is confirmed later through the
        /// HeldCall event.
        /// </summary>
        public void HoldCall(string connectionID)
        {
            ConnectionID cID = null;
            connections.TryGetValue(connectionID, out cID);
            if (cID != null)
            {
                _adapter.HoldCall(cID);
            }
        }

        /// <summary>
        /// The lookup only checks that the call is tracked. The adapter receives the raw string ID,
        /// not the ConnectionID object.
        /// </summary>
        public void MuteCall(string connectionID)
        {
            ConnectionID cID = null;
            connections.TryGetValue(connectionID, out cID);
            if (cID != null)
            {
                // The mute result arrives through CallMuted, which raises OnCallMuted.
                _adapter.SetMicrophoneMuteOn(true, connectionID);
            }
        }

        /// <summary>
        /// Mirror of MuteCall, with the mute flag false. CallMuted then raises OnCallUnMuted.
        /// </summary>
        public void UnMuteCall(string connectionID)
        {
            ConnectionID cID = null;
            connections.TryGetValue(connectionID, out cID);
            if (cID != null)
            {
                _adapter.SetMicrophoneMuteOn(false, connectionID);
            }
        }

        /// <summary>
        /// The consult target is passed as a dial string. The two empty strings fill the adapter's
        /// remaining parameters.
        /// </summary>
        public void Consult(string connectionID, string number)
        {
            ConnectionID cID = null;
            connections.TryGetValue(connectionID, out cID);
            if (cID != null)
            {
                _adapter.Consult(cID, number, "", "");
            }
        }

        /// <summary>
        /// A single-step transfer maps to the adapter's TransferCall, with the same empty trailing
        /// strings as Consult.
        /// </summary>
        public void SingleStepTransfer(string connectionID, string number)
        {
            ConnectionID cID = null;
            connections.TryGetValue(connectionID, out cID);
            if (cID != null)
            {
                _adapter.TransferCall(cID, number, "", "");
            }
        }

        /// <summary>
        /// Both calls must be tracked. If either key is missing, nothing is sent to the adapter.
        /// </summary>
        public void CompleteTransfer(string activeCall, string heldCall)
        {
            ConnectionID cID1 = null;
            ConnectionID cID2 = null;

            connections.TryGetValue(activeCall, out cID1);
            connections.TryGetValue(heldCall, out cID2);

            if (cID1 != null && cID2 != null)
            {
                _adapter.CompleteTransfer(cID1, cID2);
            }

        }

        /* This function is exposed to the client to register its listener
         * As the dll is firewalled using the below DispId and Guid these functions and event handlers are exposed to Client (Softconsole/SIPSoftphone)
         */
        public void AddListener(IHehServerEvents evt)
        {
            // List.Add accepts null and duplicates. A null listener would later cause a
            // NullReferenceException inside the event-forwarding loops.
            try
            {
                m_listeners.Add(evt);
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        #endregion CUSTOM CODING
        /// <summary>
        /// Two-argument Notify is accepted and ignored.
        /// </summary>
        public void Notify(string sTitle, string sData)
        {
        }

        /// <summary>
        /// The key comes from casting id.Items to object[] and calling ToString on element 0. If
        /// Items is not an object array or is empty, this throws. For example, Items = { "42" }
        /// gives the key "42", which is stored and sent to listeners.
        /// </summary>
        public void IncomingCall(string number, ConnectionID id, MediaClassComponents mt, string callingPartyName, CallControlServices operationsPermitted, EventCause eventCause)
        {

            if (!connections.ContainsKey(((object[])id.Items)[0].ToString()))
            {
                connections.Add(((object[])id.Items)[0].ToString(), id);
            }

            foreach (IHehServerEvents listener in m_listeners)
            {
               listener.IncomingCall(number, ((object[])id.Items)[0].ToString(), callingPartyName);
            }

           
        }

        /// <summary>
        /// Tracks the call, then forwards a subset of its details. The media, services,
        /// permitted-operations and cause arguments are dropped.
        /// </summary>
        public void ConnectedCall(string calledNumber, string connectedNumber, string callingNumber, ConnectionID id, MediaClassComponents mt,
                bool bHeld, DesktopIntegration.Adapter.AdditionalServiceType[] arServices, string connectedPartyName, string callingPartyName, CallControlServices operationsPermitted, EventCause eventCause)
        {

            if (!connections.ContainsKey(((object[])id.Items)[0].ToString()))
            {
                connections.Add(((object[])id.Items)[0].ToString(), id);
            }

            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnCallConnected(calledNumber, connectedNumber, callingNumber, ((object[])id.Items)[0].ToString(), bHeld, connectedPartyName, callingPartyName);
            }

            
        }

        public void ConferenceLocked(DesktopIntegration.Adapter.Conferencce confToLock)
        {
        }

        void DesktopIntegration.Adapter.INotification.Notify(string sData)
        {
        }

        void DesktopIntegration.Adapter.INotification.ConfigurationReceived()
        {
        }

        void DesktopIntegration.Adapter.INotification.CallUnParked(string calledNumber, string connectedNumber, string callingNumber, ConnectionID id, MediaClassComponents mt, bool bHeld, 
            DesktopIntegration.Adapter.AdditionalServiceType[] arServices, string connectedPartyName, string callingPartyName, CallControlServices operationsPermitted)
        {
        }

        /// <summary>
        /// The consulted call is not added to connections here. It becomes controllable once
        /// another event, such as AlertingCall, reports its ConnectionID.
        /// </summary>
        void DesktopIntegration.Adapter.INotification.ConsultedCall(string originalCallId, string consultedCallId, string consulter, string consultee, CallControlServices operationsPermitted, 
            DesktopIntegration.Adapter.AdditionalServiceType[] additionalServices)
        {
            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnConsultedCall(originalCallId, consultedCallId, consulter, consultee);
            }
        }

        /// <summary>
        /// This event, for example for an outgoing call that is ringing, is usually where a call
        /// made with MakeCall first enters connections.
        /// </summary>
        void DesktopIntegration.Adapter.INotification.AlertingCall(string calledNumber, string alertingNumber, ConnectionID id, MediaClassComponents mt, string calledPartyName, 
            CallControlServices operationsPermitted, EventCause eventCause)
        {
            if (!connections.ContainsKey(((object[])id.Items)[0].ToString()))
            {
                connections.Add(((object[])id.Items)[0].ToString(), id);
            }

            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnAlertingCall(calledNumber, alertingNumber, ((object[])id.Items)[0].ToString(), calledPartyName);
            }
        }

        /// <summary>
        /// Removes the key before notifying, so commands issued by listeners during OnCallCleared
        /// no longer find the call. Listeners are notified even if the key was never tracked.
        /// </summary>
        void DesktopIntegration.Adapter.INotification.ClearedCall(ConnectionID id, CallControlServices operationsPermitted, EventCause cause)
        {
            if (connections.ContainsKey(((object[])id.Items)[0].ToString()))
            {
                connections.Remove(((object[])id.Items)[0].ToString());
            }

            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnCallCleared(((object[])id.Items)[0].ToString());
            }
        }

        void DesktopIntegration.Adapter.INotification.ConferencedCall(DesktopIntegration.Adapter.Conferencce conference, CallControlServices operationsPermitted)
        {
        }

        void DesktopIntegration.Adapter.INotification.FailedCall(string number, ConnectionID id, string failingPartyName, CallControlServices operationsPermitted)
        {
        }

        /// <summary>
        /// Adding the call if it is missing makes a call held from another device controllable
        /// here.
        /// </summary>
        void DesktopIntegration.Adapter.INotification.HeldCall(ConnectionID id, MediaClassComponents mt, CallControlServices operationsPermitted)
        {
            if (!connections.ContainsKey(((object[])id.Items)[0].ToString()))
            {
                connections.Add(((object[])id.Items)[0].ToString(), id);
            }

            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnHeldCall(((object[])id.Items)[0].ToString());
            }
        }

        /// <summary>
        /// Like HeldCall, a retrieved call that is not yet tracked is added before listeners are
        /// told.
        /// </summary>
        void DesktopIntegration.Adapter.INotification.RetrievedCall(ConnectionID id, MediaClassComponents mt, CallControlServices operationsPermitted)
        {
            if (!connections.ContainsKey(((object[])id.Items)[0].ToString()))
            {
                connections.Add(((object[])id.Items)[0].ToString(), id);
            }

            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnRetrievedCall(((object[])id.Items)[0].ToString());
            }
        }

        void DesktopIntegration.Adapter.INotification.CallParked(string connectionId, int parkedInSlot)
        {
        }

        void DesktopIntegration.Adapter.INotification.DeviceOffHook()
        {
        }

        void DesktopIntegration.Adapter.INotification.DeviceOnHook()
        {
        }

        /// <summary>
        /// Clients see the same ServerLinkDown event as for the adapter's ServerLinkDown.
        /// SystemBackInService raises nothing.
        /// </summary>
        void DesktopIntegration.Adapter.INotification.SystemOutOfService(EventCause cause)
        {
                logger.LogError("******** Out of Service ********", "");
            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.ServerLinkDown();
            }
        }

        void DesktopIntegration.Adapter.INotification.SystemBackInService(EventCause cause)
        {
        }

        void DesktopIntegration.Adapter.INotification.VoiceMessageSnapshotReceived(List<AVMsnapshotData> avmList)
        {
        }

        void DesktopIntegration.Adapter.INotification.VoiceMessageStateChanged(long messageId, voicemailStates newState)
        {
        }

        void DesktopIntegration.Adapter.INotification.ReceivedCallLog(CallLogEvent eventEntry)
        {
        }

        void DesktopIntegration.Adapter.INotification.SnapshotDataReceived(List<SnapshotDeviceResponseInfo> snapshots)
        {
        }

        void DesktopIntegration.Adapter.INotification.CallInformationReceived(string calledNumber, string calledPartyName, string callingNumber, string callingPartyName, ConnectionID id,
            CallControlServices allowedServices, DesktopIntegration.Adapter.AdditionalServiceType[] additionalServices)
        {
            try
            {
                // CASE I: Conditions to proceed with handling of the API
                // 1. Allowed Services is NOT null
                // 2. CALLED Number IS the user's extension in the handset
                // Logic: (By default, if the user "can accept a call" then he "cannot answer" it, and vice-versa. No need to check for which of the two is initially allowed)
                //		1. If the CALLED user's "accept" and "answer" buttons are DISABLED, it means the call has already been "answered". However, the user "can hold" = TRUE/FALSE, can determine if this call is HELD
                //		2. If the CALLED user's "hold" button is DISABLED, it means that the call is in a "held" state at the other end. For our client, we would need to reflect that the call was causally "delivered" and is now "held"
                //		3. Any other case, simply put the call in "alerting state" = incoming call

                // CASE II: Conditions to proceed with handling the API
                // 1. Allowed Services is NOT null
                // 2. CALLING number IS the user's extension in the handset
                // Logic: (By default, if the user "can accept a call" then he "cannot answer" it, and vice-versa. No need to check for which state is allowed)
                // 1.		If ALL buttons (Accept, Answer, Hold) are ENABLED, it means that handset device is PARTICIPATING in the call and HAS to be in the alerting state							= Alerting
                // 1a.		If the "accept/answer" button is DISABLED, meaning that handset device is either ALERTING or CONNECTED to the other device. We need to check if the caller has put the call on "MUTE"	= Alerting / Connected
                // 2.		If BOTH "accept/answer" buttons are DISABLED, meaning that handset device is "CONNECTED" to the other device
                // 2a.		If the "hold" button is DISABLED, it means that "hold" is not allowed. Then the device is either "CONNECTED" or "UNDER CONSULTATION"							= Connected / Under Consultation

                if (allowedServices != null)
                {
                    // The call is tracked whenever allowedServices is present, even when neither
                    // number matches the local extension and no event is raised.
                    if (!connections.ContainsKey(((object[])id.Items)[0].ToString()))
                    {
                        connections.Add(((object[])id.Items)[0].ToString(), id);
                    }

                    // Handling the case where the "called number" is my local phone
                    if (calledNumber == _adapter.ClientApplication.Config.extn)
                    {
                        // Each listener first gets IncomingCall, then OnCallConnected and
                        // OnHeldCall as the flags require, before the next listener gets anything.
                        foreach (IHehServerEvents listener in m_listeners)
                        {
                            // Alerting Call
                            listener.IncomingCall(callingNumber, ((object[])id.Items)[0].ToString(), callingPartyName);

                            // Connected (This call is already answered, just raise the Connected event)
                            if (!allowedServices.acceptCall && !allowedServices.answerCall)
                            {
                                // bHeld is the inverse of holdCall. The connected party name is
                                // the logged-in user's name from the adapter's config, and
                                // callingNumber fills both the connected-number and calling-number
                                // slots.
                                listener.OnCallConnected(calledNumber, callingNumber, callingNumber, ((object[])id.Items)[0].ToString(), !(allowedServices.holdCall), _adapter.ClientApplication.Config.uName, callingPartyName);

                                // Held (Call is in held state at other phone; can be be put into RETRIEVE state at this phone, but to raise this state, we need to make the call FIRST
                                if (!allowedServices.holdCall && !allowedServices.answerCall)
                                {
                                    // Inside this block answerCall is already false, so only
                                    // holdCall decides. Example: acceptCall, answerCall and
                                    // holdCall all false give IncomingCall, then OnCallConnected
                                    // with bHeld true, then OnHeldCall.
                                    listener.OnHeldCall(((object[])id.Items)[0].ToString());
                                }
                            }
                        }
                    }
                    // Handling the case where the "calling number" is in fact my local phone
                    else if (callingNumber == _adapter.ClientApplication.Config.extn)
                    {
                        // An outgoing call from the local extension is always reported as alerting
                        // first.
                        foreach (IHehServerEvents listener in m_listeners)
                        {
                            //Alerting Call
                            listener.OnAlertingCall(calledNumber, callingNumber, ((object[])id.Items)[0].ToString(), calledPartyName);

                            // If accept, answer and hold are all disabled, the call stays in
                            // alerting state only.
                            if (allowedServices.acceptCall || allowedServices.answerCall || allowedServices.holdCall)
                            {
                                // Connected (This call is already answered, just raise the Connected event)
                                if (!allowedServices.acceptCall && !allowedServices.answerCall)
                                {
                                    // Example: acceptCall false, answerCall false, holdCall true
                                    // give OnAlertingCall, then OnCallConnected with bHeld false,
                                    // and no OnHeldCall.
                                    listener.OnCallConnected(calledNumber, callingNumber, callingNumber, ((object[])id.Items)[0].ToString(), !(allowedServices.holdCall), _adapter.ClientApplication.Config.uName, callingPartyName);
                                    
                                    // Can be be put into RETRIEVE state at this phone, but to raise this state, we need to make the call FIRST
                                    if (!allowedServices.holdCall && !allowedServices.answerCall)
                                    {
                                        listener.OnHeldCall(((object[])id.Items)[0].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Listeners notified before the exception keep the events they already received.
                // Nothing is rolled back.
                logger.LogError("CallInformationReceived", "Exception occured while trying to process call snapshot", 
                    "EXCEPTION MESSAGE : " + ex.ToString(), "STACKTRACE : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The adapter reads and writes the session ID through this property. HehServer only stores
        /// it.
        /// </summary>
        string DesktopIntegration.Adapter.INotification.SessionId
        {
            get
            {
                return _seesionID;
            }
            set
            {
                _seesionID = value;
            }
        }

        /// <summary>
        /// Shares the same _config field as Login, so if the adapter sets it, the stored config is
        /// replaced.
        /// </summary>
        DesktopIntegration.Adapter.ClientConfig DesktopIntegration.Adapter.INotification.Config
        {
            get
            {
                return _config;
            }
            set
            {
                _config = value;
            }
        }

        void DesktopIntegration.Adapter.INotification.AdapterErrorOccured(DesktopIntegration.Adapter.AdapterError error)
        {
        }

        /// <summary>
        /// A single adapter event is split into the two client events, chosen by the isMuteOn
        /// value.
        /// </summary>
        void DesktopIntegration.Adapter.INotification.CallMuted(string callId, bool isMuteOn)
        {
            foreach (IHehServerEvents listener in m_listeners)
            {
                if (isMuteOn)
                {
                    listener.OnCallMuted(callId, isMuteOn);
                }
                else {
                    listener.OnCallUnMuted(callId, isMuteOn);
                }
            }
        }

        void DesktopIntegration.Adapter.INotification.ConferenceLocked(DesktopIntegration.Adapter.Conferencce confToLock)
        {
        }

        public void UserLoggedOut(logoutEventReasonCode code)
        {
        }

        public void ConferenceParticipantMuted(DesktopIntegration.Adapter.Conferencce conference, bool isMuteOn)
        {
        }

        public void CallRecordingStarted(string callId)
        {
        }

        public void CallRecordingStopped(string callId)
        {
        }

        public void ConferenceParticipantHeld(DesktopIntegration.Adapter.Conferencce conference, bool isHeld)
        {
        }

        public void ContactPresenceChange(List<PresenceState> states)
        {
        }

        public void DirectoryUpdated(directoryEvent updateData)
        {
        }

        public void DirectoryGroupChanged(directoryGroupChangeEvent groupData)
        {
        }

        /// <summary>
        /// Converts the adapter's presence list into parallel arrays for COM. Each index i
        /// describes the same contact in every array.
        /// </summary>
        public void ContactXMPPPresenceChange(List<PresenceState> states)
        {
            int count = 0;

            try
            {
                // A null list throws here. The exception is caught and logged, and no listener is
                // notified.
                count = states.Count;
                string[] userIds = new string[count];
                string[] userJids = new string[count];
                int[] userModes = new int[count];
                int[] userTypes = new int[count];
                bool[] userShareds = new bool[count];

                for (int i = 0; i < states.Count; i++)
                {
                    // A null entry leaves null, 0 and false at its index, so the arrays keep their
                    // full length.
                    if (states[i] != null)
                    {
                        // The UID is an empty string when the JID is not in the directory map.
                        userIds[i] = GetUIDForJID(states[i].jid);
                        userJids[i] = states[i].jid;
                        userModes[i] = (int)states[i].mode;
                        userTypes[i] = (int)states[i].type;
                        userShareds[i] = states[i].sharedPresence;
                    }
                }

                foreach (IHehServerEvents listener in m_listeners)
                {
                    listener.OnIMPresenceChange(userIds, userJids, userModes, userTypes, userShareds);
                }

            }
            catch (Exception ex)
            {
                logger.LogError("ContactXMPPPresenceChange", ex.ToString());
            }
        }

        public void ContactTelephonyPresenceChange(telephonyPresenceEvent presenceStateData)
        {
        }

        public void ConferenceActiveSpeaker(DesktopIntegration.Adapter.Conferencce conference)
        {
        }

        /// <summary>
        /// Listeners get the same event as for SystemOutOfService. ServerLinkUp raises nothing.
        /// </summary>
        public void ServerLinkDown()
        {
            logger.LogError("******** Server Link Down ********", "");
            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.ServerLinkDown();
            }
        }

        public void ServerLinkUp()
        {
        }

        /// <summary>
        /// The adapter passes the message first, but listeners receive the sender first.
        /// </summary>
        public void IMReceived(string message, string fromUser)
        {
            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnInstantMessageReceived(fromUser, message);
            }
        }

        public void IMToSend(string to, string strMessage, string from)
        {
        }

        public void PhotoChange(PhotoChangedEvent photoChanged)
        {
        }

        public void DoNotDisturbSelfPresence(bool donotDisturb)
        {
        }

        public void ServerRestart()
        {
        }

        public void UserConfigDataChanged(UserConfigDataChangedEvent userProfileData)
        {
        }

        public void GreetingsSnapshotReceived(List<AVMGreetingSnapshotData> greetings)
        {
        }

        public void VoicemailConfigReceived(AVMGetVoicemailConfigEvent voicemailConfig)
        {
        }

        public void IPOConfigDataChanged(IPOConfigDataChangedEvent configData)
        {
        }

        public void AVMVoicemailStatusChanged(AVMVoicemailStatusEvent voicemailStatus)
        {
        }

        public void ConferenceScheduleSnapshotReceived(GetScheduledConferenceSnapshotEvent snapshotDataEvt)
        {
        }

        public void ScheduledConferenceAdded(ScheduledConferenceEvent scheduledConferenceEvt)
        {
        }

        public void ScheduledConferenceUpdated(ScheduledConferenceEvent scheduledConferenceEvt)
        {
        }

        public void ScheduledConferenceDeleted(ScheduledConferenceEvent scheduledConferenceEvt)
        {
        }

        public void CallRecordingStarted(ARSRecordCallStartedEvent recordingData)
        {
        }

        /// <summary>
        /// Raises OnPrimaryServerUp even when the flag is false.
        /// </summary>
        public void PrimaryServerStateChanged(bool hasPrimaryServerBecomeActive)
        {
            logger.LogError("Login", "PrimaryServerStateChanged1");
            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnPrimaryServerUp();
            }
        }

        /// <summary>
        /// The nullable overload behaves the same way: null or false still raises
        /// OnPrimaryServerUp.
        /// </summary>
        public void PrimaryServerStateChanged(bool? hasPrimaryServerBecomeActive)
        {
            logger.LogError("Login", "PrimaryServerStateChanged2");
            foreach (IHehServerEvents listener in m_listeners)
            {
                listener.OnPrimaryServerUp();
            }
        }

        /// <summary>
        /// Asks the adapter for the presence of every JID in the directory map and returns it as
        /// parallel arrays plus a count.
        /// </summary>
        public int GetIMPresenceForAllUsers(out string[] uids, out string[] jids, out int[] modes, out int[] types, out bool[] shared)
        {
            int count = 0;
            logger.LogError("GetIMPresenceForAllUsers", "GetIMPresenceForAllUsers Called");
            try
            {
                // From the _directoryJIDMap structure, create a list
                List<string> allJids = _directoryJIDMap.Keys.ToList<string>();

                // Call getPresenceState with this list to get the presence for all contacts
                List<PresenceState> states = _adapter.GetPresenceState(allJids);
                // The count starts at the number of returned states and drops by one for each
                // special entry.
                count = states.Count;
                logger.LogError("GetIMPresenceForAllUsers", String.Format("GetIMPresenceForAllUsers Count ={0}",count));
                
                uids = new string[count];
                jids = new string[count];
                modes = new int[count];
                types = new int[count];
                // All arrays are sized to the full state count, so their length can be larger than
                // the returned count.
                shared = new bool[count];

                for (int i = 0; i < states.Count; i++)
                {
                    if (states[i] != null)
                    {
                        // String.Contains is case-sensitive, so only JIDs containing lower-case
                        // "mybuddy" or "everyone" are skipped, including real contacts whose JIDs
                        // contain those words. Example: 5 states, 2 of them special, return 3; the
                        // arrays keep length 5 with null, 0 and false at the skipped indexes.
                        if (states[i].jid.Contains("mybuddy") || states[i].jid.Contains("everyone"))
                        {
                            count--;
                        }
                        else
                        {
                            // Filled slots keep their original index, so skipped entries leave
                            // gaps instead of being packed together.
                            uids[i] = GetUIDForJID(states[i].jid.ToUpper());
                            jids[i] = states[i].jid;
                            modes[i] = (int)states[i].mode;
                            types[i] = (int)states[i].type;
                            shared[i] = states[i].sharedPresence;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // C# requires every out parameter to be assigned on every path, so the catch sets
                // them all to null and returns 0.
                logger.LogError("GetIMPresenceForAllUsers", ex.ToString());
                uids = null;
                jids = null;
                modes = null;
                types = null;
                shared = null;
                return 0;
            }

            // Null entries in the states list leave empty slots but are still counted.
            return count;
        }

        public void HAConfigurationChanged(string primaryHostDomain, string secondaryHostDomain)
        {
        }

        public void XMPPServiceStatusChanged(bool xmppServerOn)
        {
        }

        public void NewVoiceMessage(string fromContact, long messageId, voicemailStates vmStates)
        {
        }

        public void UserLogoutRequired(OpenApiErrorCode logoutReason)
        {
        }
    }
}
