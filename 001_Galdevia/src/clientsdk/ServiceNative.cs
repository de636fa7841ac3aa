using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native types of the data transfer, download, Exchange, visual voicemail and settings-file
// services (32-bit layout).
namespace clientsdk
{
    /// <summary>The host context type a ContextWrapper is instantiated over.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tag_HostContext
    {
    }

    // The contexts of the data transfer and download operations: each is a 4-byte cell holding
    // the GCHandle (as a 32-bit int) of the managed success handler.

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CCallServices_RetrieveDataFromUrl_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CCallServices_RetrieveTextFromUrl_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CCallServices_DownloadFileFromUrl_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CDownloadServices_RetrieveDataFromUrl_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CDownloadServices_RetrieveDataFromUrlWithParams_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CDownloadServices_RetrieveTextFromUrl_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CDownloadServices_RetrieveTextFromUrlWithParams_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CDownloadServices_DownloadFileFromUrl_Contexter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CDownloadServices_DownloadFileFromUrlWithParams_Contexter
    {
    }

    /// <summary>
    /// Result of a data transfer: ETag 0, not-modified flag 24, actual location URL 28,
    /// moved-permanently flag 52; 56 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    [NativeCppClass]
    internal struct CDataTransferResultArgs
    {
        [FieldOffset(0)] public StdStringField ETag;
        [FieldOffset(24)] public bool IsNotModified;
        [FieldOffset(28)] public StdStringField ActualLocationURL;
        [FieldOffset(52)] public bool IsMovedPermanently;
    }

    /// <summary>Result of a download, laid out as CDataTransferResultArgs; 56 bytes.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    [NativeCppClass]
    internal struct CDownloadResultArgs
    {
        [FieldOffset(0)] public StdStringField ETag;
        [FieldOffset(24)] public bool IsNotModified;
        [FieldOffset(28)] public StdStringField ActualLocationURL;
        [FieldOffset(52)] public bool IsMovedPermanently;
    }

    /// <summary>An Exchange calendar: folder id 0, folder name 24, parent folder id 48; 72 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    [NativeCppClass]
    internal struct CExchangeCalendar
    {
    }

    /// <summary>
    /// An Exchange meeting, 224 bytes: id 0, subject 24, location 48, start 72 and end 80 (64-bit
    /// Unix seconds), organizer 88, required attendees 112 and optional attendees 124 (vectors of
    /// strings), body 136, flags 160..164 (all day, recurring, moderator, cancelled, accepted),
    /// recurrence pattern 168, status 192, last modified 216 (64-bit Unix seconds).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 224)]
    [NativeCppClass]
    internal struct CExchangeCalendarMeeting
    {
    }

    internal enum ExchangeServiceFailure
    {
        eExchangeServiceFailureReasonUnknown,
        eExchangeServiceFailureReasonUpdateInProgress,
        eExchangeServiceFailureReasonSourceNotConnected,
        eExchangeServiceFailureReasonAuthenticationFailure,
        eExchangeServiceFailureReasonSecureConnectionError,
        eExchangeServiceFailureReasonTimeOut,
        eExchangeServiceFailureReasonInternalError,
        eExchangeServiceFailureReasonDatabaseNotAccessible,
        eExchangeServiceFailureReasonDatabaseError,
        eExchangeServiceFailureReasonConfigurationMismatch,
        eExchangeServiceFailureReasonNotIMUser,
        eExchangeServiceFailureReasonInvalidValue,
        eExchangeServiceFailureReasonNoListAvailable,
        eExchangeServiceFailureReasonItemNotFound,
        eExchangeServiceFailureReasonRetry,
        eExchangeServiceFailureReasonHandleInvalid,
        eExchangeServiceFailureReasonDigestMismatch
    }

    /// <summary>
    /// The native visual voicemail error: the code at +0, the protocol error code at +4, the
    /// provider error message at +32 and display message at +56 follow it in the failure record.
    /// </summary>
    internal enum VisualVoiceMailError
    {
        UNKNOWN,
        UNSUPPORTED,
        CANCEL,
        CONFIGURATION_ERROR,
        INVALID_STATE,
        INTERNAL_ERROR,
        TIMEOUT,
        RETRY_LIMITEXCEEDED,
        INVALID_RESPONSE,
        AUTHENTICATION_ERROR,
        CERTIFICATE_ERROR,
        CLIENT_CERTIFICATE_MISSING,
        CLIENT_CERTIFICATE_BAD,
        CLIENT_CERTIFICATE_UNSUPPORTED,
        CLIENT_CERTIFICATE_REVOKED,
        CLIENT_CERTIFICATE_EXPIRED,
        CLIENT_CERTIFICATE_CA_UNKNOWN,
        INVALID_IDENTITY_CERTIFICATE,
        SECURE_CONNECTION_ERROR,
        CONNECTION_ERROR,
        SERVER_ERROR,
        WRONG_DOWNLOAD_PATH,
        FAILED_TO_OPEN_DESTINATION_FILE,
        PROXY_CONNECTION_ERROR,
        PROXY_AUTHENTICATION_ERROR
    }

    /// <summary>The native visual voicemail message interface.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IVisualVoiceMailMessage
    {
        /// <summary>The file status of a message; its values are those of VisualVoiceMailFileDownloadStatus.</summary>
        internal enum etStatus
        {
        }
    }

    /// <summary>The native settings-file parser interface.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ISettingsFileParser
    {
    }

    /// <summary>The callbacks of a settings-file parser (implemented by the delegate thunk).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ISettingsFileParserDelegate
    {
    }

    /// <summary>
    /// The filtered settings-file parser: +0 vtable word, +4 the delegate thunk, +8 and +12
    /// parser state; 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct CFilteredSettingsFileParser
    {
    }
}
