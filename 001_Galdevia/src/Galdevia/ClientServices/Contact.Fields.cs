/*
 * Reads the fields of a native contact into managed field objects on demand. Each property gets
 * the shared ContactState for the native pointer through NativeState, locks it, copies the value
 * into a field tagged with the state's source, and keeps the result in a backing field. Single
 * values that are absent come back as null. List properties always build a list, possibly empty,
 * so they are kept after the first read. UniqueAddressForMatching is read from the state again on
 * every call.
 */
using System;
using System.Collections.Generic;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class Contact
    {
        /// <summary>
        /// Binds a contact to its native contact; its fields are read from there on first use.
        /// </summary>
        internal Contact(NativeContactWrapper nativeContact)
        {
            // The wrapper is the only link to the native contact; every field read resolves it
            // through NativeState.
            m_pNativeContact = nativeContact;
            pExtraFields = new Dictionary<string, BaseContactField>();
        }

        // The fields of the contact, read from the native contact on first use and cached until
        // OnContactUpdated drops the cache. A field the native contact has no value for reads
        // null (and is read again next time). Each hides the BaseContact property, whose getter
        // comes back here through the overridden Get... methods.

        public new ContactStringField FirstName { get { return pFirstName ?? (pFirstName = ReadStringField("FirstName")); } }
        public new ContactStringField LastName { get { return pLastName ?? (pLastName = ReadStringField("LastName")); } }
        public new ContactStringField MiddleName { get { return pMiddleName ?? (pMiddleName = ReadStringField("MiddleName")); } }
        public new ContactStringField DisplayName { get { return pDisplayName ?? (pDisplayName = ReadStringField("DisplayName")); } }
        public new ContactStringField Alias { get { return pAlias ?? (pAlias = ReadStringField("Alias")); } }
        public new ContactStringField AsciiFirstName { get { return pAsciiFirstName ?? (pAsciiFirstName = ReadStringField("AsciiFirstName")); } }
        public new ContactStringField AsciiLastName { get { return pAsciiLastName ?? (pAsciiLastName = ReadStringField("AsciiLastName")); } }
        public new ContactStringField AsciiMiddleName { get { return pAsciiMiddleName ?? (pAsciiMiddleName = ReadStringField("AsciiMiddleName")); } }
        public new ContactStringField AsciiDisplayName { get { return pAsciiDisplayName ?? (pAsciiDisplayName = ReadStringField("AsciiDisplayName")); } }
        public new ContactStringField AsciiAlias { get { return pAsciiAlias ?? (pAsciiAlias = ReadStringField("AsciiAlias")); } }
        public new ContactStringField Location { get { return pLocation ?? (pLocation = ReadStringField("Location")); } }
        public new ContactStringField StreetAddress { get { return pStreetAddress ?? (pStreetAddress = ReadStringField("StreetAddress")); } }
        public new ContactStringField City { get { return pCity ?? (pCity = ReadStringField("City")); } }
        public new ContactStringField State { get { return pState ?? (pState = ReadStringField("State")); } }
        public new ContactStringField Country { get { return pCountry ?? (pCountry = ReadStringField("Country")); } }
        public new ContactStringField PostalCode { get { return pPostalCode ?? (pPostalCode = ReadStringField("PostalCode")); } }
        public new ContactStringField Company { get { return pCompany ?? (pCompany = ReadStringField("Company")); } }
        public new ContactStringField Department { get { return pDepartment ?? (pDepartment = ReadStringField("Department")); } }
        public new ContactStringField Title { get { return pTitle ?? (pTitle = ReadStringField("Title")); } }
        public new ContactStringField Manager { get { return pManager ?? (pManager = ReadStringField("Manager")); } }
        public new ContactStringField Language { get { return pLanguage ?? (pLanguage = ReadStringField("Language")); } }
        public new ContactStringField Notes { get { return pNotes ?? (pNotes = ReadStringField("Notes")); } }
        public new ContactBoolField IsBuddy { get { return pIsBuddy ?? (pIsBuddy = ReadBoolField("IsBuddy")); } }
        public new ContactBoolField IsVip { get { return pIsVip ?? (pIsVip = ReadBoolField("IsVip")); } }
        public new ContactBoolField IsFavorite { get { return pIsFavorite ?? (pIsFavorite = ReadBoolField("IsFavorite")); } }
        /// <summary>
        /// Rank comes from the state's nullable Rank rather than from a named entry, so it has its
        /// own reader.
        /// </summary>
        public new ContactDoubleField Rank { get { return pRank ?? (pRank = ReadRankField()); } }
        /// <summary>
        /// Unlike its neighbours this property is not declared new, so it adds a member instead of
        /// hiding one from BaseContact; it still uses the same read-and-cache path.
        /// </summary>
        public ContactBoolField VideoCapable { get { return pVideoCapable ?? (pVideoCapable = ReadBoolField("VideoCapable")); } }
        /// <summary>
        /// The Custom lists are never null: a name missing from StringLists yields an empty list,
        /// which is cached like any other value, so later reads do not go back to the native state.
        /// </summary>
        public new ContactStringFieldList Custom1 { get { return pCustom1 ?? (pCustom1 = ReadStringList("Custom1")); } }
        public new ContactStringFieldList Custom2 { get { return pCustom2 ?? (pCustom2 = ReadStringList("Custom2")); } }
        public new ContactStringFieldList Custom3 { get { return pCustom3 ?? (pCustom3 = ReadStringList("Custom3")); } }

        public new ContactEmailFieldList EmailAddresses
        {
            get
            {
                if (pEmailAddresses == null)
                {
                    // The state is locked only while its e-mail map is enumerated and copied, so
                    // the copy is not mixed with changes made elsewhere under the same lock.
                    List<ContactEmailAddressField> list = new List<ContactEmailAddressField>();
                    ContactState state = NativeState();
                    lock (state)
                    {
                        foreach (KeyValuePair<string, int> email in state.EmailAddresses)
                        {
                            // Each entry pairs an address (key) with its type code (value); the
                            // int is cast straight to ContactEmailAddressType, so 0 becomes Other.
                            list.Add(new ContactEmailAddressField(email.Key, (ContactEmailAddressType)email.Value));
                        }
                    }
                    // The list is built even when the map is empty, so an empty e-mail list is
                    // cached too; the source is read after the lock is released.
                    pEmailAddresses = new ContactEmailFieldList(list, null, SourceOf(state));
                }
                return pEmailAddresses;
            }
        }

        public new ContactPhoneFieldList PhoneNumbers
        {
            get
            {
                if (pPhoneNumbers == null)
                {
                    List<ContactPhoneField> list = new List<ContactPhoneField>();
                    ContactState state = NativeState();
                    lock (state)
                    {
                        foreach (KeyValuePair<string, int> phone in state.PhoneNumbers)
                        {
                            // Same pattern as e-mail: the number is the key, and its type code is
                            // cast to ContactPhoneNumberType.
                            list.Add(new ContactPhoneField(phone.Key, (ContactPhoneNumberType)phone.Value));
                        }
                    }
                    pPhoneNumbers = new ContactPhoneFieldList(list, null, SourceOf(state));
                }
                return pPhoneNumbers;
            }
        }

        public new ContactIMAddressFieldList IMAddresses
        {
            get
            {
                if (pIMAddresses == null)
                {
                    List<ContactIMAddressField> list = new List<ContactIMAddressField>();
                    ContactState state = NativeState();
                    lock (state)
                    {
                        foreach (KeyValuePair<string, string> im in state.IMAddresses)
                        {
                            // IM entries map string to string, so key and value are passed through
                            // without any cast.
                            list.Add(new ContactIMAddressField(im.Key, im.Value));
                        }
                    }
                    pIMAddresses = new ContactIMAddressFieldList(list, null, SourceOf(state));
                }
                return pIMAddresses;
            }
        }

        /// <summary>
        /// The address used to match this contact with others; null when the native contact has
        /// none.
        /// </summary>
        public new string UniqueAddressForMatching
        {
            get
            {
                // Not cached: every read fetches the state and looks the key up again, so it
                // reflects the current native value.
                ContactState state = NativeState();
                lock (state)
                {
                    string value;
                    return state.Strings.TryGetValue("UniqueAddressForMatching", out value) ? value : null;
                }
            }
        }

        private unsafe ContactState NativeState()
        {
            // ContactState.For maps the raw native pointer to its shared state object; presence
            // start and stop lock this same object, so locking it here serializes field reads with
            // those updates.
            ContactState state = ContactState.For(m_pNativeContact.op_MemberSelection());
            // Keeps this contact reachable until the native pointer has been resolved, so the
            // wrapper holding that pointer cannot be finalized in the middle of the call.
            GC.KeepAlive(this);
            return state;
        }

        private static ProviderSourceType SourceOf(ContactState state)
        {
            // Source is stored as an int and cast directly, so its numbering has to match
            // ProviderSourceType.
            return (ProviderSourceType)state.Source;
        }

        private ContactStringField ReadStringField(string name)
        {
            ContactState state = NativeState();
            lock (state)
            {
                string value;
                // A missing key returns null; because the property caches with ??, its backing
                // field stays null and the next read tries again.
                if (!state.Strings.TryGetValue(name, out value))
                {
                    return null;
                }
                ContactStringField field = new ContactStringField(value);
                // Only single-value fields carry their own source; list items are created without
                // one, and the source is set on the list instead.
                field.m_eSource = SourceOf(state);
                return field;
            }
        }

        private ContactBoolField ReadBoolField(string name)
        {
            ContactState state = NativeState();
            lock (state)
            {
                bool value;
                if (!state.Flags.TryGetValue(name, out value))
                {
                    return null;
                }
                ContactBoolField field = new ContactBoolField(value);
                field.m_eSource = SourceOf(state);
                return field;
            }
        }

        private ContactDoubleField ReadRankField()
        {
            ContactState state = NativeState();
            lock (state)
            {
                // A Rank with no value is handled like a missing key: the result is null, not 0.
                if (!state.Rank.HasValue)
                {
                    return null;
                }
                ContactDoubleField field = new ContactDoubleField(state.Rank.Value);
                field.m_eSource = SourceOf(state);
                return field;
            }
        }

        private ContactStringFieldList ReadStringList(string name)
        {
            ContactState state = NativeState();
            lock (state)
            {
                // Created before the lookup, so a missing entry still produces an empty list
                // rather than null.
                List<ContactStringField> list = new List<ContactStringField>();
                List<string> values;
                if (state.StringLists.TryGetValue(name, out values))
                {
                    foreach (string value in values)
                    {
                        list.Add(new ContactStringField(value));
                    }
                }
                // Unlike the single-value readers, this returns a list tagged with the state's
                // source even when the name was not found.
                return new ContactStringFieldList(list, null, SourceOf(state));
            }
        }
    }
}
