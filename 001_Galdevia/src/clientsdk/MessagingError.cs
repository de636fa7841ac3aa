/*
 * Gives names to the native messaging error codes and lays out the fixed 56-byte record that a
 * native messaging failure is read through in place. Its explicit offsets have to match the native
 * layout byte for byte, because the code is read as a MessagingErrorCode and the two provider
 * texts as NativeStd.NativeString.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    /// <summary>
    /// Native messaging error codes, in the order MessagingFailureEventArgs.ConvertMessagingError
    /// lists them.
    /// </summary>
    internal enum MessagingErrorCode
    {
        /// <summary>
        /// Members take implicit values counting up from 0, so this one is 0 and a zero-filled
        /// record reads as Unknown. Inserting or reordering members renumbers every later one and
        /// breaks the match with the native codes.
        /// </summary>
        UnknownMessagingError,
        UnsupportedAction,
        CancelledMessagingError,
        InvalidStateMessagingError,
        InternalErrorMessagingError,
        TimeoutMessagingError,
        RetryLimitExceededMessagingError,
        InvalidResponseRecvMessagingError,
        AuthenticationFailedMessagingError,
        CertificateFailureMessagingError,
        ClientCertificateMissingMessagingError,
        ClientCertificateBadMessagingError,
        ClientCertificateUnsupportedMessagingError,
        ClientCertificateRevokedMessagingError,
        ClientCertificateExpiredMessagingError,
        ClientCertificateCAUnknownMessagingError,
        InvalidIdentityCertificateMessagingError,
        SecureConnectionFailedMessagingError,
        ConnectionFailedMessagingError,
        ServerErrorMessagingError,
        NoParticipantsMessagingError,
        AttachmentNotFoundMessagingError,
        ParticipantAddressInvalidMessagingError,
        MessageNotFoundMessagingError,
        MessageBodyLengthExceedsMaxLengthMessagingError,
        SubjectLengthExceedsMaxLengthMessagingError,
        AttachmentSizeExceedsMaxSizeMessagingError,
        AttachmentMetaSizeExceedsMaxSizeMessagingError,
        FailedToOpenDestinationFileMessagingError,
        FailedToOpenFileToAttachMessagingError,
        WrongAttachmentPathMessagingError,
        UnsupportedMediaTypeForAttachmentThumbnailMessagingError,
        MaxNumberOfAttachmentsLimitExceededMessagingError,
        EmptyMessageMessagingError,
        EmptyAttachmentMessagingError,
        ConversationAlreadyExistsMessagingError,
        ProxyConnectionFailedMessagingError,
        ProxyAuthenticationFailedMessagingError,
        ConversationNotFoundMessagingError,
        MemberMismatchOfConversationMessagingError,
        ForcedLogoutMessagingError,
        /// <summary>
        /// This last member has the value 41, counted from 0 at UnknownMessagingError. Adding new
        /// members after it keeps all earlier values unchanged.
        /// </summary>
        MessageHtmlBodyLengthExceedsMaxLengthMessagingError
    }

    /// <summary>
    /// Native messaging failure (56 bytes): the code at 0, the protocol code at 4, then the
    /// provider error message and the provider display message as 24-byte strings at 8 and 32.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    [NativeCppClass]
    internal unsafe struct MessagingError
    {
        /// <summary>
        /// The enum's underlying int fills bytes 0 to 3, so the protocol code starts right at
        /// offset 4.
        /// </summary>
        [FieldOffset(0)] public MessagingErrorCode error;
        [FieldOffset(4)] public int protocolErrorCode;
        /// <summary>
        /// The two strings sit 24 bytes apart, at 8 and 32, and 32 + 24 = 56 gives the declared
        /// Size.
        /// </summary>
        [FieldOffset(8)] public NativeStd.NativeString sProviderErrorMsg;
        [FieldOffset(32)] public NativeStd.NativeString sProviderDisplayMsg;
    }
}
