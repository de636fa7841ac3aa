/*
 * Gives BaseContact an editable view of one native contact. Each capability check follows the same
 * order: call UpdateNativeContact, query Module1 with the pointer from m_pNativeEditableContact,
 * then call GC.KeepAlive. This means the native answer reflects that update, and the wrapper stays
 * reachable during the native call. The protected Get overrides hand the base class the editable
 * property values. The multi-valued ones are rebuilt as ContactEmailFieldList,
 * ContactPhoneFieldList and similar wrappers, which share the element objects and keep the
 * original write capability and source. Picture retrieval and cache removal go straight to helpers
 * without any update step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class EditableContact : BaseContact
    {
        public unsafe bool ContactSavable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The update must come before the query; querying first would ask the native
                // contact before this update runs.
                this.UpdateNativeContact();
                // op_MemberSelection yields the raw native pointer, and the holder is not
                // referenced after this call. That is why KeepAlive follows, so a finalizer cannot
                // release the native object while Module1 is still using it.
                bool result = Module1.ContactIsSavable(this.m_pNativeEditableContact.op_MemberSelection());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool ExtendedContactDetailsAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.UpdateNativeContact();
                bool result = Module1.ContactExtendedDetailsAvailable(this.m_pNativeEditableContact.op_MemberSelection());
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Uses the same update, query and KeepAlive order as ContactSavable.
        /// </summary>
        public unsafe bool CanAddIMAddress
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.UpdateNativeContact();
                bool result = Module1.ContactCanAddIMAddress(this.m_pNativeEditableContact.op_MemberSelection());
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CanAddPhoneNumberOfType(ContactPhoneNumberType type)
        {
            this.UpdateNativeContact();
            // The managed phone type is cast by number to the native enum, so the two enums must
            // keep identical values for every member.
            bool result = Module1.ContactCanAddPhoneNumberOfType(this.m_pNativeEditableContact.op_MemberSelection(), (clientsdk.etContactPhoneNumberType)type);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CanAddEmailAddressOfType(ContactEmailAddressType type)
        {
            this.UpdateNativeContact();
            // As with phone types, the email type is passed by its numeric value, so both enums
            // must stay aligned.
            bool result = Module1.ContactCanAddEmailAddressOfType(this.m_pNativeEditableContact.op_MemberSelection(), (clientsdk.etContactEmailAddressType)type);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Forwards to RetrievePictureImpl. The handler type receives a ContactErrorEventArgs.
        /// </summary>
        public void RetrievePicture(RetrievePictureCompletionHandler completionHandler)
        {
            RetrievePictureImpl(this, completionHandler);
        }

        public unsafe void RemovePictureFromCache()
        {
            // Unlike the capability queries, this does not call UpdateNativeContact first. It
            // works on the native contact as it currently stands.
            Module1.ContactRemovePictureFromCache(this.m_pNativeEditableContact.op_MemberSelection());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This and the following single-value overrides return the editable property's value typed
        /// as its read-only base. The base class therefore sees the same field object that callers
        /// edit.
        /// </summary>
        protected override ContactStringField GetFirstName()
        {
            return this.FirstName;
        }

        protected override ContactStringField GetLastName()
        {
            return this.LastName;
        }

        protected override ContactStringField GetMiddleName()
        {
            return this.MiddleName;
        }

        protected override ContactStringField GetDisplayName()
        {
            return this.DisplayName;
        }

        protected override ContactStringField GetAlias()
        {
            return this.Alias;
        }

        protected override ContactStringField GetAsciiFirstName()
        {
            return this.AsciiFirstName;
        }

        protected override ContactStringField GetAsciiLastName()
        {
            return this.AsciiLastName;
        }

        protected override ContactStringField GetAsciiMiddleName()
        {
            return this.AsciiMiddleName;
        }

        protected override ContactStringField GetAsciiDisplayName()
        {
            return this.AsciiDisplayName;
        }

        protected override ContactStringField GetAsciiAlias()
        {
            return this.AsciiAlias;
        }

        protected override ContactStringField GetLocation()
        {
            return this.Location;
        }

        protected override ContactStringField GetStreetAddress()
        {
            return this.StreetAddress;
        }

        protected override ContactStringField GetCity()
        {
            return this.City;
        }

        protected override ContactStringField GetState()
        {
            return this.State;
        }

        protected override ContactStringField GetCountry()
        {
            return this.Country;
        }

        protected override ContactStringField GetPostalCode()
        {
            return this.PostalCode;
        }

        protected override ContactStringField GetCompany()
        {
            return this.Company;
        }

        protected override ContactStringField GetDepartment()
        {
            return this.Department;
        }

        protected override ContactStringField GetTitle()
        {
            return this.Title;
        }

        protected override ContactStringField GetManager()
        {
            return this.Manager;
        }

        protected override ContactStringField GetLanguage()
        {
            return this.Language;
        }

        protected override string GetUniqueAddressForMatching()
        {
            return this.UniqueAddressForMatching;
        }

        /// <summary>
        /// Builds a new list sized to the current count and copies each element reference across in
        /// order. It then wraps the list with the source field's write capability and source. For
        /// example, with three addresses the capacity is 3, the loop runs for i = 0, 1 and 2, and
        /// the result holds the same three objects. With none, the loop is skipped and an empty
        /// wrapper is returned. Adding to the returned list does not change EmailAddresses, but
        /// editing an element does, because the element is shared.
        /// </summary>
        protected override BaseContactMultiValueField<ContactEmailAddressField> GetEmailAddresses()
        {
            int i = 0;
            List<ContactEmailAddressField> list = new List<ContactEmailAddressField>(this.EmailAddresses.Values.Count);
            while (i < this.EmailAddresses.Values.Count)
            {
                list.Add(this.EmailAddresses.Values[i]);
                i++;
            }
            ContactEmailFieldList result = new ContactEmailFieldList(list, this.EmailAddresses.WriteCapability, this.EmailAddresses.Source);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Same copy-and-wrap pattern as GetEmailAddresses, applied to phone numbers.
        /// </summary>
        protected override BaseContactMultiValueField<ContactPhoneField> GetPhoneNumbers()
        {
            int i = 0;
            List<ContactPhoneField> list = new List<ContactPhoneField>(this.PhoneNumbers.Values.Count);
            while (i < this.PhoneNumbers.Values.Count)
            {
                list.Add(this.PhoneNumbers.Values[i]);
                i++;
            }
            ContactPhoneFieldList result = new ContactPhoneFieldList(list, this.PhoneNumbers.WriteCapability, this.PhoneNumbers.Source);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Same copy-and-wrap pattern as GetEmailAddresses, applied to IM addresses.
        /// </summary>
        protected override BaseContactMultiValueField<ContactIMAddressField> GetIMAddresses()
        {
            int i = 0;
            List<ContactIMAddressField> list = new List<ContactIMAddressField>(this.IMAddresses.Values.Count);
            while (i < this.IMAddresses.Values.Count)
            {
                list.Add(this.IMAddresses.Values[i]);
                i++;
            }
            ContactIMAddressFieldList result = new ContactIMAddressFieldList(list, this.IMAddresses.WriteCapability, this.IMAddresses.Source);
            GC.KeepAlive(this);
            return result;
        }

        protected override ContactBoolField GetIsBuddy()
        {
            return this.IsBuddy;
        }

        protected override ContactBoolField GetIsVip()
        {
            return this.IsVip;
        }

        protected override ContactBoolField GetIsFavorite()
        {
            return this.IsFavorite;
        }

        protected override ContactStringField GetNotes()
        {
            return this.Notes;
        }

        protected override ContactDoubleField GetRank()
        {
            return this.Rank;
        }

        /// <summary>
        /// The base member named IsVideoCapable maps to the VideoCapable property here.
        /// </summary>
        protected override ContactBoolField GetIsVideoCapable()
        {
            return this.VideoCapable;
        }

        /// <summary>
        /// Custom1, Custom2 and Custom3 each use the same copy-and-wrap pattern, producing a
        /// ContactStringFieldList.
        /// </summary>
        protected override BaseContactMultiValueField<ContactStringField> GetCustom1()
        {
            int i = 0;
            List<ContactStringField> list = new List<ContactStringField>(this.Custom1.Values.Count);
            while (i < this.Custom1.Values.Count)
            {
                list.Add(this.Custom1.Values[i]);
                i++;
            }
            ContactStringFieldList result = new ContactStringFieldList(list, this.Custom1.WriteCapability, this.Custom1.Source);
            GC.KeepAlive(this);
            return result;
        }

        protected override BaseContactMultiValueField<ContactStringField> GetCustom2()
        {
            int i = 0;
            List<ContactStringField> list = new List<ContactStringField>(this.Custom2.Values.Count);
            while (i < this.Custom2.Values.Count)
            {
                list.Add(this.Custom2.Values[i]);
                i++;
            }
            ContactStringFieldList result = new ContactStringFieldList(list, this.Custom2.WriteCapability, this.Custom2.Source);
            GC.KeepAlive(this);
            return result;
        }

        protected override BaseContactMultiValueField<ContactStringField> GetCustom3()
        {
            int i = 0;
            List<ContactStringField> list = new List<ContactStringField>(this.Custom3.Values.Count);
            while (i < this.Custom3.Values.Count)
            {
                list.Add(this.Custom3.Values[i]);
                i++;
            }
            ContactStringFieldList result = new ContactStringFieldList(list, this.Custom3.WriteCapability, this.Custom3.Source);
            GC.KeepAlive(this);
            return result;
        }

        protected override Dictionary<string, BaseContactField> GetExtraFields()
        {
            // Returns a fresh empty dictionary on every call, so anything a caller adds to it is
            // not kept by the contact.
            return new Dictionary<string, BaseContactField>();
        }

        /// <summary>
        /// Wraps the native editable contact that every Module1 call in this class receives through
        /// op_MemberSelection.
        /// </summary>
        private readonly NativeObjectHolder m_pNativeEditableContact;

        /// <summary>
        /// These fields back the editable properties, one per field, and each starts null.
        /// </summary>
        private EditableContactStringField pFirstName = null;

        private EditableContactStringField pLastName = null;

        private EditableContactStringField pMiddleName = null;

        private EditableContactStringField pDisplayName = null;

        private EditableContactStringField pAlias = null;

        private EditableContactStringField pAsciiFirstName = null;

        private EditableContactStringField pAsciiLastName = null;

        private EditableContactStringField pAsciiMiddleName = null;

        private EditableContactStringField pAsciiDisplayName = null;

        private EditableContactStringField pAsciiAlias = null;

        private EditableContactStringField pLocation = null;

        private EditableContactStringField pStreetAddress = null;

        private EditableContactStringField pCity = null;

        private EditableContactStringField pState = null;

        private EditableContactStringField pCountry = null;

        private EditableContactStringField pPostalCode = null;

        private EditableContactStringField pCompany = null;

        private EditableContactStringField pDepartment = null;

        private EditableContactStringField pTitle = null;

        private EditableContactStringField pManager = null;

        private EditableContactStringField pLanguage = null;

        private EditableContactEmailFieldList pEmailAddresses = null;

        private EditableContactPhoneFieldList pPhoneNumbers = null;

        private EditableContactIMAddressFieldList pIMAddresses = null;

        private EditableContactBoolField pIsBuddy = null;

        private EditableContactBoolField pIsVip = null;

        private EditableContactBoolField pIsFavorite = null;

        private EditableContactStringField pNotes = null;

        private EditableContactDoubleField pRank = null;

        private EditableContactStringFieldList pCustom1 = null;

        private EditableContactStringFieldList pCustom2 = null;

        private EditableContactStringFieldList pCustom3 = null;

        private EditableContactBoolField pVideoCapable = null;

        /// <summary>
        /// Callback type for RetrievePicture.
        /// </summary>
        public delegate void RetrievePictureCompletionHandler(ContactErrorEventArgs args);
    }
}
