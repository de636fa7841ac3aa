/*
 * Translates media transport preferences between the native enum and the managed
 * MediaTransportPreference, in both directions. The IPv6 variant and any unknown native value both
 * come back as AllTransports, so a round trip turns MediaTransportAllWithIpv6 into
 * MediaTransportAll.
 */
namespace Galdevia.ClientServices
{
    internal class MediaTransportPreferenceHelper
    {
        /// <summary>
        /// The pointer is dereferenced as a 32-bit int, so it must point to a valid enum value.
        /// </summary>
        internal static unsafe MediaTransportPreference NativeMediaTransportPreferenceFromNative(clientsdk.etMediaTransportPreference* type)
        {
            switch (*((int*)type))
            {
                case (int)clientsdk.etMediaTransportPreference.MediaTransportNone:
                    return MediaTransportPreference.NoMedia;
                case (int)clientsdk.etMediaTransportPreference.MediaTransportAll:
                    return MediaTransportPreference.AllTransports;
                case (int)clientsdk.etMediaTransportPreference.MediaTransportWiFiOnly:
                    return MediaTransportPreference.WifiOnly;
                case (int)clientsdk.etMediaTransportPreference.MediaTransportAllWithIpv6:
                    return MediaTransportPreference.AllTransports;
                default:
                    return MediaTransportPreference.AllTransports;
            }
        }

        internal static clientsdk.etMediaTransportPreference GetNativeMediaTransportPreference(MediaTransportPreference type)
        {
            switch (type)
            {
                case MediaTransportPreference.NoMedia:
                    return (clientsdk.etMediaTransportPreference)clientsdk.etMediaTransportPreference.MediaTransportNone;
                case MediaTransportPreference.AllTransports:
                    return (clientsdk.etMediaTransportPreference)clientsdk.etMediaTransportPreference.MediaTransportAll;
                case MediaTransportPreference.WifiOnly:
                    return (clientsdk.etMediaTransportPreference)clientsdk.etMediaTransportPreference.MediaTransportWiFiOnly;
                // Any managed value other than the three named ones is sent as MediaTransportAll.
                default:
                    return (clientsdk.etMediaTransportPreference)clientsdk.etMediaTransportPreference.MediaTransportAll;
            }
        }

    }
}
