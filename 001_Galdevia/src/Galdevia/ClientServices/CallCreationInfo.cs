using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>This class contains the information needed for the CallService to create a call</summary>
    /// <remarks> This class is dependent on the managed C++ class 
    ///           ZendeVexAPI_CPPWrapper::callserviceCLSI.cpp 
    ///           for its implementation and therefore should not be changed
    ///           unless it is verified against that usage.
    /// </remarks>
    public class CallCreationInfo
    {
        #region Fields

        private int _LineAppearanceID;
        private string _LineAppearanceOwner;
        private string _ConferenceID;
        private string _ConferencePasscode;
        private string _PortalToken;
        private string _UccpURL;
        private string _WSGatewayURL;
        private string _remoteAddress;
        
        [MarshalAs(UnmanagedType.U1)]
        private bool _ApplyDialingRules;
        [MarshalAs(UnmanagedType.U1)]
        private bool _IsPresentationOnlyMode;

        [MarshalAs(UnmanagedType.U1)]
        private bool _OffHookDialingEnabled;

        private CallType _CallType;
        private string _serviceGatewayURL;
        private string _MeetmeUserName;
        private string _PortalUrl;
        private string _AuthorizationToken;
        private string _ContextId;
        #endregion

        #region Public Constructors
        /// <summary>
        /// This constructor can be used to create Http Guest
        /// </summary>
        /// <param name="serviceGatewayUrl">Service Gateway URL
        /// hosted by Remote PSTN</param>
        /// <param name="authorizationToken">Authorization
        /// Token</param>
        /// <param name="contextId">Customer Context
        /// Id</param>
        /// <param name="remoteAddress">Remote Extension number</param>
        public CallCreationInfo(string serviceGatewayUrl,
            string authorizationToken,
            string contextId,
            string remoteAddress)
            : this()
        {
            this._serviceGatewayURL = serviceGatewayUrl;
            this._AuthorizationToken = authorizationToken;
            this._ContextId = contextId;
            this._remoteAddress = remoteAddress;
            // Selects the HTTP guest flow that uses an authorization token; the MeetMe fields stay
            // null.
            this._CallType = CallType.CallTypeHttpGuestWithAuthorizationToken;
        }

        /// <summary>
        /// This constructor can be used to create Http MeetMe
        /// </summary>
        /// <param name="conferenceID">The conference id of the conference</param>
        /// <param name="conferencePasscode">The conference passcode of the conference</param>
        /// <param name="portalToken">The portal token used to authenticate with the conference server</param>
        /// <param name="uccpUrl">The UCCP URL for the server hosting the conference</param>
        /// <param name="serviceGatewayUrl">The service gateway url of the conference server</param>
        /// <param name="portalUrl">The portal URL for the location to request the portal token from</param>
        /// <param name="meetMeUserName">The MeetMe username associated with the MeetMeNumber</param>
        /// <param name="remoteAddress">The MeetMe number</param>
        /// <param name="isPresentationOnlyMode">Specifies whether the client is logging in with meeting
        /// capabilities or for viewing a presenter-only view of the meeting</param>
        public CallCreationInfo(string conferenceID,
            string conferencePasscode, string portalToken,
            string uccpUrl, string serviceGatewayUrl,
            string portalUrl, string meetMeUserName, string remoteAddress,
            [MarshalAs(UnmanagedType.U1)] bool isPresentationOnlyMode)
            : this()
        {
            this._ConferenceID = conferenceID;
            this._ConferencePasscode = conferencePasscode;
            this._PortalToken = portalToken;
            this._UccpURL = uccpUrl;
            this._serviceGatewayURL = serviceGatewayUrl;
            this._PortalUrl = portalUrl;
            this._MeetmeUserName = meetMeUserName;
            this._remoteAddress = remoteAddress;
            // Marks the call as HTTP MeetMe; IsPresentationOnlyMode is the only difference from
            // the obsolete overload.
            this._CallType = CallType.CallTypeHttpMeetMe;
            this._IsPresentationOnlyMode = isPresentationOnlyMode;
        }
  
        /// <summary>
        /// This constructor can be used to create Http MeetMe calls
        /// </summary>
        /// <param name="conferenceID">The conference id of the conference</param>
        /// <param name="conferencePasscode">The conference passcode of the conference</param>
        /// <param name="portalToken">The portal token used to authenticate with the conference server</param>
        /// <param name="uccpUrl">The UCCP URL for the server hosting the conference</param>
        /// <param name="serviceGatewayUrl">The service gateway url of the conference server</param>
        /// <param name="portalUrl">The portal URL for the location to request the portal token from</param>
        /// <param name="meetMeUserName">The MeetMe username associated with the MeetMeNumber</param>
        /// <param name="remoteAddress">The MeetMe number</param>
        [Obsolete("This constructor has been deprecated and will be removed in a future release")]
        public CallCreationInfo(string conferenceID,
            string conferencePasscode, string portalToken,
            string uccpUrl, string serviceGatewayUrl,
            string portalUrl, string meetMeUserName, string remoteAddress)
            : this()
        {
            this._ConferenceID = conferenceID;
            this._ConferencePasscode = conferencePasscode;
            this._PortalToken = portalToken;
            this._UccpURL = uccpUrl;
            this._serviceGatewayURL = serviceGatewayUrl;
            this._PortalUrl = portalUrl;
            this._MeetmeUserName = meetMeUserName;
            this._remoteAddress = remoteAddress;
            // IsPresentationOnlyMode stays false here.
            this._CallType = CallType.CallTypeHttpMeetMe;
        }

        /// <summary>
        /// This constructor can be used to create Conference call.
        /// </summary>
        /// <param name="conferenceID">The conference id of the conference</param>
        /// <param name="conferencePasscode">The conference passcode of the conference</param>
        /// <param name="portalToken">The portal token used to authenticate with the conference server</param>
        public CallCreationInfo(string conferenceID, string conferencePasscode, string portalToken)
            : this()
        {
            this._ConferenceID = conferenceID;
            this._ConferencePasscode = conferencePasscode;
            this._PortalToken = portalToken;
        }

        /// <summary>
        /// This constructor can be used to create Line Control call.
        /// </summary>
        /// <param name="lineAppearanceId">Shared control line ID identifying the call for later reference.</param>
        /// <param name="lineAppearanceOwner">The username of sharing the call control.</param>
        public CallCreationInfo(int lineAppearanceId, string lineAppearanceOwner)
            : this()
        {
            this._LineAppearanceID = lineAppearanceId;
            this._LineAppearanceOwner = lineAppearanceOwner;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CallCreationInfo()
        {
            // Every other constructor chains here, so dialing rules are applied unless the caller
            // turns them off; off-hook dialing and presentation-only mode stay false.
            this._CallType = CallType.CallTypeDefaultRegisteredService;
            this._ApplyDialingRules = true;
        }
        #endregion

        #region Public Properties

        /// <summary>Identifier for the dynamic call appearance assigned to the call</summary>
        /// <remarks>alphanumeric shared control line ID identifying the call for later reference</remarks>
        public int LineAppearanceId
        {
            get { return this._LineAppearanceID; }
            set { this._LineAppearanceID = value; }
        }

        /// <summary>
        /// The username of sharing the call control.
        /// </summary>
        public string LineAppearanceOwner
        {
            get { return _LineAppearanceOwner; }
            set { _LineAppearanceOwner = value; }
        }

        /// <summary>Conference Identifier, provided by server initiating the conference.</summary>
        public string ConferenceID
        {
            set { this._ConferenceID = value; }
            get { return this._ConferenceID; }
        }

        /// <summary>Passcode, used to gain moderated or presenter access to a conference.</summary>
        public string ConferencePasscode
        {
            set { this._ConferencePasscode = value; }
            get { return this._ConferencePasscode; }
        }

        /// <summary>A token provided by the Conference/Portal server for authentication within a conference server.</summary>
        public string PortalToken
        {
            set { this._PortalToken = value; }
            get { return this._PortalToken; }
        }

        /// <summary>URL on which to obtain UCCP meeting.</summary>
        public string UccpURL
        {
            set { this._UccpURL = value; }
            get { return this._UccpURL; }
        }
        
        /// <summary>
        /// The conference URL or remote number.
        /// </summary>
        /// <remarks>In the case of a Conference Call, this address is the unique URL which identifies a particular conference.
        /// In the case of a Registered PSTN Call, this address is the remote number.</remarks>
        public string RemoteAddress
        {
            set { this._remoteAddress = value; }
            get { return this._remoteAddress; }
        }
        
        /// <summary>
        /// Indicates if dialing rules should be applied
        /// </summary>
        public bool ApplyDialingRules
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._ApplyDialingRules;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._ApplyDialingRules = value;
            }
        }

        /// <summary>
        /// Indicates whether the meeting is being logged in for presentation only mode.
        /// </summary>
        public bool IsPresentationOnlyMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._IsPresentationOnlyMode;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._IsPresentationOnlyMode = value;
            }
        }

        /// <summary>
        /// Indicates if Off Hook Dialing is enabled
        /// </summary>
        public bool OffHookDialingEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._OffHookDialingEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._OffHookDialingEnabled = value;
            }
        }

        /// <summary>
        /// Call type registered services or Http
        /// </summary>
        public CallType CallType
        {
            get { return this._CallType; }
            set { this._CallType = value; }
        }

        /// <summary>Service Gateway URL
        ///          hosted by Remote PSTN</summary>
        public string ServiceGatewayURL
        {
            get { return this._serviceGatewayURL; }
            set { this._serviceGatewayURL = value; }
        }

        /// <summary>MeetMe username</summary>
        public string MeetmeUserName
        {
            get { return this._MeetmeUserName; }
            set { this._MeetmeUserName = value; }
        }

        /// <summary>Portal URL</summary>
        public string PortalUrl
        {
            get { return this._PortalUrl; }
            set { this._PortalUrl = value; }
        }

        /// <summary>Authorization Token</summary>
        public string AuthorizationToken
        {
            get { return this._AuthorizationToken; }
            set { this._AuthorizationToken = value; }
        }

        /// <summary>Customer Context Id</summary>
        public string ContextId
        {
            get { return this._ContextId; }
            set { this._ContextId = value; }
        }
        #endregion
    }
}
