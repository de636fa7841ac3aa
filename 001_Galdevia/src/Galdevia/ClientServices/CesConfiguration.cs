/*
 * Holds managed copies of a native CES configuration. The constructor reads the enabled flag,
 * server information and voicemail PIN out of the native struct, and the properties then expose or
 * replace them without touching native memory. The credential provider is only ever set through
 * its property.
 */
using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    public class CesConfiguration
    {
        bool _enabled;
        ServerInfo _serverInfo;
        ICredentialProvider _credentialProvider;
        string _voicemailPIN;

        internal unsafe CesConfiguration(CCESConfiguration* config)
        {
            InitializeWithNativeConfiguration(config);
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public ServerInfo ServerInfo
        {
            get { return _serverInfo; }
            set { _serverInfo = value; }
        }

        public ICredentialProvider CredentialProvider
        {
            get { return _credentialProvider; }
            set { _credentialProvider = value; }
        }

        public string VoicemailPIN
        {
            get { return _voicemailPIN; }
            set { _voicemailPIN = value; }
        }

        private unsafe void InitializeWithNativeConfiguration(CCESConfiguration* config)
        {
            _enabled = config->_enabled;
            // ServerInfo and the PIN are read at fixed byte offsets from the start of the native
            // struct rather than through named fields, so these offsets must match the native
            // layout. Module1.STLStringToString turns the native string into a managed one.
            _serverInfo = new ServerInfo((CServerInfo*)(((byte*)config) + 4));
            _voicemailPIN = Module1.STLStringToString((NativeStd.NativeString*)(((byte*)config) + 40));
            GC.KeepAlive(this);
        }
    }
}
