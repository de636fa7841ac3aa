/*
 * Holds one phone number with two labels, a category, a number type, and speed-dial and default
 * flags, all read-only to callers. The parameterless constructor sets type Other and both flags
 * false. The two-argument constructor chains to it first, so the flags stay false and only the
 * number and type change.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
	public class ContactPhoneField : ContactField
	{
		internal string m_sPhoneNumber;
		internal string m_sLabel1;
		internal string m_sLabel2;
		internal string m_sCategory;
		internal ContactPhoneNumberType m_eType;

		internal bool m_bSpeedDialEnabled;
		internal bool m_bDefault;

		internal ContactPhoneField()
		{
			m_eType = ContactPhoneNumberType.Other;
			m_bSpeedDialEnabled = false;
			m_bDefault = false;
		}
		/// <summary>
		/// Running this() before the assignments lets the given type overwrite Other, while labels
		/// and category remain null.
		/// </summary>
		internal ContactPhoneField(string phoneNumber, ContactPhoneNumberType type) : this()
		{
			m_sPhoneNumber = phoneNumber;
			m_eType = type;
		}
		public string PhoneNumber
		{
			get
			{
				return m_sPhoneNumber;
			}
		}
		public string Label1
		{
			get
			{
				return m_sLabel1;
			}
		}
		public string Label2
		{
			get
			{
				return m_sLabel2;
			}
		}
		public string Category
		{
			get
			{
				return m_sCategory;
			}
		}
		public ContactPhoneNumberType Type
		{
			get
			{
				return m_eType;
			}
		}
		public bool IsSpeedDialEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bSpeedDialEnabled;
			}
		}
		public bool IsDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bDefault;
			}
		}
	}
}
