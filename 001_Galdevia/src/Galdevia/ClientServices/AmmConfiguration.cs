namespace Galdevia.ClientServices
{
    using System;
    using clientsdk;

    /// <summary>
    /// AMM configuration
    /// </summary>
    public class AmmConfiguration
    {
        // members
        private Boolean             enabled;                                // enable or disable Automatic Monitoring
        private ServerInfo          serverInfo;                             // server connection
        private ICredentialProvider credentialProvider;                     // provides login credentials
        private Boolean             allowPrevalidation;                     // allow prevalidation of credentials
        private UInt32              pollingTimeInMinutes;                   // polling interval in minutes
        private AuthenticationMethod[] authenticationMethodPreferences;     // preferred authentication methods

        /// <summary>
        /// Constructor initializes the AMM Configuration classes with the native classes
        /// </summary>
        /// <param name="config">pointer to AMM configuration </param>
        unsafe internal AmmConfiguration(CAMMConfiguration* config)
        {
           // Only the enabled flag, the server info and the poll interval are filled from native
           // data.
           InitializeWithNativeConfiguration(config);
        }

        #region Properties

        /// <summary>
        /// Enable or disable Automatic Monitoring
        /// </summary>
        /// <returns>
        /// true:  Enable Auto Monitoring
        /// false: Disable Auto Monitoring
        /// </returns>
        public Boolean Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public ServerInfo ServerInfo
        {
            get { return serverInfo; }
            set { serverInfo = value; }
        }

        public ICredentialProvider CredentialProvider
        {
            get { return credentialProvider; }
            set { credentialProvider = value; }
        }

        public Boolean AllowPrevalidation
        {
            get { return allowPrevalidation; }
            set { allowPrevalidation = value; }
        }

        public UInt32 PollIntervalInMinutes
        {
            get { return this.pollingTimeInMinutes; }
            set { this.pollingTimeInMinutes = value; }
        }

        public AuthenticationMethod[] AuthenticationMethodPreferences
        {
            get { return this.authenticationMethodPreferences; }
            set { this.authenticationMethodPreferences = value; }
        }
        #endregion Properties

        /// <summary>
        /// Initializes the managed AMMConfiguration members with that of the unmanaged CAMMConfiguration.
        /// </summary>
        /// <param name="config">The unmanaged AMM configuration</param>
        unsafe void InitializeWithNativeConfiguration(CAMMConfiguration* config)
        {
            // Reads the native structure by raw byte offsets: the first byte is the enabled flag
            // (any nonzero value means true), the server info starts 4 bytes in, and the poll
            // interval is a 16-bit value at byte 40. These offsets must follow the
            // CAMMConfiguration layout.
            enabled  = *(Byte*)config != 0;
            serverInfo = new ServerInfo((CServerInfo*)(((Byte*)config) + 4));
            // Only 16 bits are read, so an interval taken from native data is at most 65535 even
            // though the property is UInt32.
            this.pollingTimeInMinutes = *(UInt16*)((byte*)config + 40); 

			GC.KeepAlive( this );
		}
    }
}
