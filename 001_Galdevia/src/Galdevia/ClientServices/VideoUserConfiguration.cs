/*
 * Wraps one media transport preference for video and converts it to and from the native
 * CVideoUserConfiguration enum. The value comes either from the default constructor, which picks
 * AllTransports, or from the native constructor, which maps the native enum.
 * GetNativeConfiguration writes the current value back into a caller-supplied struct. In both
 * directions, undefined or unrecognised values end up as AllTransports, so an undefined native
 * value does not survive a round trip.
 */
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Media Transport Preference for video.
    /// </summary>
    public class VideoUserConfiguration
    {
        private MediaTransportPreference _enabledPreference;

        /// <summary>
        /// Constructor with native configuration.
        /// </summary>
        /// <param name="config">Native configuration values.</param>
        internal unsafe VideoUserConfiguration(CVideoUserConfiguration* config)
        {
            // Three native values map one-to-one; constUndefined and any value outside the known
            // set both become AllTransports.
            switch (config->enabledPreference)
            {
                case etMediaTransportPreference.constNoMedia:
                    _enabledPreference = MediaTransportPreference.NoMedia;
                    break;
                case etMediaTransportPreference.constAllTransports:
                    _enabledPreference = MediaTransportPreference.AllTransports;
                    break;
                case etMediaTransportPreference.constWifiOnlyTransports:
                    _enabledPreference = MediaTransportPreference.WifiOnly;
                    break;
				case etMediaTransportPreference.constUndefined:
					_enabledPreference = MediaTransportPreference.AllTransports;
					break;
                default:
                    _enabledPreference = MediaTransportPreference.AllTransports;
                    break;
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VideoUserConfiguration()
        {
            // AllTransports matches the fallback used for undefined native values, so a default
            // instance and one built from an undefined struct hold the same preference.
            _enabledPreference = MediaTransportPreference.AllTransports;
        }

        /// <summary>
        /// True to enable video calling.
        /// </summary>
        public MediaTransportPreference EnabledPreference
        {
            get { return _enabledPreference; }
            set { _enabledPreference = value; }
        }

        /// <summary>
        /// Writes into memory the caller owns and returns that same pointer, so the result can be
        /// passed straight on to native code; a must point to a valid struct.
        /// </summary>
        internal unsafe CVideoUserConfiguration* GetNativeConfiguration(CVideoUserConfiguration* a)
        {
            // The nested conditionals test NoMedia, AllTransports and WifiOnly in turn; any other
            // EnabledPreference, such as an integer cast to the enum, is written as
            // constAllTransports.
            a->enabledPreference =
				EnabledPreference == MediaTransportPreference.NoMedia
					? etMediaTransportPreference.constNoMedia
					: EnabledPreference == MediaTransportPreference.AllTransports
						? etMediaTransportPreference.constAllTransports
						: EnabledPreference == MediaTransportPreference.WifiOnly
							? etMediaTransportPreference.constWifiOnlyTransports
							: etMediaTransportPreference.constAllTransports;
            // Returning the input pointer lets callers chain the fill into a native call without a
            // separate variable.
            return a;
        }

    
    /// <summary>
    /// Initializes the preference from the native C++ struct, <see cref="CVideoUserConfiguration"/>
    /// </summary>
    /// <param name="config"></param>
    unsafe private void InitializeWithNativeConfiguration(CVideoUserConfiguration* config)
        {
            // Same mapping as the native constructor, overwriting the current preference;
            // constUndefined and unknown values become AllTransports.
            switch (config->enabledPreference)
            {
                case etMediaTransportPreference.constNoMedia:
                    _enabledPreference = MediaTransportPreference.NoMedia;
                    break;
                case etMediaTransportPreference.constAllTransports:
                    _enabledPreference = MediaTransportPreference.AllTransports;
                    break;
                case etMediaTransportPreference.constWifiOnlyTransports:
                    _enabledPreference = MediaTransportPreference.WifiOnly;
                    break;
				case etMediaTransportPreference.constUndefined:
					_enabledPreference = MediaTransportPreference.AllTransports;
					break;
                default:
                    _enabledPreference = MediaTransportPreference.AllTransports;
                    break;
            }
        }
    }
}
