/*
 * Builds a managed view of a native HTTP user configuration. The constructor dereferences the
 * native struct once into a local copy. It then copies the boolean flags and translates the native
 * media-preference and address-mode enums into managed ones. It also wraps the nested client
 * settings in an HttpClientConfiguration. After construction the object holds no native pointer,
 * and each value can be read or replaced through its properties.
 */
using System;
using clientsdk;
using clientsdk.media;

namespace Galdevia.ClientServices
{
    public class HttpUserConfiguration
    {
        bool _enabled;
        MediaEncryptionType[] _mediaEncryptionType;
        bool _srtcpEnabled;
        MediaTransportPreference _voipCallingPreference;
        HttpClientConfiguration _httpClientConfiguration;
        bool _mediaTunnelingEnabled;
        bool _mediaTunnelingEnforced;
        MediaAddressMode _mediaAddressMode;

        internal unsafe HttpUserConfiguration(CHTTPUserConfiguration* config)
        {
            InitializeWithNativeConfiguration(config);
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public MediaEncryptionType[] MediaEncryptionTypeArray
        {
            get { return this._mediaEncryptionType; }
            set { this._mediaEncryptionType = value; }
        }

        public bool SrtcpEnabled
        {
            get { return _srtcpEnabled; }
            set { _srtcpEnabled = value; }
        }

        public MediaTransportPreference VoIPCallingPreference
        {
            get { return _voipCallingPreference; }
            set { _voipCallingPreference = value; }
        }

        public HttpClientConfiguration HttpClientConfiguration
        {
            get { return _httpClientConfiguration; }
            set { _httpClientConfiguration = value; }
        }

        public bool MediaTunnelingEnabled
        {
            get { return _mediaTunnelingEnabled; }
            set { _mediaTunnelingEnabled = value; }
        }

        public bool MediaTunnelingEnforced
        {
            get { return _mediaTunnelingEnforced; }
            set { _mediaTunnelingEnforced = value; }
        }

        public MediaAddressMode MediaAddressMode
        {
            get { return _mediaAddressMode; }
            set { _mediaAddressMode = value; }
        }

        private unsafe void InitializeWithNativeConfiguration(CHTTPUserConfiguration* config)
        {
            // Copying the whole struct into a local first means every later read comes from one
            // snapshot. The addresses taken below point into this local, so they are valid only
            // until this method returns.
            CHTTPUserConfiguration httpUserConfiguration = *config;

            _enabled = httpUserConfiguration._enabled;
            _srtcpEnabled = httpUserConfiguration._srtcp_enabled;
            _mediaTunnelingEnabled = httpUserConfiguration._media_tunneling_enabled;
            _mediaTunnelingEnforced = httpUserConfiguration._media_tunneling_enforced;

            // MPTaCount and any unrecognised native value both fall back to AllTransports, so the
            // managed field always ends up as one of the three listed preferences. For example, a
            // value outside the native enum yields AllTransports.
            switch (httpUserConfiguration._voip_calling_preference)
            {
                case clientsdk.media.etMediaPreference.MPTaNoMedia:
                    _voipCallingPreference = MediaTransportPreference.NoMedia;
                    break;
                case clientsdk.media.etMediaPreference.MPTaAllTransports:
                    _voipCallingPreference = MediaTransportPreference.AllTransports;
                    break;
                case clientsdk.media.etMediaPreference.MPTaWifiOnly:
                    _voipCallingPreference = MediaTransportPreference.WifiOnly;
                    break;
                case clientsdk.media.etMediaPreference.MPTaCount:
                    _voipCallingPreference = MediaTransportPreference.AllTransports;
                    break;
                default:
                    _voipCallingPreference = MediaTransportPreference.AllTransports;
                    break;
            }
            // Passes the address of the nested client struct inside the local copy. The pointer
            // does not outlive this call, because the HttpClientConfiguration constructor copies
            // the four values into its own fields.
            _httpClientConfiguration = new HttpClientConfiguration(&httpUserConfiguration._client_config);
            // The address mode is handed over by pointer to the converter below, which maps the
            // four known native modes one-to-one.
            _mediaAddressMode = NativeMediaAddressModeFromNative(&httpUserConfiguration._media_address_mode);
            // GC.KeepAlive keeps this object reachable until every field above has been assigned.
            GC.KeepAlive(this);
        }

        private etCryptoSuite GetNativeMediaEncryptionType(MediaEncryptionType type)
        {
            switch (type)
            {
                case MediaEncryptionType.None:
                    return clientsdk.media.etCryptoSuite.esNone;
                case MediaEncryptionType.Aes128Sha1Hmac32:
                    return clientsdk.media.etCryptoSuite.esAes128Sha1Hmac32;
                case MediaEncryptionType.Aes128Sha1Hmac80:
                    return clientsdk.media.etCryptoSuite.esAes128Sha1Hmac80;
                case MediaEncryptionType.Aes256Sha1Hmac32:
                    return clientsdk.media.etCryptoSuite.esAes256Sha1Hmac32;
                case MediaEncryptionType.Aes256Sha1Hmac80:
                    return clientsdk.media.etCryptoSuite.esAes256Sha1Hmac80;
                default:
                    return clientsdk.media.etCryptoSuite.esNone;
            }
        }

        private etMediaAddressMode GetNativeMediaAddressMode(MediaAddressMode mediaAddressMode)
        {
            switch (mediaAddressMode)
            {
                case MediaAddressMode.IPv4:
                    return etMediaAddressMode.eMediaAddressModeIPv4;
                case MediaAddressMode.IPv6:
                    return etMediaAddressMode.eMediaAddressModeIPv6;
                case MediaAddressMode.IPv4Then6:
                    return etMediaAddressMode.eMediaAddressModeIPv4Then6;
                case MediaAddressMode.IPv6Then4:
                    return etMediaAddressMode.eMediaAddressModeIPv6Then4;
                default:
                    return etMediaAddressMode.eMediaAddressModeIPv4;
            }
        }

        /// <summary>
        /// Any native value other than the four listed modes gives IPv4. For example, an
        /// out-of-range value read from native memory produces IPv4.
        /// </summary>
        private unsafe MediaAddressMode NativeMediaAddressModeFromNative(etMediaAddressMode* eNativeMediaAddressMode)
        {
            switch (*eNativeMediaAddressMode)
            {
                case etMediaAddressMode.eMediaAddressModeIPv4:
                    return MediaAddressMode.IPv4;
                case etMediaAddressMode.eMediaAddressModeIPv6:
                    return MediaAddressMode.IPv6;
                case etMediaAddressMode.eMediaAddressModeIPv4Then6:
                    return MediaAddressMode.IPv4Then6;
                case etMediaAddressMode.eMediaAddressModeIPv6Then4:
                    return MediaAddressMode.IPv6Then4;
                default:
                    return MediaAddressMode.IPv4;
            }
        }
    }
}
