/*
 * Event data carrying the changed contact, fixed at construction and exposed read-only through
 * ContactInfo.
 */
using System;

namespace Galdevia.ClientServices
{
	public class ContactChangedEventArgs : EventArgs
	{
		private Contact m_Contact;
		public Contact ContactInfo
		{
			get
			{
				return m_Contact;
			}
		}
		internal ContactChangedEventArgs(Contact contact)
		{
			m_Contact = contact;
		}
	}
}
