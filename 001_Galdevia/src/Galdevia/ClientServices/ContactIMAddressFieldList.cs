/*
 * Builds an IM-address multi-value field from a managed list with its write capability and source;
 * the list reference is stored as given, not copied.
 */
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
	public class ContactIMAddressFieldList : ContactIMAddressMultiValueField
	{
		internal unsafe ContactIMAddressFieldList(clientsdk.NativeContactIMAddresses* contact)
		{
		}
		internal ContactIMAddressFieldList(List<ContactIMAddressField> imAddresses, Capability writeCapability, ProviderSourceType source)
		{
			m_Values = imAddresses;
			m_WriteCapability = writeCapability;
			m_eSource = source;
		}
	}
}
