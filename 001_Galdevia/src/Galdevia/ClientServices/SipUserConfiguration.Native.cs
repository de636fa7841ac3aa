/*
 * Fills the managed SIP user settings from a native configuration block by reading each field at a
 * fixed byte offset. Strings are converted one at a time, and nested settings objects are built
 * from pointers into the same block. The crypto-suite vector is copied out and mapped through
 * MediaEncryptionTypeFromNative. Emergency numbers come from two native containers.
 */
using System;
using System.Collections.Generic;
using clientsdk;
using clientsdk.media;

namespace Galdevia.ClientServices
{
    public partial class SipUserConfiguration
    {
        /// <summary>
        /// Copies the native SIP user configuration (see CSIPUserConfiguration for the layout;
        /// the media encryption types are a vector of etCryptoSuite at 212).
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(CSIPUserConfiguration* config)
        {
            // Every offset below must match the native layout exactly; if a field moves in the
            // native struct, this code reads the wrong bytes for it and for everything after it.
            byte* native = (byte*)config;
            // Booleans are single bytes, and any nonzero value counts as true.
            enabled = native[0] != 0;
            connectionPolicy = new ConnectionPolicy((CConnectionPolicy*)(native + 4));
            userId = Module1.STLStringToString(native + 108);
            domain = Module1.STLStringToString(native + 132);
            displayName = Module1.STLStringToString(native + 156);
            language = Module1.STLStringToString(native + 188);
            // The suites are copied out as raw 32-bit values first. An empty native vector gives
            // an empty array, and mapping them one by one keeps their native order.
            int[] suites = Module1.NativeInt32Vector(native + 212);
            mediaEncryptionTypeArray = new MediaEncryptionType[suites.Length];
            for (int i = 0; i < suites.Length; i++)
            {
                mediaEncryptionTypeArray[i] = MediaEncryptionTypeFromNative((etCryptoSuite)suites[i]);
            }
            srtcpEnabled = native[276] != 0;
            useSIPSURIOverTLS = native[277] != 0;
            outboundSubscriptionConfiguration_ = new OutboundSubscriptionConfiguration((COutboundSubscriptionConfiguration*)(native + 278));
            int preference = *(int*)(native + 296);
            // An out-of-range stored value is not cast. For example, -1 fails the lower bound and
            // becomes AllTransports.
            voIPCallingPreference = preference >= 0 && preference <= (int)MediaTransportPreference.WifiOnly
                ? (MediaTransportPreference)preference
                : MediaTransportPreference.AllTransports;
            sipClientConfiguration_ = new SipClientConfiguration((CSIPClientConfiguration*)(native + 304));
            sipAgentConfiguration_ = new SipAgentConfiguration((CSIPAgentConfiguration*)(native + 384));
            signalingAddressMode = SignalingAddressModeHelper.NativeSignalingAddressModeFromNative((etSignalingAddressMode*)(native + 396));
            mediaAddressMode = NativeMediaAddressModeFromNative((etMediaAddressMode*)(native + 400));
            transferToVoicemailEnabled = native[404] != 0;
            dialPlan = Module1.STLStringToString(native + 408);
            // The tree at 432 fills a set, where repeated numbers collapse into one entry. The
            // list at 440 fills an array that keeps native order and any repeats.
            emergencyNumbers = new HashSet<string>();
            foreach (IntPtr number in Module1.NativeTreeValues(native + 432))
            {
                emergencyNumbers.Add(Module1.STLStringToString((void*)number));
            }
            List<string> ordered = new List<string>();
            foreach (IntPtr number in Module1.NativeListValues(native + 440))
            {
                ordered.Add(Module1.STLStringToString((void*)number));
            }
            emergencyNumbersOrdered = ordered.ToArray();
            enableMacAddressInfoInSIPRegistration = native[448] != 0;
            enableDeskphoneModeOnStartup = native[449] != 0;
            enableAlternateCLI = native[450] != 0;
            initiateTCCallWhenForwardingEnabled = native[451] != 0;
            // This is cast with no range check, so a native value that matches no CallDenialPolicy
            // member passes through unchanged as an unnamed value.
            callDenialPolicy = (CallDenialPolicy)(*(int*)(native + 452));
            maxSimultaneousRegistrations = *(uint*)(native + 456);
            blindTransferEnabled = native[461] != 0;
            otherPhoneModeRemoteMediaResponseTimeout = *(uint*)(native + 464);
            enableAsControlledEndpoint = native[468] != 0;
            maxNumberOfControllingEndpoints = *(uint*)(native + 472);
            automaticLineReservationEnabled = native[476] != 0;
            rTCP5TracerouteCollectionEnabled = native[477] != 0;
            preserveDialogsOnFailover = native[478] != 0;
            sRTPRekeyingOnUnholdEnabled = native[479] != 0;
            preferredContactURI = native[480] != 0;
            userToUserInformationEnabled = native[481] != 0;
            // Keeps this instance reachable until every read of the native block above has
            // finished.
            System.GC.KeepAlive(this);
        }

        /// <summary>The managed encryption type of a native crypto suite; unknown suites are None.</summary>
        private static MediaEncryptionType MediaEncryptionTypeFromNative(etCryptoSuite suite)
        {
            // Each of the four named AES suites maps to its own managed value. Any other suite
            // value falls to None instead of throwing.
            switch (suite)
            {
                case etCryptoSuite.CS_AES_128_Sha1_Hmac32:
                    return MediaEncryptionType.Aes128Sha1Hmac32;
                case etCryptoSuite.CS_AES_128_Sha1_Hmac80:
                    return MediaEncryptionType.Aes128Sha1Hmac80;
                case etCryptoSuite.CS_AES_256_Sha1_Hmac32:
                    return MediaEncryptionType.Aes256Sha1Hmac32;
                case etCryptoSuite.CS_AES_256_Sha1_Hmac80:
                    return MediaEncryptionType.Aes256Sha1Hmac80;
                default:
                    return MediaEncryptionType.None;
            }
        }
    }
}
