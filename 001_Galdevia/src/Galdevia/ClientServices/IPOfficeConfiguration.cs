using System;

namespace Galdevia.ClientServices
{
	/// <summary>
	///  Specifies configuration options related to IP Office client functionality.
	/// </summary>
	public class IPOfficeConfiguration
	{
		/// <summary>
		/// Every field except the two credential providers is filled from the native structure in
		/// InitializeWithNativeConfiguration.
		/// </summary>
		private bool m_FunctionalityEnabled;
		private bool m_ContactsFunctionalityEnabled;
		private bool m_PresenceFunctionalityEnabled;
		private bool m_CallLogFunctionalityEnabled;
		private bool m_ConferenceControlsFunctionalityEnabled;
		private ServerInfo m_ServerInfo;
		/// <summary>
		/// Neither credential provider is read from the native structure, so both stay null until a
		/// caller assigns them.
		/// </summary>
		private ICredentialProvider m_CredentialProvider;
		private bool m_MessagingFunctionalityEnabled;
		private string m_PrimaryMessagingServerUrl;
		private string m_SecondaryMessagingServerUrl;
		private ICredentialProvider m_MessagingCredentialProvider;
		/// <summary>
		/// Both intervals are 16-bit milliseconds, so the largest value that fits is 65535 ms,
		/// about 65.5 seconds.
		/// </summary>
		private UInt16 m_InitialReconnectInterval;
		private UInt16 m_MaxReconnectInterval;
		private bool m_MonAppsFunctionalityEnabled;
		private bool m_OtherPhoneModeFunctionalityEnabled;
		private bool m_CallRecordingFunctionalityEnabled;
		private bool m_ShareControlOfSoftphoneFunctionalityEnabled;
		private bool m_CallHandoverFunctionalityEnabled;

        /// <summary>
        /// Copies every value out of the native structure once, at construction. The setters below
        /// change only this managed copy.
        /// </summary>
        internal unsafe IPOfficeConfiguration(clientsdk.CIPOConfiguration* config)
        {
            InitializeWithNativeConfiguration(config);
        }

