/*
 * Builds an email multi-value field from a managed list with its write capability and source; the
 * list reference is stored as given, not copied.
 */
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
	public class ContactEmailFieldList : ContactEmailMultiValueField
	{
		internal unsafe ContactEmailFieldList(clientsdk.NativeContactEmails* contact)
		{
		}
		internal ContactEmailFieldList(List<ContactEmailAddressField> emails, Capability writeCapability, ProviderSourceType source)
		{
			m_Values = emails;
			m_WriteCapability = writeCapability;
			m_eSource = source;
		}
	}
}
