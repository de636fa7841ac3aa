/*
 * Holds one IM address with a type string and a subtype string. The two-argument constructor sets
 * only address and type, so SubType stays null unless m_sSubType is assigned directly.
 */
using System;

namespace Galdevia.ClientServices
{
	public class ContactIMAddressField : ContactField
	{
		internal string m_sValue;
		internal string m_sType;
		internal string m_sSubType;

		public ContactIMAddressField()
		{
		}
		internal ContactIMAddressField(string address, string type)
		{
			m_sValue = address;
			m_sType = type;
		}
		public string IMAddress
		{
			get
			{
				return m_sValue;
			}
		}
		public string Type
		{
			get
			{
				return m_sType;
			}
		}
		public string SubType
		{
			get
			{
				return m_sSubType;
			}
		}
	}
}
