// Stand-in for the adapter library's OnexPAdapter: every request goes to AdapterServer, the
// in-process stand-in of the server behind it, which answers through the INotification that the
// application handed to the constructor.
using System;
using System.Collections.Generic;
using mdmBrowser;

namespace DesktopIntegration.Adapter
{
    public class OnexPAdapter
    {
        /// <summary>The user this adapter is logged in as; null before login and after logout.</summary>
        internal DirectoryUser User;

        /// <param name="autoReconnect">Not used by the stand-in: its sessions stay logged in while the server is out of service (ServerOutage).</param>
        public OnexPAdapter(INotification clientApplication, bool autoReconnect)
        {
            ClientApplication = clientApplication;
        }

        public INotification ClientApplication { get; private set; }

        public bool Login(ClientConfig config, out userLoginResponseLoginFailureCode loginFailureCode, out userLoginResponseXmppConnectionFailureCode xmppConnectionFailureCode)
        {
            return AdapterServer.Login(this, config, out loginFailureCode, out xmppConnectionFailureCode);
        }

        public void Logout(bool unregister)
        {
            AdapterServer.Logout(this);
        }

        public void GetDeviceSnapshot()
        {
            AdapterServer.GetDeviceSnapshot(this);
        }

        public List<directoryContact> GetDirectory()
        {
            return AdapterServer.GetDirectory(this);
        }

        public UserGuidDataList GetUserGUIDData()
        {
            return AdapterServer.GetUserGUIDData(this);
        }

        public void MakeCall(string number, string account, string callingPartyName)
        {
            AdapterServer.MakeCall(this, number);
        }

        public void AnswerCall(ConnectionID id)
        {
            AdapterServer.AnswerCall(this, id);
        }

        public void ClearCall(ConnectionID id)
        {
            AdapterServer.ClearCall(this, id);
        }

        public void HoldCall(ConnectionID id)
        {
            AdapterServer.HoldCall(this, id);
        }

        public void RetrieveCall(ConnectionID id)
        {
            AdapterServer.RetrieveCall(this, id);
        }

        public void AlternateCall(ConnectionID activeCall, ConnectionID heldCall)
        {
            AdapterServer.HoldCall(this, activeCall);
            AdapterServer.RetrieveCall(this, heldCall);
        }

        public void Consult(ConnectionID id, string number, string account, string callingPartyName)
        {
            AdapterServer.Consult(this, id, number);
        }

        public void TransferCall(ConnectionID id, string number, string account, string callingPartyName)
        {
            AdapterServer.TransferCall(this, id, number);
        }

        public void CompleteTransfer(ConnectionID activeCall, ConnectionID heldCall)
        {
            AdapterServer.CompleteTransfer(this, activeCall, heldCall);
        }

        public void SetMicrophoneMuteOn(bool isMuteOn, string callId)
        {
            AdapterServer.SetMicrophoneMuteOn(this, isMuteOn, callId);
        }

        public void IMToSend(string to, string message, string from)
        {
            AdapterServer.IMToSend(this, to, message, from);
        }

        public void SetPresenceState(PresenceState state)
        {
            AdapterServer.SetPresenceState(this, state);
        }

        public List<PresenceState> GetPresenceState(List<string> jids)
        {
            return AdapterServer.GetPresenceState(this, jids);
        }
    }
}
