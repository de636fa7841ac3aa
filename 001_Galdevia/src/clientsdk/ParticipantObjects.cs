using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    // Native objects the holders hand out. The wrapper code reaches them through pointers and
    // reads them only where a size is given (last offset read + its width).

    /// <summary>Native active participant; the wrapper reads an int at +684.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 688)]
    [NativeCppClass]
    internal struct CActiveParticipant
    {
    }

    /// <summary>Native dropped participant.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CDroppedParticipant
    {
    }

    /// <summary>Native pending participant.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CPendingParticipant
    {
    }

    /// <summary>Native contact.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal partial struct CContact
    {
    }

    /// <summary>Native delivery details of a message.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CMessagingMessageDeliveryDetails
    {
    }

    /// <summary>Native presence access control list.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal partial struct CPresenceAccessControlList
    {
    }

    /// <summary>Native presence list subscription.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CPresenceListSubscription
    {
    }

    /// <summary>
    /// Native encrypted string: 28 bytes (the credential layout keeps two of them 28 bytes apart).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [NativeCppClass]
    internal struct CEncryptedString
    {
    }

    // The native values the editable field lists of EditableContact are built from (IM
    // addresses, phone numbers, e-mail addresses, string fields); not read by the wrapper.

    /// <summary>Native value the IM address field list is built from.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeEditableIMAddressFieldList
    {
    }

    /// <summary>Native value the phone number field list is built from.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeEditablePhoneFieldList
    {
    }

    /// <summary>Native value the e-mail address field list is built from.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeEditableEmailFieldList
    {
    }

    /// <summary>Native value the string field list is built from.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeEditableStringFieldList
    {
    }
}
