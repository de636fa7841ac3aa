/*
 * Wraps a bool with a separate emptiness flag, so an unset field (Value false, IsEmpty true)
 * differs from an explicit false (Value false, IsEmpty false).
 */
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
	public class ContactBoolField : ContactField
	{
		internal bool m_bValue;
		internal bool m_bEmpty;

		internal ContactBoolField()
		{
			m_bValue = false;
			m_bEmpty = true;
		}
		internal ContactBoolField(bool value)
		{
			m_bValue = value;
			m_bEmpty = false;
		}
		public bool Value
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bValue;
			}
		}
		public bool IsEmpty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bEmpty;
			}
		}
	}
}
