// Stand-in for the adapter library's notification contract: the sink an application hands to
// OnexPAdapter, with the members HehServer implements and the stand-in server raises.
using System.Collections.Generic;
using mdmBrowser;

namespace DesktopIntegration.Adapter
{
    public class AdditionalServiceType { }
    public class Conferencce { }
    public class AdapterError { }

    public interface INotification
    {
        string SessionId { get; set; }
        ClientConfig Config { get; set; }

        void Notify(string sData);
        void ConfigurationReceived();
        void IncomingCall(string number, ConnectionID id, MediaClassComponents mt, string callingPartyName, CallControlServices operationsPermitted, EventCause eventCause);
        void AlertingCall(string calledNumber, string alertingNumber, ConnectionID id, MediaClassComponents mt, string calledPartyName, CallControlServices operationsPermitted, EventCause eventCause);
        void ConnectedCall(string calledNumber, string connectedNumber, string callingNumber, ConnectionID id, MediaClassComponents mt,
            bool bHeld, AdditionalServiceType[] arServices, string connectedPartyName, string callingPartyName, CallControlServices operationsPermitted, EventCause eventCause);
        void CallUnParked(string calledNumber, string connectedNumber, string callingNumber, ConnectionID id, MediaClassComponents mt, bool bHeld,
            AdditionalServiceType[] arServices, string connectedPartyName, string callingPartyName, CallControlServices operationsPermitted);
        void ConsultedCall(string originalCallId, string consultedCallId, string consulter, string consultee, CallControlServices operationsPermitted, AdditionalServiceType[] additionalServices);
        void ClearedCall(ConnectionID id, CallControlServices operationsPermitted, EventCause cause);
        void ConferencedCall(Conferencce conference, CallControlServices operationsPermitted);
        void FailedCall(string number, ConnectionID id, string failingPartyName, CallControlServices operationsPermitted);
        void HeldCall(ConnectionID id, MediaClassComponents mt, CallControlServices operationsPermitted);
        void RetrievedCall(ConnectionID id, MediaClassComponents mt, CallControlServices operationsPermitted);
        void CallParked(string connectionId, int parkedInSlot);
        void DeviceOffHook();
        void DeviceOnHook();
        void SystemOutOfService(EventCause cause);
        void SystemBackInService(EventCause cause);
        void ServerLinkDown();
        void PrimaryServerStateChanged(bool hasPrimaryServerBecomeActive);
        void VoiceMessageSnapshotReceived(List<AVMsnapshotData> avmList);
        void VoiceMessageStateChanged(long messageId, voicemailStates newState);
        void ReceivedCallLog(CallLogEvent eventEntry);
        void SnapshotDataReceived(List<SnapshotDeviceResponseInfo> snapshots);
        void CallInformationReceived(string calledNumber, string calledPartyName, string callingNumber, string callingPartyName, ConnectionID id,
            CallControlServices allowedServices, AdditionalServiceType[] additionalServices);
        void AdapterErrorOccured(AdapterError error);
        void CallMuted(string callId, bool isMuteOn);
        void ConferenceLocked(Conferencce confToLock);
        void IMReceived(string message, string fromUser);
        void ContactXMPPPresenceChange(List<PresenceState> states);
    }

    public class ClientConfig
    {
        public string uName;
        public string pwd;
        /// <summary>The user's extension, filled in by a successful login.</summary>
        public string extn;

        public ClientConfig(string uName, string pwd, string server, string port, string application, string applicationId,
            string version, string machineName, bool secureMode)
        {
            this.uName = uName;
            this.pwd = pwd;
        }
    }
}
