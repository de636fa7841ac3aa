/*
 * Read-only details of one call log participant: remote address and number, display name, how the
 * address was sourced, enter and leave times, and moderator and restricted flags. Every field is
 * private and exposed only through a getter, so consumers cannot change a participant. A static
 * helper converts this library's address source enumeration into the native SDK's source type,
 * writing the result through a pointer.
 */
using System;
using clientsdk;

namespace Galdevia.ClientServices
{
	public class CallLogParticipant
	{
		private readonly RemoteParticipantPointer m_pRemoteParticipant;

		private string m_RemoteAddress;

		private string m_RemoteNumber;

		private string m_DisplayName;

		private CallLogAddressSourceType m_eEndpointAddressSourceType;

		private DateTime m_EnterTime;

		private DateTime m_LeaveTime;

		private bool m_bIsModerator;

		private bool m_bIsRestrictedParticipant;

		private Contact m_Contact;

		/// <summary>
		/// Maps User to USER, Network to NETWORKPROVIDED and Conference to CONFERENCE. The caller
		/// supplies the pointer and owns its memory, and the same pointer is returned for chaining,
		/// so this needs an unsafe context.
		/// </summary>
		internal static unsafe clientsdk.EndpointAddressSourceType* ToEndpointAddressSourceType(clientsdk.EndpointAddressSourceType* a, CallLogAddressSourceType eProviderType)
		{
			// ANONYMOUS is set before the switch, so any value outside the three handled cases
			// still maps to a defined SDK value instead of being left unset.
			var eSdkType = clientsdk.EndpointAddressSourceType.etEndpointAddressSourceType.ANONYMOUS;
			switch (eProviderType)
			{
				case CallLogAddressSourceType.User:
					eSdkType = clientsdk.EndpointAddressSourceType.etEndpointAddressSourceType.USER;
					break;
				case CallLogAddressSourceType.Network:
					eSdkType = clientsdk.EndpointAddressSourceType.etEndpointAddressSourceType.NETWORKPROVIDED;
					break;
				case CallLogAddressSourceType.Conference:
					eSdkType = clientsdk.EndpointAddressSourceType.etEndpointAddressSourceType.CONFERENCE;
					break;
			}
			clientsdk.EndpointAddressSourceType.SetSdkType(a, eSdkType);
			return a;
		}

		public string RemoteAddress
		{
			get { return m_RemoteAddress; }
		}

		public string RemoteNumber
		{
			get { return m_RemoteNumber; }
		}

		public string DisplayName
		{
			get { return m_DisplayName; }
		}

		public CallLogAddressSourceType SourceType
		{
			get { return m_eEndpointAddressSourceType; }
		}

		public DateTime EnterTime
		{
			get { return m_EnterTime; }
		}

		public DateTime LeaveTime
		{
			get { return m_LeaveTime; }
		}

		public bool IsModerator
		{
			get { return m_bIsModerator; }
		}

		public bool IsRestrictedParticipant
		{
			get { return m_bIsRestrictedParticipant; }
		}

		/// <summary>
		/// Reading this property raises an obsolete warning that points callers to ResolveContacts.
		/// </summary>
		[Obsolete("It is recommended to use the ResolveContacts method instead.")]
		public Contact MatchedContact
		{
			get { return m_Contact; }
		}
	}
}
