/*
 * Holds one email address with its type and label, all read-only to callers; the type defaults to
 * Other when the parameterless constructor is used.
 */
using System;

namespace Galdevia.ClientServices
{
	public class ContactEmailAddressField : ContactField
	{
		internal string m_sAddress;
		/// <summary>
		/// Neither constructor assigns the label, so Label stays null unless internal code sets
		/// this field directly.
		/// </summary>
		internal string m_sLabel;

		internal ContactEmailAddressType m_eEmailAddressType = ContactEmailAddressType.Other;

		internal ContactEmailAddressField()
		{
		}
		internal ContactEmailAddressField(string address, ContactEmailAddressType type)
		{
			m_sAddress = address;
			m_eEmailAddressType = type;
		}
		public string Address
		{
			get
			{
				return m_sAddress;
			}
		}
		public string Label
		{
			get
			{
				return m_sLabel;
			}
		}
		public ContactEmailAddressType Type
		{
			get
			{
				return m_eEmailAddressType;
			}
		}
	}
}
