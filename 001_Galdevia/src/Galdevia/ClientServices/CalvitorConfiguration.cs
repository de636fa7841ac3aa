using System;
using System.Runtime.InteropServices;
using ClientServices = Galdevia.ClientServices;

namespace Galdevia.ClientServices
{
    #pragma warning disable 1591
    /// <summary>This class represents the configuration of Calvitor</summary>
    /// <remarks>This class is dependent on the managed C++ class 
    ///          ZendeVexAPI_CPPWrapper::configOL.cpp 
    ///          for its implementation and therefore should not be changed
    ///          unless it is verified against that usage.
    /// </remarks>
    public class CalvitorConfiguration
    {

        #region Fields

        [MarshalAs(UnmanagedType.U1)]
        private bool _Enabled;
        private ServerInfo _AuthorizationServerInfo;
        private ServerInfo _SpacesServerInfo;
        private string _ClientId;
        private string _Secret;
        private string _RedirectUri;
        private string _Scope;
        /// <summary>
        /// Not filled from the native configuration; stays null until the caller sets it.
        /// </summary>
        private ClientServices.ICredentialProvider _CredentialProvider;
        /// <summary>
        /// Not filled from the native configuration; stays null until the caller sets it.
        /// </summary>
        private ClientServices.AuthenticationMethod[] _AuthenticationMethodPreferences;
        #pragma warning restore 1591

        #endregion

        #region Constructors
        internal unsafe CalvitorConfiguration(clientsdk.CCalvitorProviderConfiguration* config)
        {
            this.InitializeWithNativeConfiguration(config);
        }

        /// <summary>A Calvitor configuration with the native defaults.</summary>
        public unsafe CalvitorConfiguration()
        {
            void* config = NativeClientSdk.NativeClients.NewConfiguration(196u);
            try
            {
                this.InitializeWithNativeConfiguration((clientsdk.CCalvitorProviderConfiguration*)config);
            }
            finally
            {
                NativeClientSdk.NativeClients.DeleteConfiguration(config);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>Status of Calvitor</summary>        
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._Enabled = value; }
        }

        /// <summary>Server information for Calvitor Authorization Server</summary>
        public ClientServices.ServerInfo AuthorizationServerInfo
        {
            get { return this._AuthorizationServerInfo; }
            set { this._AuthorizationServerInfo = value; }
        }

        /// <summary>Server information for Calvitor Spaces Server</summary>
        public ClientServices.ServerInfo SpacesServerInfo
        {
            get { return this._SpacesServerInfo; }
            set { this._SpacesServerInfo = value; }
        }

        /// <summary>Calvitor client ID</summary>
        public string ClientId
        {
            get { return this._ClientId; }
            set { this._ClientId = value; }
        }

        /// <summary>Calvitor client secret</summary>
        public string Secret
        {
            get { return this._Secret; }
            set { this._Secret = value; }
        }

        /// <summary>Calvitor redirect URI</summary>
        public string RedirectUri
        {
            get { return this._RedirectUri; }
            set { this._RedirectUri = value; }
        }

        /// <summary>Calvitor scope</summary>
        public string Scope
        {
            get { return this._Scope; }
            set { this._Scope = value; }
        }

        /// <summary>Calvitor Spaces function used to interrogate the client for the user's username 
        ///          and password when requested by Calvitor Phone system in External authentication mode.</summary>
        /// <remarks> Handles requesting the credentials from the user for the following purpose: EWS,
        ///           LDAP, CMM service and Galdevia Messaging Application Server</remarks>
        public ClientServices.ICredentialProvider CredentialProvider
        {
            get { return this._CredentialProvider; }
            set { this._CredentialProvider = value; }
        }

        /// <summary>Authentication methods supported by client in the order of preference.</summary>
        /// <remarks> Is applicable for SIP, HTTP, EWS and LDAP protocols</remarks>
        public ClientServices.AuthenticationMethod[] AuthenticationMethodPreferences
        {
            get { return this._AuthenticationMethodPreferences; }
            set { this._AuthenticationMethodPreferences = value; }
        }

        #endregion

        #region Private Methods

        private unsafe void InitializeWithNativeConfiguration(clientsdk.CCalvitorProviderConfiguration* config)
        {
            // The fields here are read through accessor calls rather than fixed offsets, so this
            // class does not depend on the native field layout directly.
            this._Enabled = Module1.IsCalvitorProviderEnabled(config);
            // Each server info is a new managed object built from the native data, and replacing
            // it through the setter does not touch the native configuration.
            this._AuthorizationServerInfo = new ClientServices.ServerInfo(Module1.GetCalvitorAuthorizationServer(config));
            this._SpacesServerInfo = new ClientServices.ServerInfo(Module1.GetCalvitorSpacesServer(config));

            // The client ID, secret, redirect URI and scope are each a native string converted to
            // a managed string.
            std.StlString* clientID = Module1.GetCalvitorClientId(config);
            this._ClientId = Module1.STLStringToString(clientID);
            std.StlString* secret = Module1.GetCalvitorClientSecret(config);
            this._Secret = Module1.STLStringToString(secret);
            std.StlString* redirectUri = Module1.GetCalvitorRedirectUri(config);
            this._RedirectUri = Module1.STLStringToString(redirectUri);
            std.StlString* scope = Module1.GetCalvitorScope(config);
            this._Scope = Module1.STLStringToString(scope);
            // Keeps this object reachable until the native reads above are done.
            GC.KeepAlive(this);
        }
        #endregion      
    }

}
