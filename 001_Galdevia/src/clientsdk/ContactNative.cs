using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    /// <summary>
    /// Native contact error: the code as a 32-bit value at 0, numbered as ContactError.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ContactError
    {
        public int m_Error;
    }

    /// <summary>
    /// Native chat failure: the code as a 32-bit value at 0, numbered as ChatError.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ChatFailure
    {
        public int m_Error;
    }

    /// <summary>
    /// Native contact service interface, reached through ContactServiceSharedPtr.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IContactService
    {
    }

    /// <summary>
    /// Native call log item, reached through CallLogItemSharedPtr.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CCallLogItem
    {
    }

    /// <summary>
    /// Native remote participant of a call log item, reached through
    /// CallLogRemoteParticipantSharedPtr.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CCallLogRemoteParticipant
    {
    }

    /// <summary>
    /// Native lists of a contact's e-mail addresses, IM addresses, phone numbers and strings:
    /// each a vector (begin, end, capacity as 32-bit pointers).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeContactEmails
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeContactIMAddresses
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeContactPhones
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeContactStrings
    {
    }

    /// <summary>
    /// Contact e-mail and phone types. Contact and EditableContact cast the managed
    /// ContactEmailAddressType / ContactPhoneNumberType straight to these, so both sides share
    /// their numbering.
    /// </summary>
    internal enum etContactEmailAddressType
    {
    }

    internal enum etContactPhoneNumberType
    {
    }

    /// <summary>
    /// Cast straight to ContactServiceFailureReason by ContactsServiceFailedEventArgs.
    /// </summary>
    internal enum etContactServiceFailReason
    {
    }

    internal enum etProviderSourceType
    {
        ePST_CsdkManagedContacts
    }
}