		/// <summary>
		/// Set or retrieve a flag that indicates whether the functionality is enabled or disabled.
		/// </summary>
		public bool Enabled
		{
			set
			{
				m_FunctionalityEnabled = value;
			}
			get
			{
				return m_FunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the contact functionality is enabled.
		/// </summary>
		public bool ContactsEnabled
		{
			set
			{
				m_ContactsFunctionalityEnabled = value;
			}
			get
			{
				return m_ContactsFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the presence functionality is enabled.
		/// </summary>
		public bool PresenceEnabled
		{
			set
			{
				m_PresenceFunctionalityEnabled = value;
			}
			get
			{
				return m_PresenceFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the call log functionality is enabled.
		/// </summary>
		public bool CallLogEnabled
		{
			set
			{
				m_CallLogFunctionalityEnabled = value;
			}
			get
			{
				return m_CallLogFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the conference controls functionality is enabled.
		/// </summary>
		public bool ConferenceControlsEnabled
		{
			set
			{
				m_ConferenceControlsFunctionalityEnabled = value;
			}
			get
			{
				return m_ConferenceControlsFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve the information about the server used for contacts and presence.
		/// </summary>
		public ServerInfo ServerInfo
		{
			set
			{
				m_ServerInfo = value;
			}
			get
			{
				return m_ServerInfo;
			}
		}

		/// <summary>
		/// Set or retrieve the <see cref="ICredentialProvider"/> to use for authentication when connecting to the server for
		/// contacts and presence.
		/// </summary>
		public ICredentialProvider CredentialProvider
		{
			set
			{
				m_CredentialProvider = value;
			}
			get
			{
				return m_CredentialProvider;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the IM messaging functionality is enabled.
		/// </summary>
		public bool MessagingEnabled
		{
			set
			{
				m_MessagingFunctionalityEnabled = value;
			}
			get
			{
				return m_MessagingFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve the primary messaging server URL to connect to.  This will be an HTTP or HTTP S URL.  If null, then
		/// messaging will be disabled.
		/// </summary>
		public string PrimaryMessagingServerUrl
		{
			set
			{
				m_PrimaryMessagingServerUrl = value;
			}
			get
			{
				return m_PrimaryMessagingServerUrl;
			}
		}

		/// <summary>
		/// Set or retrieve the secondary messaging server URL to connect to.  This will be an HTTP or HTTP S URL.  If not
		/// present in the configuration, then it will be null.
		/// </summary>
		public string SecondaryMessagingServerUrl
		{
			set
			{
				m_SecondaryMessagingServerUrl = value;
			}
			get
			{
				return m_SecondaryMessagingServerUrl;
			}
		}

		/// <summary>
		/// Set or retrieve the <see cref="ICredentialProvider"/> to use for credentials when using the messaging functionality.
		/// </summary>
		public ICredentialProvider MessagingCredentialProvider
		{
			set
			{
				m_MessagingCredentialProvider = value;
			}
			get
			{
				return m_MessagingCredentialProvider;
			}
		}

		/// <summary>
		/// Set or retrieve the initial reconnect interval for messaging.  If the primary messaging server is not reachable,
		/// the SDK will attempt to reconnect at this interval, in milliseconds.
		/// </summary>
		public UInt16 InitialReconnectInterval
		{
			set
			{
				m_InitialReconnectInterval = value;
			}
			get
			{
				return m_InitialReconnectInterval;
			}
		}

		/// <summary>
		/// Set or retrieve the maximum reconnect interval for messaging.  If the primary messaging server is not reachable,
		/// the SDK will attempt to reconnect at an increasing interval, up to this maximum, in milliseconds.
		/// </summary>
		public UInt16 MaxReconnectInterval
		{
			set
			{
				m_MaxReconnectInterval = value;
			}
			get
			{
				return m_MaxReconnectInterval;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the monitoring applications functionality is enabled.
		/// </summary>
		public bool MonAppsEnabled
		{
			set
			{
				m_MonAppsFunctionalityEnabled = value;
			}
			get
			{
				return m_MonAppsFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the other associated accounts functionality is enabled.
		/// </summary>
		public bool OtherPhoneModeEnabled
		{
			set
			{
				m_OtherPhoneModeFunctionalityEnabled = value;
			}
			get
			{
				return m_OtherPhoneModeFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the call recording functionality is enabled.
		/// </summary>
		public bool CallRecordingEnabled
		{
			set
			{
				m_CallRecordingFunctionalityEnabled = value;
			}
			get
			{
				return m_CallRecordingFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the share control functionality is enabled.
		/// </summary>
		public bool ShareControlledSoftphoneEnabled
		{
			set
			{
				m_ShareControlOfSoftphoneFunctionalityEnabled = value;
			}
			get
			{
				return m_ShareControlOfSoftphoneFunctionalityEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the call handover functionality is enabled.
		/// </summary>
		public bool CallHandoverEnabled
		{
			set
			{
				m_CallHandoverFunctionalityEnabled = value;
			}
			get
			{
				return m_CallHandoverFunctionalityEnabled;
			}
		}

        /// <summary>
        /// The config pointer must point to a valid native structure for the whole call, because
        /// fields are read through it and an interior address is passed to ServerInfo.
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(clientsdk.CIPOConfiguration* config)
        {
            // Convert.ToBoolean on a numeric field treats any nonzero value as true. For example,
            // 2 gives true.
            m_FunctionalityEnabled = Convert.ToBoolean(config->uEnabled);
            m_ContactsFunctionalityEnabled = Convert.ToBoolean(config->uContacts);
            m_PresenceFunctionalityEnabled = Convert.ToBoolean(config->uPresence);
            m_CallLogFunctionalityEnabled = Convert.ToBoolean(config->uCallLog);
            m_ConferenceControlsFunctionalityEnabled = Convert.ToBoolean(config->uConferenceControls);
            // ServerInfo receives the address of the structure embedded in config, not a separate
            // allocation.
            m_ServerInfo = new ServerInfo(&config->sServerInfo);
            // Unlike the other flags, messaging is on only when the value is exactly 1. A value of
            // 2 gives false here, but true for every Convert.ToBoolean flag.
            m_MessagingFunctionalityEnabled = (int)config->uMessagingEnabled == 1;

            // new string(sbyte*) reads bytes up to the first zero byte and decodes them with the
            // system default code page.
            sbyte* tempBuf = NativeModule.ToAvcString((NativeStd.NativeString*)&config->szMessagingPrimary);
            m_PrimaryMessagingServerUrl = new string(tempBuf);
            // Reusing tempBuf here is fine because the primary URL is already held in a managed
            // string.
            tempBuf = NativeModule.ToAvcString((NativeStd.NativeString*)&config->szMessagingSecondary);
            m_SecondaryMessagingServerUrl = new string(tempBuf);

            // Both intervals are taken as given. Nothing here requires the initial interval to be
            // at most the maximum, or either one to be nonzero.
            m_InitialReconnectInterval = config->uInitialReconnectInterval;
            m_MaxReconnectInterval = config->uMaxReconnectInterval;

            m_MonAppsFunctionalityEnabled = Convert.ToBoolean(config->uMonitoredApps);
            m_OtherPhoneModeFunctionalityEnabled = Convert.ToBoolean(config->uOtherPhones);
            m_CallRecordingFunctionalityEnabled = Convert.ToBoolean(config->uCallRecording);
            m_CallHandoverFunctionalityEnabled = Convert.ToBoolean(config->uCallHandover);
            m_ShareControlOfSoftphoneFunctionalityEnabled = Convert.ToBoolean(config->uShareControlledSoftphones);

            // Keeps this instance reachable until every field has been assigned.
            GC.KeepAlive(this);
        }
	}
}
