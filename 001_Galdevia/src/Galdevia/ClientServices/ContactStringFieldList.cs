/*
 * Builds a string multi-value field from a managed list with its write capability and source; the
 * list reference is stored as given, not copied.
 */
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
	public class ContactStringFieldList : ContactStringMultiValueField
	{
		internal unsafe ContactStringFieldList(clientsdk.NativeContactStrings* contact)
		{
		}
		internal ContactStringFieldList(List<ContactStringField> strings, Capability writeCapability, ProviderSourceType source)
		{
			m_Values = strings;
			m_WriteCapability = writeCapability;
			m_eSource = source;
		}
	}
}
