/*
 * Holds one participant phone number as read-only properties: the verified and primary flags,
 * canonical form, type, custom type label and value. The type is stored as a System.Enum.
 * NativePhoneNumberTypeToManaged turns a native phone number type into the matching
 * MessagingParticipantPhoneNumberType member, so native and managed values can be translated.
 */
using System;

using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Messaging Participant Phone Number Object
    /// </summary>
    public class MessagingParticipantPhoneNumber
    {
        private bool m_bVerified;
        private bool m_bPrimary;
        private string m_sCanonicalForm;
        private Enum m_eType;
        private string m_sCustomType;
        private string m_sValue;

        public bool IsVerified
        {
            // The U1 marshaling makes the flag cross to native callers as a single byte rather
            // than the default four-byte Win32 BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bVerified; }
        }

        public bool IsPrimary
        {
            // Same single-byte marshaling as IsVerified, for the same reason.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bPrimary; }
        }

        public string CanonicalForm
        {
            get { return m_sCanonicalForm; }
        }

        /// <summary>
        /// Converts the native phone number type to the managed phone number type.
        /// </summary>
        internal Enum NativePhoneNumberTypeToManaged(clientsdk.etMessagingParticipantPhoneNumberType eType)
        {
            // Six native values map one-to-one by name, for example the Fax value gives Fax. Any
            // other native value gives Undefined instead of throwing, so callers must expect
            // Undefined.
            switch (eType)
            {
                case clientsdk.etMessagingParticipantPhoneNumberType.etMessagingParticipantPhoneNumberTypeWork:
                    return MessagingParticipantPhoneNumberType.Work;
                case clientsdk.etMessagingParticipantPhoneNumberType.etMessagingParticipantPhoneNumberTypeMobile:
                    return MessagingParticipantPhoneNumberType.Mobile;
                case clientsdk.etMessagingParticipantPhoneNumberType.etMessagingParticipantPhoneNumberTypeHome:
                    return MessagingParticipantPhoneNumberType.Home;
                case clientsdk.etMessagingParticipantPhoneNumberType.etMessagingParticipantPhoneNumberTypePager:
                    return MessagingParticipantPhoneNumberType.Pager;
                case clientsdk.etMessagingParticipantPhoneNumberType.etMessagingParticipantPhoneNumberTypeFax:
                    return MessagingParticipantPhoneNumberType.Fax;
                case clientsdk.etMessagingParticipantPhoneNumberType.etMessagingParticipantPhoneNumberTypeCustom:
                    return MessagingParticipantPhoneNumberType.Custom;
                default:
                    return MessagingParticipantPhoneNumberType.Undefined;
            }
        }

        /// <summary>
        /// Declared as System.Enum rather than the concrete enum, so callers must cast or compare
        /// against MessagingParticipantPhoneNumberType members to use it.
        /// </summary>
        public Enum Type
        {
            get { return m_eType; }
        }

        public string CustomType
        {
            get { return m_sCustomType; }
        
        }

        public string Value
        {
            get { return m_sValue; }
        }
    }
}
