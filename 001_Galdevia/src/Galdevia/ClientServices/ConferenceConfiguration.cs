using clientsdk;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Configuration for Galdevia Aura Conferencing (AAC).
	/// </summary>
	public class ConferenceConfiguration
	{
		private string _conferenceFactoryUri;
		private string _conferencePortalUri;
		private string _moderatorCode;
		private string _participantCode;
		private string _moderatorUrl;
		private string _participantUrl;
		private string _virtualRoomId;
		private bool _isUccpEnabled;
		private bool _isUccpAdditionalFeaturesEnabled;
		private bool _isEnhancedConferencingEnabled;
		/// <summary>
		/// Both reconnect intervals are ushort seconds, so each is limited to 0..65535; nothing
		/// here checks that the initial interval is at most the maximum.
		/// </summary>
		private ushort _initialReconnectInterval;
		private ushort _maxReconnectInterval;

		/// <summary>
		/// Constructor created from native CConferenceConfiguration pointer.
		/// </summary>
		/// <param name="config"></param>
		unsafe internal ConferenceConfiguration(CConferenceConfiguration* config)
		{
			InitializeWithNativeConfiguration(config);
		}

		/// <summary>
		/// Fully-Qualified URI of the Conference Factory (CF). Required to add a participant to a conference. 
		/// Example formats: Method One: sip:XXXXXXXXXXX@vectorfqdn:5060;transport=tls "vectorFQDN" is the FQDN of the vector that is visited by the Edge node's Application Solutions. XXXXXXXXXXX" is a valid E.164 number to be dialed later. This is the easiest and preferred Method. Method Two: XXXXXXXXXXX@media-srvr-FQDN:5060;transport=tls "media-srvr-FQDN" is the SIP URI of the alias configured for service on the media-server. The call routing is performed based on the configuration of the media-server's alias and is routed to an AAC conference application administratively associated with that media-server alias.
		/// </summary>
		public string ConferenceFactoryURI
		{
			get { return _conferenceFactoryUri; }
			set { _conferenceFactoryUri = value; }
		}

		/// <summary>
		/// Fully-Qualified URI of the Conference Portal (CP). This is generally the web conferencing solution.
		/// </summary>
		public string ConferencePortalURI
		{
			get { return _conferencePortalUri; }
			set { _conferencePortalUri = value; }
		}

		/// <summary>
		/// Numeric DTMF value for accessing the conference as a moderator. Required to mute the conference.
		/// </summary>
		public string ModeratorCode
		{
			get { return _moderatorCode; }
			set { _moderatorCode = value; }
		}

		/// <summary>
		/// Numeric DTMF value for accessing the conference as an attendee.
		/// </summary>
		public string ParticipantCode
		{
			get { return _participantCode; }
			set { _participantCode = value; }
		}

		/// <summary>
		/// URL provided by the Conference Portal for viewing the web conference as a moderator.
		/// </summary>
		public string ModeratorURL
		{
			get { return _moderatorUrl; }
			set { _moderatorUrl = value; }
		}

		/// <summary>
		/// URL provided by the Conference Portal for viewing the web conference as a participant/attendee.
		/// </summary>
		public string ParticipantURL
		{
			get { return _participantUrl; }
			set { _participantUrl = value; }
		}

		/// <summary>
		/// This string identifies an individual's Virtual Room.
		/// </summary>
		public string VirtualRoomID
		{
			get { return _virtualRoomId; }
			set { _virtualRoomId = value; }
		}

		/// <summary>
		/// Set to true to enable sending of conference URIs via UCCP, if UCCP is enabled & trust for Administered UCCP is enabled at the EPR.
		/// </summary>
		public bool UccpEnabled
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return _isUccpEnabled; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { _isUccpEnabled = value; }
		}

		/// <summary>
		/// Set to true to enable sending of moderator pin via UCCP, if UCCP is enabled & trust for Administered UCCP is enabled at the EPR & PinUriEnabled config param of ACS is enabled.
		/// </summary>
		public bool UccpAdditionalFeaturesEnabled
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return _isUccpAdditionalFeaturesEnabled; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { _isUccpAdditionalFeaturesEnabled = value; }
		}

		/// <summary>
		/// Set to true to enable enhanced conferencing.
		/// </summary>
		public bool EnhancedConferencingEnabled
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return _isEnhancedConferencingEnabled; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { _isEnhancedConferencingEnabled = value; }
		}
		/// <summary>
		/// Indicates if local conferencing (also known as audio mixer) is enabled.
		/// </summary>
		public bool LocalConferencingEnabled
		{
			// Always reports false and has no setter, so this value is never read from or written
			// to the native struct.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return false; }
		}

		/// <summary>
		/// The time in seconds until the first attempte to reconnect.
		/// </summary>
		public ushort InitialReconnectInterval
		{
			get { return _initialReconnectInterval; }
			set { _initialReconnectInterval = value; }
		}

		/// <summary>
		/// The maximum number of seconds between reconnection attempts.
		/// </summary>
		public ushort MaxReconnectInterval
		{
			get { return _maxReconnectInterval; }
			set { _maxReconnectInterval = value; }
		}

		/// <summary>
		/// Copies every native field into managed fields; strings are converted through
		/// STLStringToString, and flags treat any non-zero byte as true.
		/// </summary>
		unsafe private void
		InitializeWithNativeConfiguration(CConferenceConfiguration* config)
		{
			_conferenceFactoryUri = config->conferenceFactoryUri.STLStringToString();
			_conferencePortalUri = config->conferencePortalUri.STLStringToString();
			_moderatorCode = config->conferenceModeratorCode.STLStringToString();
			_participantCode = config->conferenceParticipantCode.STLStringToString();
			_moderatorUrl = config->conferenceModeratorUrl.STLStringToString();
			_participantUrl = config->conferenceParticipantUrl.STLStringToString();
			_virtualRoomId = config->conferenceVirtualRoomId.STLStringToString();
			_isUccpEnabled = config->isUccpEnabled != 0;
			// Derived rather than copied: true only when the native UCCP, ad hoc and PIN URI flags
			// are all non-zero. For example, flags 1, 1, 0 give false even though UccpEnabled is
			// true.
			_isUccpAdditionalFeaturesEnabled = (config->isUccpEnabled != 0) && (config->isUccpAdhocEnabled != 0) && (config->isUccpPinUriEnabled != 0);
			_isEnhancedConferencingEnabled = config->isEnhancedConferencingEnabled != 0;
			_initialReconnectInterval = config->initialReconnectInterval;
			_maxReconnectInterval = config->maxReconnectInterval;
			// Keeps this object reachable until every field has been read from the native pointer,
			// so it cannot be finalized partway through the copy.
			System.GC.KeepAlive(this);
		}
	}
}
