/*
 * Converts signaling address modes between the native enum and the managed SignalingAddressMode.
 * Both directions map IPv4 and IPv6 one to one and fall back to IPv4 for any other value, so an
 * unknown native value reads as IPv4.
 */
namespace Galdevia.ClientServices
{
    internal class SignalingAddressModeHelper
    {
        /// <summary>
        /// The pointer is dereferenced as a 32-bit int, with no null check.
        /// </summary>
        internal static unsafe SignalingAddressMode NativeSignalingAddressModeFromNative(clientsdk.etSignalingAddressMode* eNativeSignalingAddressMode)
        {
            switch (*((int*)eNativeSignalingAddressMode))
            {
                case (int)clientsdk.etSignalingAddressMode.SignalingAddressMode_IPv4:
                    return (Galdevia.ClientServices.SignalingAddressMode)Galdevia.ClientServices.SignalingAddressMode.IPv4;
                case (int)clientsdk.etSignalingAddressMode.SignalingAddressMode_IPv6:
                    return (Galdevia.ClientServices.SignalingAddressMode)Galdevia.ClientServices.SignalingAddressMode.IPv6;
                default:
                    return (Galdevia.ClientServices.SignalingAddressMode)Galdevia.ClientServices.SignalingAddressMode.IPv4;
            }
        }

        internal static clientsdk.etSignalingAddressMode GetNativeSignalingAddressMode(SignalingAddressMode signalingAddressMode)
        {
            switch (signalingAddressMode)
            {
                case SignalingAddressMode.IPv4:
                    return (clientsdk.etSignalingAddressMode)clientsdk.etSignalingAddressMode.SignalingAddressMode_IPv4;
                case SignalingAddressMode.IPv6:
                    return (clientsdk.etSignalingAddressMode)clientsdk.etSignalingAddressMode.SignalingAddressMode_IPv6;
                // This branch covers managed values outside the two defined members, such as an
                // out-of-range integer cast to the enum.
                default:
                    return (clientsdk.etSignalingAddressMode)clientsdk.etSignalingAddressMode.SignalingAddressMode_IPv4;
            }
        }

    }
}
