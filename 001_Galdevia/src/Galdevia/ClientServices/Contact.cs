/*
 * Wraps a native contact and exposes its details, presence and picture operations to managed
 * callers. Capability checks and picture-cache removal call straight into the native object
 * through m_pNativeContact.op_MemberSelection(). Starting and stopping presence and retrieving a
 * picture are handed to static Impl helpers along with this contact. The Presence setter stores
 * the new state and raises PresenceChanged, and OnContactUpdated resets the per-field objects to
 * null before raising ContactChanged. The protected Get overrides connect BaseContact's abstract
 * accessors to this class's properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Galdevia.ClientServices
{

    /// <summary>
    /// Represents a single contact.
    /// </summary>
    public partial class Contact : BaseContact
	{
		/// <summary>
		/// Native contact wrapper; it is readonly, so every native query in this class goes through
		/// this one instance.
		/// </summary>
		private readonly NativeContactWrapper m_pNativeContact;
		/// <summary>
		/// Backing value for Presence; writes through the internal setter also raise
		/// PresenceChanged.
		/// </summary>
		private Presence m_Presence;
		/// <summary>
		/// Per-field objects for the contact's name, address, organisation, flag and custom
		/// details; OnContactUpdated sets each of them back to null.
		/// </summary>
		private ContactStringField pFirstName;
		private ContactStringField pLastName;
		private ContactStringField pMiddleName;
		private ContactStringField pDisplayName;
		private ContactStringField pAlias;
		private ContactStringField pAsciiFirstName;
		private ContactStringField pAsciiMiddleName;
		private ContactStringField pAsciiLastName;
		private ContactStringField pAsciiDisplayName;
		private ContactStringField pAsciiAlias;
		private ContactStringField pLocation;
		private ContactStringField pStreetAddress;
		private ContactStringField pCity;
		private ContactStringField pState;
		private ContactStringField pCountry;
		private ContactStringField pPostalCode;
		private ContactStringField pCompany;
		private ContactStringField pDepartment;
		private ContactStringField pTitle;
		private ContactStringField pManager;
		private ContactStringField pLanguage;
		private ContactEmailFieldList pEmailAddresses;
		private ContactPhoneFieldList pPhoneNumbers;
		private ContactIMAddressFieldList pIMAddresses;
		private ContactBoolField pIsBuddy;
		private ContactBoolField pIsVip;
		private ContactBoolField pIsFavorite;
		private ContactStringField pNotes;
		private ContactDoubleField pRank;
		private ContactStringFieldList pCustom1;
		private ContactStringFieldList pCustom2;
		private ContactStringFieldList pCustom3;
		private ContactBoolField pVideoCapable;
        /// <summary>
        /// Extra fields keyed by string; GetExtraFields returns this same dictionary, and
        /// OnContactUpdated leaves it untouched.
        /// </summary>
        private Dictionary<string, BaseContactField> pExtraFields;

        /// <summary>
        /// An event that will be raised when the contact's presence has changed.
        /// </summary>
        public event EventHandler<ContactPresenceChangedEventArgs> PresenceChanged;

        /// <summary>
        /// An event that will be raised when the contact has been updated.
        /// </summary>
        public event EventHandler<ContactChangedEventArgs> ContactChanged;

        /// <summary>
        /// Completion callback shape for StartPresence and StopPresence, receiving a
        /// PresenceFailureEventArgs.
        /// </summary>
        public delegate void ContactPresenceCompletionHandler(PresenceFailureEventArgs error);
        /// <summary>
        /// Completion callback shape for RetrievePicture, receiving a ContactErrorEventArgs.
        /// </summary>
        public delegate void RetrievePictureCompletionHandler(ContactErrorEventArgs args);

        /// <summary>
        /// Returns the last known presence state for a contact.
        /// See <see cref="StartPresence(AccessControlBehavior, ContactPresenceCompletionHandler)"/> and
        /// <see cref="PresenceChanged"/>.
        /// </summary>
        public Presence Presence
        {
            get
            {
                return m_Presence;
            }

            // Settable only from this assembly. The value is stored before the event fires, so a
            // handler that reads Presence sees the new state, and with no subscribers the value is
            // simply stored.
            internal set
            {
                m_Presence = value;
                if (PresenceChanged != null)
                    PresenceChanged(this, new ContactPresenceChangedEventArgs(this, value));
            }
        }
        /// <summary>
        /// Returns true if extended contact details are available for this contact.
        /// </summary>
        public unsafe bool ExtendedContactDetailsAvailable
        {
            // Read from the native contact on every access; no copy is kept on the managed side.
            get { return m_pNativeContact.op_MemberSelection()->get_ExtendedContactDetailsAvailable(); }
        }

        /// <summary>
        /// Returns true if an IM address can be added for this contact.
        /// </summary>
        public unsafe bool CanAddIMAddress
        {
            get { return m_pNativeContact.op_MemberSelection()->get_CanAddIMAddress(); }
        }

        /// <summary>
        /// Returns true if a Phone item of the provided type can be added for this contact.
        /// </summary>
        public unsafe bool CanAddPhoneNumberOfType(ContactPhoneNumberType type)
        {
            // The managed enum is cast to the native enum by numeric value, so both enums must use
            // the same number for each phone type.
            return m_pNativeContact.op_MemberSelection()->get_CanAddPhoneNumberOfType((clientsdk.etContactPhoneNumberType)type);
        }

        /// <summary>
        /// Returns true if an Email item of the provided type can be added for this contact.
        /// </summary>
        public unsafe bool CanAddEmailAddressOfType(ContactEmailAddressType type)
        {
            // Same numeric cast as for phone types, so the email type values must match between
            // the managed and native enums.
            return m_pNativeContact.op_MemberSelection()->get_CanAddEmailAddressOfType((clientsdk.etContactEmailAddressType)type);
        }

        /// <summary>
        /// Enables presence for this contact with a particular access control policy
        /// to use when the remote user subscribes to our presence.
        /// </summary>
        /// <param name="accessControlBehavior">The <see cref="Galdevia.ClientServices.AccessControlBehavior"/>
        /// value to use when the remote user subscribes to our presence.</param>
        /// <param name="completionHandler">Delegate to invoke when this function
        /// completes.</param>
        public void StartPresence(AccessControlBehavior accessControlBehavior, ContactPresenceCompletionHandler completionHandler)
        {
            // Forwards to the static helper with this contact as the target, along with the policy
            // and the completion callback.
            StartPresenceImpl(this, accessControlBehavior, completionHandler);
        }

        /// <summary>
        /// Disables presence for this contact.
        /// </summary>
        ///<param name="completionHandler">Delegate to invoke when this function
        /// completes.</param>
        public void StopPresence(ContactPresenceCompletionHandler completionHandler)
        {
            // Same forwarding pattern as StartPresence, without an access control policy.
            StopPresenceImpl(this, completionHandler);
        }

        /// <summary>
        /// Retrieve a contact's picture.
        /// </summary>
        /// <param name="completionHandler">Delegate to invoke when this function
        /// completes.</param>
        public void RetrievePicture(RetrievePictureCompletionHandler completionHandler)
        {
            // Delegates to the static helper with this contact and the callback.
            RetrievePictureImpl(this, completionHandler);
        }

        /// <summary>
        /// Removes the cached picture data for a contact.
        /// </summary>
        public unsafe void RemovePictureFromCache()
        {
            // Calls the native contact directly and synchronously, with no completion callback,
            // unlike RetrievePicture.
            m_pNativeContact.op_MemberSelection()->RemovePictureFromCache();
        }

        internal unsafe void Init(NativeStd.MoveOnlyHandle* contact)
        {
            // Reads the move-only handle's id and releases it when nonzero, since a zero id means
            // the handle holds nothing. Nothing from the handle is kept in this contact.
            uint contactId = contact->m_Id;
            if (contactId != 0)
                NativeMethods.ReleaseHandle(contactId);
        }

        /// <summary>
        /// Maps the managed policy to the native one. Allow and Prompt map to their native
        /// counterparts, and any other value, such as an out-of-range (AccessControlBehavior)99,
        /// falls back to ACCESS_CONTROL_ALLOW.
        /// </summary>
        internal static clientsdk.etAccessControlBehavior GetNativeAccessControlBehavior(AccessControlBehavior behavior)
        {
            if (behavior == AccessControlBehavior.Allow)
            {
                return clientsdk.etAccessControlBehavior.ACCESS_CONTROL_ALLOW;
            }
            if (behavior == AccessControlBehavior.Prompt)
            {
                return clientsdk.etAccessControlBehavior.ACCESS_CONTROL_PROMPT;
            }
            return clientsdk.etAccessControlBehavior.ACCESS_CONTROL_ALLOW;
        }

        /// <summary>
        /// Resets each per-field object to null, then raises ContactChanged. pExtraFields and
        /// m_Presence are not touched here.
        /// </summary>
        internal void OnContactUpdated()
        {
            pFirstName = null;
            pLastName = null;
            pMiddleName = null;
            pDisplayName = null;
            pAlias = null;
            pAsciiFirstName = null;
            pAsciiLastName = null;
            pAsciiMiddleName = null;
            pAsciiDisplayName = null;
            pAsciiAlias = null;
            pLocation = null;
            pStreetAddress = null;
            pCity = null;
            pState = null;
            pCountry = null;
            pPostalCode = null;
            pCompany = null;
            pDepartment = null;
            pTitle = null;
            pManager = null;
            pLanguage = null;
            pEmailAddresses = null;
            pPhoneNumbers = null;
            pIMAddresses = null;
            pIsBuddy = null;
            pVideoCapable = null;
            pIsVip = null;
            pIsFavorite = null;
            pNotes = null;
            pRank = null;
            pCustom1 = null;
            pCustom2 = null;
            pCustom3 = null;

            // The event fires only after every field is reset, so a handler reading fields does
            // not get the objects held before this call.
            if (ContactChanged != null)
            {
                ContactChanged(this, new ContactChangedEventArgs(this));
            }
        }

        /// <summary>
        /// Each Get override returns the matching property of this class, so BaseContact reads
        /// fields through the same accessors that public callers use.
        /// </summary>
        protected override ContactStringField GetFirstName()
        {
            return FirstName;
        }

        protected override ContactStringField GetLastName()
        {
            return LastName;
        }

        protected override ContactStringField GetMiddleName()
        {
            return MiddleName;
        }

        protected override ContactStringField GetDisplayName()
        {
            return DisplayName;
        }

        protected override ContactStringField GetAlias()
        {
            return Alias;
        }

        protected override ContactStringField GetAsciiFirstName()
        {
            return AsciiFirstName;
        }

        protected override ContactStringField GetAsciiLastName()
        {
            return AsciiLastName;
        }

        protected override ContactStringField GetAsciiMiddleName()
        {
            return AsciiMiddleName;
        }

        protected override ContactStringField GetAsciiDisplayName()
        {
            return AsciiDisplayName;
        }

        protected override ContactStringField GetAsciiAlias()
        {
            return AsciiAlias;
        }

        protected override ContactStringField GetLocation()
        {
            return Location;
        }

        protected override ContactStringField GetStreetAddress()
        {
            return StreetAddress;
        }

        protected override ContactStringField GetCity()
        {
            return City;
        }

        protected override ContactStringField GetState()
        {
            return State;
        }

        protected override ContactStringField GetCountry()
        {
            return Country;
        }

        protected override ContactStringField GetPostalCode()
        {
            return PostalCode;
        }

        protected override ContactStringField GetCompany()
        {
            return Company;
        }

        protected override ContactStringField GetDepartment()
        {
            return Department;
        }

        protected override ContactStringField GetTitle()
        {
            return Title;
        }

        protected override ContactStringField GetManager()
        {
            return Manager;
        }

        protected override ContactStringField GetLanguage()
        {
            return Language;
        }

        /// <summary>
        /// Unlike the neighbouring overrides, this returns a plain string rather than a field
        /// object.
        /// </summary>
        protected override string GetUniqueAddressForMatching()
        {
            return UniqueAddressForMatching;
        }

        /// <summary>
        /// The list-valued overrides return their properties typed as BaseContactMultiValueField of
        /// the matching item type.
        /// </summary>
        protected override BaseContactMultiValueField<ContactEmailAddressField> GetEmailAddresses()
        {
            return EmailAddresses;
        }

        protected override BaseContactMultiValueField<ContactPhoneField> GetPhoneNumbers()
        {
            return PhoneNumbers;
        }

        protected override BaseContactMultiValueField<ContactIMAddressField> GetIMAddresses()
        {
            return IMAddresses;
        }

        protected override ContactBoolField GetIsBuddy()
        {
            return IsBuddy;
        }

        protected override ContactBoolField GetIsVip()
        {
            return IsVip;
        }

        protected override ContactBoolField GetIsFavorite()
        {
            return IsFavorite;
        }

        protected override ContactStringField GetNotes()
        {
            return Notes;
        }

        protected override ContactDoubleField GetRank()
        {
            return Rank;
        }

        protected override BaseContactMultiValueField<ContactStringField> GetCustom1()
        {
            return Custom1;
        }

        protected override BaseContactMultiValueField<ContactStringField> GetCustom2()
        {
            return Custom2;
        }

        protected override BaseContactMultiValueField<ContactStringField> GetCustom3()
        {
            return Custom3;
        }

        /// <summary>
        /// The name differs from its property: GetIsVideoCapable returns VideoCapable.
        /// </summary>
        protected override ContactBoolField GetIsVideoCapable()
        {
            return VideoCapable;
        }

        /// <summary>
        /// Returns the dictionary instance itself, so changes made by the caller are seen by this
        /// contact.
        /// </summary>
        protected override Dictionary<string, BaseContactField> GetExtraFields()
        {
            return pExtraFields;
        }
    }
}
