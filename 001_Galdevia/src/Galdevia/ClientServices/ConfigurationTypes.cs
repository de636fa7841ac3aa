using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>Whether the PPM server allows the user to customize buttons.</summary>
    public enum ButtonCustomizationPolicy
    {
        ButtonCustomizationSupported,
        ButtonCustomizationNotSupported
    }

    /// <summary>Result of a certificate store operation, in the order the native codes map to it.</summary>
    public enum CertificateStoreResult
    {
        Error,
        Success,
        BadCertificates,
        InternalError,
        CreateFailed,
        Exists,
        Corrupted,
        BadPrivateKey,
        CryptographicKeyContainerFailure,
        PrivateKeyStorageError,
        PrivateKeyExportFailure,
        Unavailable,
        EncryptionFailure,
        DecryptionFailure,
        InvalidKeyLength,
        InvalidAsymmetricEncryptionAlgorithm,
        InvalidDigestAlgorithm
    }

    /// <summary>State of a data retrieval.</summary>
    public enum DataRetrievalStatus
    {
        InProgress,
        Completed,
        Failed,
        Cancelled
    }

    /// <summary>
    /// Reason a data transfer failed; the same reasons as DownloadServiceError, in the same order.
    /// </summary>
    public enum DataTransferServiceError
    {
        Failed,
        ConnectionFailure,
        AuthenticationFailure,
        ServerCertificateError,
        SecureConnectionError,
        InvalidDestinationDirectory,
        ServerError,
        UnsupportedProtocol,
        ErrorWritingToFile,
        InvalidContentType,
        ClientCertificateMissing,
        ClientCertificateBad,
        ClientCertificateUnsupported,
        ClientCertificateRevoked,
        ClientCertificateExpired,
        ClientCertificateCAUnknown,
        InvalidIdentityCertificate,
        Cancelled,
        BinaryDataExceedsMaxSize,
        NetworkUnavailable,
        ProxyConnectionError,
        ProxyAuthenticationError
    }

    /// <summary>How an incoming call is denied when the user cannot take it.</summary>
    public enum CallDenialPolicy
    {
        Busy,
        Decline
    }

    /// <summary>The status of a crisis alert, reported by the call feature service.</summary>
    public class CrisisAlert : EventArgs
    {
    }

    /// <summary>BFCP settings of the user; set by the application.</summary>
    public class BfcpConfiguration
    {
    }

    /// <summary>SCEP certificate enrollment settings of the security policy; set by the application.</summary>
    public class ScepConfiguration
    {
    }

    /// <summary>
    /// ACS configuration, copied from the native CACSConfiguration: enabled at 0, the server at 28.
    /// The credential provider is set by the application.
    /// </summary>
    public class AcsConfiguration
    {
        private bool m_Enabled;
        private ServerInfo m_ServerInfo;
        private ICredentialProvider m_CredentialProvider;

        internal unsafe AcsConfiguration(CACSConfiguration* config)
        {
            m_Enabled = *(byte*)config != 0;
            m_ServerInfo = new ServerInfo((CServerInfo*)((byte*)config + 28));
            GC.KeepAlive(this);
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public ServerInfo ServerInfo
        {
            get { return m_ServerInfo; }
            set { m_ServerInfo = value; }
        }

        public ICredentialProvider CredentialProvider
        {
            get { return m_CredentialProvider; }
            set { m_CredentialProvider = value; }
        }
    }

    /// <summary>
    /// Messaging server configuration, copied from the native CGaldeviaMessagingConfiguration:
    /// enabled at 0, the server at 4. The credential provider is set by the application.
    /// </summary>
    public class GaldeviaMessagingConfiguration
    {
        private bool m_Enabled;
        private ServerInfo m_ServerInfo;
        private ICredentialProvider m_CredentialProvider;

        internal unsafe GaldeviaMessagingConfiguration(CGaldeviaMessagingConfiguration* config)
        {
            m_Enabled = *(byte*)config != 0;
            m_ServerInfo = new ServerInfo((CServerInfo*)((byte*)config + 4));
            GC.KeepAlive(this);
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public ServerInfo ServerInfo
        {
            get { return m_ServerInfo; }
            set { m_ServerInfo = value; }
        }

        public ICredentialProvider CredentialProvider
        {
            get { return m_CredentialProvider; }
            set { m_CredentialProvider = value; }
        }
    }
}
