using System;
using System.Collections.Generic;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class Contact
    {

        /// <summary>
        /// Subscribes to the contact's presence with the given access control behavior. Starting
        /// an already started subscription only changes the behavior; the handler gets null.
        /// </summary>
        private static unsafe void StartPresenceImpl(Contact contact, AccessControlBehavior accessControlBehavior, ContactPresenceCompletionHandler completionHandler)
        {
            ContactState state = ContactState.For(contact.m_pNativeContact.op_MemberSelection());
            lock (state)
            {
                state.AccessControlBehavior = (int)GetNativeAccessControlBehavior(accessControlBehavior);
                state.PresenceStarted = true;
            }
            GC.KeepAlive(contact);
            if (completionHandler != null)
            {
                completionHandler(null);
            }
        }

        /// <summary>
        /// Ends the presence subscription of the contact. Stopping a subscription that was not
        /// started fails with the error passed to the handler; otherwise the handler gets null.
        /// </summary>
        private static unsafe void StopPresenceImpl(Contact contact, ContactPresenceCompletionHandler completionHandler)
        {
            ContactState state = ContactState.For(contact.m_pNativeContact.op_MemberSelection());
            bool wasStarted;
            lock (state)
            {
                wasStarted = state.PresenceStarted;
                state.PresenceStarted = false;
            }
            GC.KeepAlive(contact);
            if (completionHandler != null)
            {
                completionHandler(wasStarted ? null : new PresenceFailureEventArgs());
            }
        }

        /// <summary>
        /// Retrieves the picture of the native contact into its cache. The handler gets null when
        /// the contact has a picture, or the error when it has none.
        /// </summary>
        private static unsafe void RetrievePictureImpl(Contact contact, RetrievePictureCompletionHandler completionHandler)
        {
            bool found = Module1.ContactCachePicture(contact.m_pNativeContact.op_MemberSelection());
            GC.KeepAlive(contact);
            if (completionHandler != null)
            {
                completionHandler(found ? null : new ContactErrorEventArgs());
            }
        }
    }

    public partial class ContactGroup
    {
        private readonly HashSet<Contact> m_Contacts = new HashSet<Contact>();
        private string m_Name;

        /// <summary>
        /// Renames the group; the handler gets null.
        /// </summary>
        private static void ExecuteRenameContactGroupOperation(ContactGroup group, ContactGroupOperationCompletionHandler completionHandler, string newName)
        {
            lock (group.m_Contacts)
            {
                group.m_Name = newName;
            }
            if (completionHandler != null)
            {
                completionHandler(null);
            }
        }

        /// <summary>
        /// Adds the contacts to the group, raises ContactsAdded with those that were not members
        /// yet (if any), and gives the handler null.
        /// </summary>
        private static void ExecuteAddContactsToGroupOperation(ContactGroup group, HashSet<Contact> contacts, ContactGroupOperationCompletionHandler completionHandler)
        {
            HashSet<Contact> added = new HashSet<Contact>();
            lock (group.m_Contacts)
            {
                if (contacts != null)
                {
                    foreach (Contact contact in contacts)
                    {
                        if (contact != null && group.m_Contacts.Add(contact))
                        {
                            added.Add(contact);
                        }
                    }
                }
            }
            if (added.Count > 0)
            {
                group.raise_ContactsAdded(group, new ContactListEventArgs(added));
            }
            if (completionHandler != null)
            {
                completionHandler(null);
            }
        }

        /// <summary>
        /// Removes the contacts from the group, raises ContactsRemoved with those that were
        /// members (if any), and gives the handler null.
        /// </summary>
        private static void ExecuteRemoveContactsFromGroupOperation(ContactGroup group, HashSet<Contact> contacts, ContactGroupOperationCompletionHandler completionHandler)
        {
            HashSet<Contact> removed = new HashSet<Contact>();
            lock (group.m_Contacts)
            {
                if (contacts != null)
                {
                    foreach (Contact contact in contacts)
                    {
                        if (contact != null && group.m_Contacts.Remove(contact))
                        {
                            removed.Add(contact);
                        }
                    }
                }
            }
            if (removed.Count > 0)
            {
                group.raise_ContactsRemoved(group, new ContactListEventArgs(removed));
            }
            if (completionHandler != null)
            {
                completionHandler(null);
            }
        }
    }
}
