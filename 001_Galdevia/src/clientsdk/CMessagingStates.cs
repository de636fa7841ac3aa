using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    /// <summary>
    /// Holder of the native resource status of a conversation or a message. The native status
    /// has two spellings: the ey… names (read by Conversation) and the etResource… names (read by
    /// Message); the second set continues the first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessagingResourceStatus
    {
        internal enum etResourceStatus
        {
            eyUnsent,
            eySending,
            eyRemoving,
            eyError,
            eyRead,
            eyForwarded,
            eyReplied,
            eyLeaving,
            eyLeft,
            etResourceUnsent = eyUnsent,
            etResourceSending = eySending,
            etResourceRemoving = eyRemoving,
            etResourceError = eyError,
            etResourceSent = eyLeft + 1,
            etResourceTranslation,
            etResourceStored,
            etResourceDelivered,
            etResourceArchived
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessagingSensitivityLevel
    {
        internal enum etLevel
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessagingMessageType
    {
        internal enum etType
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessagingImportance
    {
        internal enum etImportance
        {
        }
    }

    /// <summary>
    /// Read state of a message. MessageDeliveryDetails casts it straight to MessageReadState, so
    /// the native values are those of that enum (Unknown 0, NotRead 1, PartiallyRead 2, Read 3).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessageReadState
    {
        internal enum etMessageReadState
        {
        }
    }

    /// <summary>
    /// Delivery state of a message. MessageDeliveryDetails casts it straight to
    /// MessageDeliveryState, so the values are those of that enum (Unsent 0, Sent 1, Delivered 2,
    /// TransientNDR 3).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessagingMessageDeliveryState
    {
        internal enum etMessageDeliveryState
        {
            etMessageDeliveryStateUnsent = 0,
            etMessageDeliveryStateSent = 1,
            etMessageDeliveryStateTransientNDR = 3
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessagingRecipientMessageState
    {
        internal enum etRecipientMessageState
        {
            etRecipientMessageStateUnknown,
            etRecipientMessageStateDelivered,
            etRecipientMessageStateNotDelivered
        }
    }

    internal enum etMessagingReasonType
    {
        etMessagingReasonTypeNone,
        etMessagingReasonTypeManual,
        etMessagingReasonTypeAuto,
        etMessagingReasonTypeForced
    }

    /// <summary>
    /// Work, mobile, home, pager, fax and custom, in the order MessagingParticipantPhoneNumber
    /// maps them.
    /// </summary>
    internal enum etMessagingParticipantPhoneNumberType
    {
        etMessagingParticipantPhoneNumberTypeWork,
        etMessagingParticipantPhoneNumberTypeMobile,
        etMessagingParticipantPhoneNumberTypeHome,
        etMessagingParticipantPhoneNumberTypePager,
        etMessagingParticipantPhoneNumberTypeFax,
        etMessagingParticipantPhoneNumberTypeCustom
    }

    /// <summary>
    /// Final export states, in the order ExportService lists them. ExportService casts the native
    /// status straight to ExportStatus, so each carries the value of its managed counterpart
    /// (succeeded, failed, cancel succeeded, not supported).
    /// </summary>
    internal enum etExportStatus
    {
        ets_Completed = 1,
        ets_Error = 3,
        ets_Aborted = 15,
        ets_Rejected = 4
    }

    /// <summary>
    /// Native date and time (56 bytes): vtable slot at 0, seconds since 1970 (UTC) as a 64-bit
    /// value at 8, then broken-down fields as 32-bit values from 16 to 52 (copied by ZendeVex oig).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct CDateTime
    {
    }

    /// <summary>
    /// Native messaging configuration: initial and maximum reconnect interval as 16-bit values
    /// at 0 and 2, two flag bytes at 4 and 5 (see MessagingConfiguration).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CMessagingConfiguration
    {
    }
}
