/*
 * Defines the event payload and exception types for contact group operations, plus the managed
 * side of a contact group. Rename, add and remove requests are forwarded to shared Execute
 * helpers, each with a completion callback. ContactsAdded and ContactsRemoved subscriptions live
 * in two delegate fields, which the protected raise methods read. Adding or removing a
 * subscription locks on the group instance. Raising copies the delegate first, so a handler list
 * changed mid-raise is never invoked as null. Init works only on native memory: it releases the
 * control block that the passed shared block refers to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Payload for add and remove notifications. The set passed in is kept as the same reference,
    /// so later changes to it show through Contacts.
    /// </summary>
    public class ContactListEventArgs : EventArgs
    {
        private HashSet<Contact> m_ContactSet = null;

        public HashSet<Contact> Contacts
        {
            get
            {
                return this.m_ContactSet;
            }
        }

        internal ContactListEventArgs(System.Collections.Generic.HashSet<Contact> set)
        {
            this.m_ContactSet = set;
        }
    }

    public class ContactException : Exception
    {
        private ContactError m_Error;

        /// <summary>
        /// Reads the first four bytes at failure as an int and casts that number to ContactError.
        /// The native and managed error enums must therefore use the same numbering.
        /// </summary>
        internal unsafe ContactException(clientsdk.ContactError* failure)
        {
            this.m_Error = (ContactError)(*(int*)((void*)failure));
        }

        /// <summary>
        /// Leaves Error at the enum's zero value.
        /// </summary>
        public ContactException()
        {
        }

        public ContactError Error
        {
            get
            {
                return this.m_Error;
            }
        }
    }

    public partial class ContactGroup
    {
        [SpecialName]
        protected void raise_ContactsAdded(object value0, ContactListEventArgs value1)
        {
            // Copying the field to a local before the null test means a remove that runs between
            // the test and the call cannot leave a null delegate to invoke.
            EventHandler<ContactListEventArgs> o = this.contactsAddedHandler;
            if (o != null)
            {
                o(value0, value1);
            }
        }

        [SpecialName]
        protected void raise_ContactsRemoved(object value0, ContactListEventArgs value1)
        {
            EventHandler<ContactListEventArgs> o = this.contactsRemovedHandler;
            if (o != null)
            {
                o(value0, value1);
            }
        }

        public void RenameGroup(string newName, ContactGroupOperationCompletionHandler completionHandler)
        {
            ExecuteRenameContactGroupOperation(this, completionHandler, newName);
        }

        public void AddContacts(HashSet<Galdevia.ClientServices.Contact> contacts, ContactGroupOperationCompletionHandler completionHandler)
        {
            ExecuteAddContactsToGroupOperation(this, contacts, completionHandler);
        }
        public void RemoveContacts(HashSet<Galdevia.ClientServices.Contact> contacts, ContactGroupOperationCompletionHandler completionHandler)
        {
            ExecuteRemoveContactsFromGroupOperation(this, contacts, completionHandler);
        }

        internal unsafe void Init(NativeStd.SharedBlock* pContactGroup)
        {
            // Reads the 32-bit word at byte offset 4 of the shared block. A zero word is skipped,
            // so ReleaseSharedControlBlock only ever receives a non-zero value.
            uint value = *((uint*)((byte*)pContactGroup + 4));
            if (value != 0)
            {
                Module1.ReleaseSharedControlBlock(value);
            }
            GC.KeepAlive(this);
        }

        public event EventHandler<ContactListEventArgs> ContactsAdded
        {
            // Synchronized makes add and remove lock on this instance, so two concurrent
            // subscriptions cannot lose each other's handler in the read, combine and write
            // sequence.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.contactsAddedHandler = (EventHandler<ContactListEventArgs>)Delegate.Combine(this.contactsAddedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.contactsAddedHandler = (EventHandler<ContactListEventArgs>)Delegate.Remove(this.contactsAddedHandler, value);
                GC.KeepAlive(this);
            }
        }

        public event EventHandler<ContactListEventArgs> ContactsRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.contactsRemovedHandler = (EventHandler<ContactListEventArgs>)Delegate.Combine(this.contactsRemovedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.contactsRemovedHandler = (EventHandler<ContactListEventArgs>)Delegate.Remove(this.contactsRemovedHandler, value);
                GC.KeepAlive(this);
            }
        }

        private EventHandler<ContactListEventArgs> contactsAddedHandler;
        private EventHandler<ContactListEventArgs> contactsRemovedHandler;
        private readonly NativeObjectHolder m_pNativeContactGroup;

        /// <summary>
        /// Callback type taken by RenameGroup, AddContacts and RemoveContacts; it receives a
        /// ContactException.
        /// </summary>
        public delegate void ContactGroupOperationCompletionHandler(ContactException args);
    }
}
