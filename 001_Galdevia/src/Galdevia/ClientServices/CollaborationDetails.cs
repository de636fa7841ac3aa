/*
 * Holds read-only details of a collaboration session (data sharing transport, media encryption,
 * content sharing direction, and transmit and receive statistics) and provides static converters
 * from the clientsdk enumerations to the library's own ones. The converters are internal and
 * stateless, so code in the same assembly can call them in any order. Each maps one SDK value to
 * one public value and falls back to a default for any value it does not list.
 */
using clientsdk;

namespace Galdevia.ClientServices
{
    public class CollaborationDetails
    {
        private DataSharingMode m_sharingMode;
        private MediaEncryptionType m_encryptionType;
        private CollaborationContentSharingMode m_contentSharingMode;
        private CollaborationStatistics m_transmitStatistics;
        private CollaborationReceiveStatistics m_receiveStatistics;

        /// <summary>
        /// Each property only returns its private backing field, and there are no setters, so the
        /// values can be changed only by code inside this class.
        /// </summary>
        public DataSharingMode SharingMode
        {
            get { return m_sharingMode; }
        }

        public MediaEncryptionType EncryptionType
        {
            get { return m_encryptionType; }
        }

        public CollaborationContentSharingMode ContentSharingMode
        {
            get { return m_contentSharingMode; }
        }

        public CollaborationStatistics TransmitStatistics
        {
            get { return m_transmitStatistics; }
        }

        public CollaborationReceiveStatistics ReceiveStatistics
        {
            get { return m_receiveStatistics; }
        }

        /// <summary>
        /// Maps the three BFCP transports (UDP, TCP, TLS) and the two WCS transports (WebSocket,
        /// HTTP) to their counterparts; any other SDK value yields Unknown rather than throwing.
        /// </summary>
        static internal DataSharingMode ConvertDataSharingMode(etDataSharingMode eDataSharingMode)
        {
            switch (eDataSharingMode)
            {
                case etDataSharingMode.etDataSharingModeBfcpUdp:
                    return DataSharingMode.BfcpUdp;
                case etDataSharingMode.etDataSharingModeBfcpTcp:
                    return DataSharingMode.BfcpTcp;
                case etDataSharingMode.etDataSharingModeBfcpTls:
                    return DataSharingMode.BfcpTls;
                case etDataSharingMode.etDataSharingModeWcsWebSocket:
                    return DataSharingMode.WcsWebSocket;
                case etDataSharingMode.etDataSharingModeWcsHttp:
                    return DataSharingMode.WcsHttp;
                default:
                    return DataSharingMode.Unknown;
            }
        }

        /// <summary>
        /// Unlisted modes break out of the switch to the final return, so an unrecognised mode
        /// reports None, the same result as the explicit no-encryption mode. The caller cannot tell
        /// those two cases apart from the return value.
        /// </summary>
        static internal MediaEncryptionType ConvertMediaEncryption(etEncryptionMode eEncryptionMode)
        {
            switch (eEncryptionMode)
            {
                case etEncryptionMode.etEncryptionModeNone:
                    return MediaEncryptionType.None;

                case etEncryptionMode.etEncryptionModeAes128Sha1Hmac32:
                    return MediaEncryptionType.Aes128Sha1Hmac32;

                case etEncryptionMode.etEncryptionModeAes128Sha1Hmac80:
                    return MediaEncryptionType.Aes128Sha1Hmac80;

                case etEncryptionMode.etEncryptionModeAes256Sha1Hmac32:
                    return MediaEncryptionType.Aes256Sha1Hmac32;

                case etEncryptionMode.etEncryptionModeAes256Sha1Hmac80:
                    return MediaEncryptionType.Aes256Sha1Hmac80;

                default:
                    break;
            }

            return MediaEncryptionType.None;
        }

        /// <summary>
        /// This switch has no default, so any value other than Transmit or Receive reaches the
        /// return after the switch and reports None.
        /// </summary>
        static internal CollaborationContentSharingMode ConvertContentSharingMode(
                                                            etCollaborationContentSharingMode eContentSharingMode)
        {
            switch (eContentSharingMode)
            {
                case etCollaborationContentSharingMode.etCollaborationContentSharingModeNone:
                    return CollaborationContentSharingMode.None;

                case etCollaborationContentSharingMode.etCollaborationContentSharingModeTransmit:
                    return CollaborationContentSharingMode.Transmit;

                case etCollaborationContentSharingMode.etCollaborationContentSharingModeReceive:
                    return CollaborationContentSharingMode.Receive;
            }

            return CollaborationContentSharingMode.None;
        }
    }
}
