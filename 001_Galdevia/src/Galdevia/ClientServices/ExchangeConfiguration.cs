using System;
using System.Runtime.InteropServices;
using ClientServices = Galdevia.ClientServices;

namespace Galdevia.ClientServices
{
    #pragma warning disable 1591
    /// <summary>This class represents the configuration of Microsoft Exchange</summary>
    /// <remarks> This class is dependent on the managed C++ class 
    ///           ZendeVexAPI_CPPWrapper::configCLSI.cpp 
    ///           for its implementation and therefore should not be changed
    ///           unless it is verified against that usage.
    /// </remarks>
    public class ExchangeConfiguration
    {
        [MarshalAs(UnmanagedType.U1)]
        private bool _Enabled;
        private string _Domain;
        private string _ServerUrl;
        /// <summary>
        /// Not filled from the native configuration; stays null until the caller sets it.
        /// </summary>
        private ClientServices.ICredentialProvider _CredentialProvider;
        /// <summary>
        /// Not filled from the native configuration; stays null until the caller sets it.
        /// </summary>
        private ClientServices.AuthenticationMethod[] _AuthenticationMethodPreferences;
        private uint _SyncItemPollingTimerInSeconds;
        #pragma warning restore 1591

        #region Constructors

        internal unsafe ExchangeConfiguration(clientsdk.CExchangeConfiguration* config)
        {
            this.InitializeWithNativeConfiguration(config);
        }

        #endregion

        #region Public Properties

        /// <summary>Status of Microsoft Exchange (Enabled/Disabled)</summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)] 
            get { return this._Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._Enabled = value; }
        }

        /// <summary>Windows Domain in which the account is associated</summary>
        public string Domain
        {
            get { return this._Domain; }
            set { this._Domain = value; }
        }

        /// <summary>Scheme, Host, Port Components of the URI</summary>
        public string ServerUrl
        {
            get { return this._ServerUrl; }
            set { this._ServerUrl = value; }
        }

        /// <summary>The credential provider function to interrogate the client for the user's username and
        ///          password after MAS server sends authentication challenge</summary>
        /// <remarks>Handles requesting the credentials from the user for EWS</remarks>
        public ClientServices.ICredentialProvider CredentialProvider
        {
            get { return this._CredentialProvider; }
            set { this._CredentialProvider = value; }
        }

        /// <summary>Authentication methods supported by client in the order of preference. This is
        ///          applicable for EWS SIP, HTTP, LDAP and SLC</summary>
        /// <remarks>Allows the client application to indicate the Authentication methods it supports</remarks>
        public ClientServices.AuthenticationMethod[] AuthenticationMethodPreferences
        {
            get { return this._AuthenticationMethodPreferences; }
            set { this._AuthenticationMethodPreferences = value; }
        }

        /// <summary>Time interval between polling EWS server for status of contacts and conversation history</summary>
        public uint SyncItemPollingTimerInSeconds
        {
            get { return this._SyncItemPollingTimerInSeconds; }
            set { this._SyncItemPollingTimerInSeconds = value; }
        }
        #endregion

        #region Private Methods

        private unsafe void InitializeWithNativeConfiguration(clientsdk.CExchangeConfiguration* config)
        {
            this._Enabled = *((bool*)config);
            // Domain is a native string at offset 4, turned into a C string pointer and then
            // copied into a managed string.
            sbyte* domain = Module1.GetStringCStr((std.StlStringStorage*)((nint)config + 4));
            this._Domain = new string(domain);
            // The server URL is the same kind of native string at offset 28, so each such string
            // takes 24 bytes: 4 plus 24 gives 28, and 28 plus 24 gives 52.
            sbyte* serverUrl = Module1.GetStringCStr((std.StlStringStorage*)((nint)config + 28));
            this._ServerUrl = new string(serverUrl);
            // The polling interval is four bytes at offset 52; it is read as signed and cast to
            // uint.
            this._SyncItemPollingTimerInSeconds = (uint)*((int*)((nint)config + 52));
            // Keeps this object reachable until the native reads above are done.
            GC.KeepAlive(this);
        }
        #endregion
    }
}
