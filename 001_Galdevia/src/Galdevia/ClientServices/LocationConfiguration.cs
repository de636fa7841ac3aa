using ClientServices = Galdevia.ClientServices;

namespace Galdevia.ClientServices
{
    #pragma warning disable 1591
    /// <summary>This class represents the configuration of a user's location</summary>
    /// <remarks> This class is dependent on the managed C++ class 
    ///           ZendeVexAPI_CPPWrapper::configCLSI.cpp 
    ///           for its implementation and therefore should not be changed
    ///           unless it is verified against that usage.
    /// </remarks>
    public partial class LocationConfiguration
    {
        #region Fields
        private string _ServerURL;
        /// <summary>
        /// Handles credential requests for the E911 server and is set by the caller.
        /// </summary>
        private ClientServices.ICredentialProvider _CredentialProvider;
        private ushort _RetryIntervalInSeconds;
        private ushort _PeriodicTimerIntervalInMinutes;
        private ClientServices.LocationInfoMode _LocationInfoMode;
        #pragma warning restore 1591
        #endregion

        #region Internal Constructors
        /// <summary>
        /// InitializeWithNativeConfiguration is declared in another part of this partial class.
        /// </summary>
        internal unsafe LocationConfiguration(clientsdk.CLocationConfiguration* config)
        {
            this.InitializeWithNativeConfiguration(config);
        }
        #endregion

        #region Public Properties
        /// <summary>The server URL</summary>
        public string ServerURL
        {
            get { return this._ServerURL; }
            set { this._ServerURL = value; }
        }

        /// <summary>The credential provider</summary>
        /// <remarks> Handles requesting the credentials from the user for the E911 server</remarks>
        public ClientServices.ICredentialProvider CredentialProvider
        {
            get { return this._CredentialProvider; }
            set { this._CredentialProvider = value; }
        }

        /// <summary>The retry interval in seconds</summary>
        public ushort RetryIntervalInSeconds
        {
            get { return this._RetryIntervalInSeconds; }
            set { this._RetryIntervalInSeconds = value; }
        }

        /// <summary>The Periodic Timer interval in Minuites</summary>
        public ushort PeriodicTimerIntervalInMinutes
        {
            get { return this._PeriodicTimerIntervalInMinutes; }
            set { this._PeriodicTimerIntervalInMinutes = value; }
        }

        /// <summary>The location information mode</summary>
        public ClientServices.LocationInfoMode LocationInfoMode
        {
            get { return this._LocationInfoMode; }
            set { this._LocationInfoMode = value; }
        }
        #endregion

        #region Private Methods

        private unsafe ClientServices.LocationInfoMode GetLocationInfoModeFromNative(clientsdk.etLocationInfoMode* locationInfoMode)
        {
            // The native enum is read as its four-byte integer value.
            switch (*(int*)locationInfoMode)
            {
                case (int)clientsdk.etLocationInfoMode.LOCN_Mode_Disabled:
                    return ClientServices.LocationInfoMode.Disabled;
                case (int)clientsdk.etLocationInfoMode.LOCN_Mode_Nomadic:
                    return ClientServices.LocationInfoMode.Nomadic;
            }
            // Any native value other than Disabled or Nomadic maps to Disabled rather than
            // throwing.
            return ClientServices.LocationInfoMode.Disabled;
        }

        private clientsdk.etLocationInfoMode GetNativeLocationInfoMode(ClientServices.LocationInfoMode locationInfoMode)
        {
            switch (locationInfoMode)
            {
                case ClientServices.LocationInfoMode.Disabled:
                    return clientsdk.etLocationInfoMode.LOCN_Mode_Disabled;
                case ClientServices.LocationInfoMode.Nomadic:
                    return clientsdk.etLocationInfoMode.LOCN_Mode_Nomadic;
            }
            // Any managed value other than Disabled or Nomadic maps to Disabled.
            return clientsdk.etLocationInfoMode.LOCN_Mode_Disabled;
        }

        #endregion
    }
}
