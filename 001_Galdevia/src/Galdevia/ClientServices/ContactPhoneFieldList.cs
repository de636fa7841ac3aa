/*
 * Builds a phone multi-value field from a managed list with its write capability and source; the
 * list reference is stored as given, not copied.
 */
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
	public class ContactPhoneFieldList : ContactPhoneMultiValueField
	{
		internal unsafe ContactPhoneFieldList(clientsdk.NativeContactPhones* contact)
		{
		}
		internal ContactPhoneFieldList(List<ContactPhoneField> phones, Capability writeCapability, ProviderSourceType source)
		{
			m_Values = phones;
			m_WriteCapability = writeCapability;
			m_eSource = source;
		}
	}
}
