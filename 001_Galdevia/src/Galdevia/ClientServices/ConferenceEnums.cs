namespace Galdevia.ClientServices
{
    /// <summary>
    /// Recording status of a conference.
    /// </summary>
    public enum ConferenceRecordingStatus
    {
        Off,
        On,
        Paused,
        Failed
    }

    /// <summary>
    /// Encryption status of a conference.
    /// </summary>
    public enum ConferenceEncryptionStatus
    {
        Unknown,
        NotEncrypted,
        PartiallyEncrypted,
        Encrypted
    }

    /// <summary>
    /// Streaming status of a conference.
    /// </summary>
    public enum ConferenceStreamingStatus
    {
        Unknown,
        Disabled,
        Enabled
    }

    /// <summary>
    /// Why the connection to the conference server was lost or could not be made.
    /// </summary>
    public enum ConferenceConnectionError
    {
        Success,
        NetworkNotAvailable,
        ConnectionFailed,
        InvalidCertificate,
        Unknown,
        ProxyConnectionError,
        ProxyAuthenticationError,
        ConnectionFailedToRecover
    }

    /// <summary>
    /// Remote camera command sent to a participant.
    /// </summary>
    public enum CameraControl
    {
        Up,
        Down,
        Left,
        Right,
        ZoomIn,
        ZoomOut
    }

    /// <summary>
    /// Transport used by a collaboration session to share data.
    /// </summary>
    public enum DataSharingMode
    {
        BfcpUdp,
        BfcpTcp,
        BfcpTls,
        WcsWebSocket,
        WcsHttp,
        Unknown
    }

    /// <summary>
    /// Direction of content sharing in a collaboration session.
    /// </summary>
    public enum CollaborationContentSharingMode
    {
        None,
        Transmit,
        Receive
    }
}
