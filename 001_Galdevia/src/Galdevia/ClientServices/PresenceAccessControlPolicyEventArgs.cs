/*
 * Carries a presence access-control list policy to event handlers; the constructor stores it and
 * AclPolicy returns it unchanged.
 */
using System;

namespace Galdevia.ClientServices
{
	public class PresenceAccessControlPolicyEventArgs : EventArgs
	{
		private PresenceAccessControlListPolicy m_AclPolicy;
		public PresenceAccessControlPolicyEventArgs(PresenceAccessControlListPolicy AclPolicy)
		{
			// No null check is made, so a null policy passed here comes back from AclPolicy as
			// null.
			this.m_AclPolicy = AclPolicy;
		}
		public PresenceAccessControlListPolicy AclPolicy { get { return m_AclPolicy; } }
	}
}
