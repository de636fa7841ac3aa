/*
 * Exposes EditableContact's editable field objects and copies their values into a ContactState
 * taken from the native editable contact. UpdateNativeContact replaces that state wholesale: under
 * a lock on the state, it clears each collection and refills it from the current managed fields.
 * Code that takes the same lock never sees a half-written mix. Small helpers skip fields that are
 * null or hold no value. RetrievePictureImpl asks the native side to cache the picture and reports
 * the outcome through the handler.
 */
using System;
using System.Collections.Generic;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class EditableContact
    {
        // The editable fields. Each hides the read-only field of BaseContact with its editable
        // type; the overridden getters of EditableContact return them upcast.

        public new EditableContactStringField FirstName { get { return pFirstName; } }
        public new EditableContactStringField LastName { get { return pLastName; } }
        public new EditableContactStringField MiddleName { get { return pMiddleName; } }
        public new EditableContactStringField DisplayName { get { return pDisplayName; } }
        public new EditableContactStringField Alias { get { return pAlias; } }
        public new EditableContactStringField AsciiFirstName { get { return pAsciiFirstName; } }
        public new EditableContactStringField AsciiLastName { get { return pAsciiLastName; } }
        public new EditableContactStringField AsciiMiddleName { get { return pAsciiMiddleName; } }
        public new EditableContactStringField AsciiDisplayName { get { return pAsciiDisplayName; } }
        public new EditableContactStringField AsciiAlias { get { return pAsciiAlias; } }
        public new EditableContactStringField Location { get { return pLocation; } }
        public new EditableContactStringField StreetAddress { get { return pStreetAddress; } }
        public new EditableContactStringField City { get { return pCity; } }
        public new EditableContactStringField State { get { return pState; } }
        public new EditableContactStringField Country { get { return pCountry; } }
        public new EditableContactStringField PostalCode { get { return pPostalCode; } }
        public new EditableContactStringField Company { get { return pCompany; } }
        public new EditableContactStringField Department { get { return pDepartment; } }
        public new EditableContactStringField Title { get { return pTitle; } }
        public new EditableContactStringField Manager { get { return pManager; } }
        public new EditableContactStringField Language { get { return pLanguage; } }
        public new EditableContactEmailFieldList EmailAddresses { get { return pEmailAddresses; } }
        public new EditableContactPhoneFieldList PhoneNumbers { get { return pPhoneNumbers; } }
        public new EditableContactIMAddressFieldList IMAddresses { get { return pIMAddresses; } }
        public new EditableContactBoolField IsBuddy { get { return pIsBuddy; } }
        public new EditableContactBoolField IsVip { get { return pIsVip; } }
        public new EditableContactBoolField IsFavorite { get { return pIsFavorite; } }
        public new EditableContactStringField Notes { get { return pNotes; } }
        public new EditableContactDoubleField Rank { get { return pRank; } }
        public new EditableContactStringFieldList Custom1 { get { return pCustom1; } }
        public new EditableContactStringFieldList Custom2 { get { return pCustom2; } }
        public new EditableContactStringFieldList Custom3 { get { return pCustom3; } }
        public EditableContactBoolField VideoCapable { get { return pVideoCapable; } }

        /// <summary>
        /// Pushes the managed edits to the native editable contact: the string fields and flags by
        /// field name, the rank, the phone numbers and e-mail addresses with their types, the IM
        /// addresses and the custom lists. Fields without a value are pushed as absent.
        /// </summary>
        private unsafe void UpdateNativeContact()
        {
            // The state is locked for the whole push, so the clear-and-refill steps below form one
            // step for any other code that locks the same object.
            ContactState state = ContactState.For(m_pNativeEditableContact.op_MemberSelection());
            lock (state)
            {
                // Clearing first means a field emptied since the last push ends up absent instead
                // of keeping its old value; for example, a FirstName whose Value became null
                // leaves no FirstName entry.
                state.Strings.Clear();
                // The keys are fixed strings that match the property names; renaming a property
                // does not change its key.
                PushString(state, "FirstName", pFirstName);
                PushString(state, "LastName", pLastName);
                PushString(state, "MiddleName", pMiddleName);
                PushString(state, "DisplayName", pDisplayName);
                PushString(state, "Alias", pAlias);
                PushString(state, "AsciiFirstName", pAsciiFirstName);
                PushString(state, "AsciiLastName", pAsciiLastName);
                PushString(state, "AsciiMiddleName", pAsciiMiddleName);
                PushString(state, "AsciiDisplayName", pAsciiDisplayName);
                PushString(state, "AsciiAlias", pAsciiAlias);
                PushString(state, "Location", pLocation);
                PushString(state, "StreetAddress", pStreetAddress);
                PushString(state, "City", pCity);
                PushString(state, "State", pState);
                PushString(state, "Country", pCountry);
                PushString(state, "PostalCode", pPostalCode);
                PushString(state, "Company", pCompany);
                PushString(state, "Department", pDepartment);
                PushString(state, "Title", pTitle);
                PushString(state, "Manager", pManager);
                PushString(state, "Language", pLanguage);
                PushString(state, "Notes", pNotes);

                // Flags follow the same clear-then-refill rule, and an empty flag field is left
                // out rather than pushed as false.
                state.Flags.Clear();
                PushFlag(state, "IsBuddy", pIsBuddy);
                PushFlag(state, "IsVip", pIsVip);
                PushFlag(state, "IsFavorite", pIsFavorite);
                PushFlag(state, "VideoCapable", pVideoCapable);

                // A null rank field gives a null Rank, which marks the rank as absent.
                state.Rank = (pRank != null) ? pRank.Value : (double?)null;

                // Numbers are added in list order, each type enum cast to its int value; a null
                // list leaves PhoneNumbers empty.
                state.PhoneNumbers.Clear();
                if (pPhoneNumbers != null)
                {
                    foreach (EditableContactPhoneField phone in pPhoneNumbers.Values)
                    {
                        state.PhoneNumbers.Add(new KeyValuePair<string, int>(phone.PhoneNumber, (int)phone.Type));
                    }
                }

                state.EmailAddresses.Clear();
                if (pEmailAddresses != null)
                {
                    // Done the same way as the phone numbers: each address is paired with its type
                    // as an int.
                    foreach (EditableContactEmailAddressField email in pEmailAddresses.Values)
                    {
                        state.EmailAddresses.Add(new KeyValuePair<string, int>(email.Address, (int)email.Type));
                    }
                }

                state.IMAddresses.Clear();
                if (pIMAddresses != null)
                {
                    foreach (EditableContactIMAddressField im in pIMAddresses.Values)
                    {
                        // IM address types are strings and are copied as they are.
                        state.IMAddresses.Add(new KeyValuePair<string, string>(im.IMAddress, im.Type));
                    }
                }

                // Only a list with at least one value gets an entry; an empty list is pushed as
                // absent, like the scalar fields.
                state.StringLists.Clear();
                PushStringList(state, "Custom1", pCustom1);
                PushStringList(state, "Custom2", pCustom2);
                PushStringList(state, "Custom3", pCustom3);
            }
            // Keeps this object reachable until after the native pointer taken from
            // m_pNativeEditableContact is no longer used.
            GC.KeepAlive(this);
        }

        private static void PushString(ContactState state, string name, EditableContactStringField field)
        {
            // Only a null field or a null Value is skipped; an empty string Value is still written
            // under its name.
            if (field != null && field.Value != null)
            {
                state.Strings[name] = field.Value;
            }
        }

        private static void PushFlag(ContactState state, string name, EditableContactBoolField field)
        {
            // IsEmpty, not Value, decides whether the flag is present, so a flag set to false is
            // still pushed as false.
            if (field != null && !field.IsEmpty)
            {
                state.Flags[name] = field.Value;
            }
        }

        private static void PushStringList(ContactState state, string name, EditableContactStringFieldList field)
        {
            if (field != null && field.Values.Count > 0)
            {
                // A null Value in any entry is copied as null, so the pushed list has the same
                // length and order as the field's values.
                List<string> values = new List<string>(field.Values.Count);
                foreach (EditableContactStringField value in field.Values)
                {
                    values.Add(value.Value);
                }
                state.StringLists[name] = values;
            }
        }

        /// <summary>
        /// Retrieves the picture of the native contact into its cache. The handler gets null when
        /// the contact has a picture, or the error when it has none.
        /// </summary>
        private static unsafe void RetrievePictureImpl(EditableContact contact, RetrievePictureCompletionHandler completionHandler)
        {
            // The native call reports whether a picture was cached; the contact is kept reachable
            // until just after it because only its native pointer is used.
            bool found = Module1.ContactCachePicture(contact.m_pNativeEditableContact.op_MemberSelection());
            GC.KeepAlive(contact);
            // A null handler is allowed; the native caching call has already run, and nothing is
            // reported.
            if (completionHandler != null)
            {
                completionHandler(found ? null : new ContactErrorEventArgs());
            }
        }
    }
}
