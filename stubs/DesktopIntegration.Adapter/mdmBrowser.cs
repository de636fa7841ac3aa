// Stand-in for the data types of the adapter library's server protocol (namespace mdmBrowser),
// with only the members HehServer reads or writes. Types that HehServer only names in handler
// signatures are empty.
using System;

namespace mdmBrowser
{
    public class ConnectionID
    {
        /// <summary>Items[0] is the call id.</summary>
        public object[] Items { get; set; }
    }

    public class CallControlServices
    {
        public bool acceptCall;
        public bool answerCall;
        public bool holdCall;
    }

    public enum PresenceMode { }

    public enum PresenceType { }

    public class PresenceState
    {
        public string jid;
        public string status;
        public PresenceMode mode;
        public PresenceType type;
        public bool sharedPresence;
    }

    public enum ContactType
    {
        user
    }

    public class directoryContact
    {
        public ContactType contactType;
        public string primaryPhone;
        public string sysJID;
    }

    public class UserGuidData
    {
        public string extn;
        public string guid;
    }

    public class UserGuidDataList
    {
        public UserGuidData[] userGuidData;
    }

    public enum userLoginResponseLoginFailureCode
    {
        Successfully,
        InvalidCredentials
    }

    public enum userLoginResponseXmppConnectionFailureCode
    {
        Successfully
    }

    public class MediaClassComponents { }
    public class EventCause { }
    public class AVMsnapshotData { }
    public class voicemailStates { }
    public class CallLogEvent { }
    public class SnapshotDeviceResponseInfo { }
    public class logoutEventReasonCode { }
    public class directoryEvent { }
    public class directoryGroupChangeEvent { }
    public class telephonyPresenceEvent { }
    public class PhotoChangedEvent { }
    public class UserConfigDataChangedEvent { }
    public class AVMGreetingSnapshotData { }
    public class AVMGetVoicemailConfigEvent { }
    public class IPOConfigDataChangedEvent { }
    public class AVMVoicemailStatusEvent { }
    public class GetScheduledConferenceSnapshotEvent { }
    public class ScheduledConferenceEvent { }
    public class ARSRecordCallStartedEvent { }
    public class OpenApiErrorCode { }
}
