/*
 * Holds string fields behind the multi-value interface. IsEmpty and Size both read the list's
 * Count, and Values returns the live list, so edits by callers change this field.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
	public class ContactStringMultiValueField : ContactField, BaseContactMultiValueField<ContactStringField>
	{
		/// <summary>
		/// The empty list set here lets IsEmpty and Size answer before a subclass assigns m_Values.
		/// </summary>
		public ContactStringMultiValueField()
		{
			m_Values = new List<ContactStringField>(0);
		}

		protected List<ContactStringField> m_Values;
		public virtual List<ContactStringField> Values
		{
			get
			{
				return m_Values;
			}
		}
		public virtual bool IsEmpty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool flag = m_Values.Count == 0;
				
				return flag;
			}
		}

		public virtual int Size
		{
			get
			{
				int count = m_Values.Count;
				
				return count;
			}
		}
	}
}
