/*
 * Event data pairing a contact with its new presence, both fixed at construction and exposed
 * read-only; unlike the contact-changed arguments, this constructor is public.
 */
using System;

namespace Galdevia.ClientServices
{
	public class ContactPresenceChangedEventArgs : EventArgs
	{
		private Contact m_Contact;
		private Presence m_Presence;
		public ContactPresenceChangedEventArgs(Contact contact, Presence presence)
		{
			m_Contact = contact;
			m_Presence = presence;
		}
		public Contact ContactInfo
		{
			get
			{
				return m_Contact;
			}
		}
		public Presence PresenceInfo
		{
			get
			{
				return m_Presence;
			}
		}
	}
}
