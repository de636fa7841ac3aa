/*
 * Carries four HTTP client settings, three timeouts and a codec-selection flag, between native and
 * managed code in both directions. The constructor copies them out of a native struct, the
 * properties let callers change them, and GetNativeConfiguration writes the current values back
 * into a native struct the caller supplies. No native pointer is kept, so this object stays usable
 * after the source struct is gone.
 */
using clientsdk;

namespace Galdevia.ClientServices
{
    public class HttpClientConfiguration
    {
        uint _localVideoResponseTimeout;
        uint _responseTimeout;
        uint _fastResponseTimeout;
        bool _selectCodecBasedOnCallerPreferences;

        internal unsafe HttpClientConfiguration(CHTTPClientConfiguration* config)
        {
            InitializeWithNativeConfiguration(config);
        }

        public uint LocalVideoResponseTimeout
        {
            get { return _localVideoResponseTimeout; }
            set { _localVideoResponseTimeout = value; }
        }

        public uint ResponseTimeout
        {
            get { return _responseTimeout; }
            set { _responseTimeout = value; }
        }

        public uint FastResponseTimeout
        {
            get { return _fastResponseTimeout; }
            set { _fastResponseTimeout = value; }
        }

        public bool SelectCodecBasedOnCallerPreferences
        {
            get { return _selectCodecBasedOnCallerPreferences; }
            set { _selectCodecBasedOnCallerPreferences = value; }
        }

        /// <summary>
        /// Fills the struct the caller owns and returns the same pointer, so the result can be
        /// passed straight into a native call. Any fields of the struct other than these four are
        /// left as the caller set them.
        /// </summary>
        internal unsafe CHTTPClientConfiguration* GetNativeConfiguration(CHTTPClientConfiguration* pConfig)
        {
            pConfig->_localVideoResponseTimeout = _localVideoResponseTimeout;
            pConfig->_fastResponseTimeout = _fastResponseTimeout;
            pConfig->_responseTimeout = _responseTimeout;
            pConfig->_selectCodecBasedOnCallerPreferences = _selectCodecBasedOnCallerPreferences;

            return pConfig;
        }

        /// <summary>
        /// Values are copied, not referenced, so callers may pass a pointer into a temporary
        /// struct, as HttpUserConfiguration does with its local copy.
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(CHTTPClientConfiguration* config)
        {
            _localVideoResponseTimeout = config->_localVideoResponseTimeout;
            _responseTimeout = config->_responseTimeout;
            _fastResponseTimeout = config->_fastResponseTimeout;
            _selectCodecBasedOnCallerPreferences = config->_selectCodecBasedOnCallerPreferences;
        }
    }
}
