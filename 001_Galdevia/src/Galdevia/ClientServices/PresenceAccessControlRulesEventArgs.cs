using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Wraps the allowed and blocked watcher lists from the access-control rules without copying
	/// them.
	/// </summary>
	public class PresenceAccessControlRulesEventArgs : EventArgs
	{
		// List of presence ACL policy watchers (allowed)
		private List<PresenceWatcher> m_AllowedWatchers;
		// List of presence ACL policy watchers (blocked)
		private List<PresenceWatcher> m_BlockedWatchers;
		/// <summary>
		///  Constructor for PresenceAccessControlRulesEventArgs
		/// </summary>
		/// <param name="allowedWatchers">
		/// List of watchers who are allowed to "Watch" us
		/// </param>
		/// <param name="blockedWatchers">
		/// List of watchers who are blocked from "Watching" us
		/// </param>
		public PresenceAccessControlRulesEventArgs(List<PresenceWatcher> allowedWatchers, List<PresenceWatcher> blockedWatchers)
		{
			// The lists are kept by reference, so later changes by the caller show through the
			// read-only views.
			m_AllowedWatchers = allowedWatchers;
			m_BlockedWatchers = blockedWatchers;
		}
		/// <summary>
		/// Returns the allowed watchers as a read-only list
		/// </summary>
		/// <value>
		/// The list of the allowed watchers AS ReadOnlyCollection
		/// </value>
		public ReadOnlyCollection<PresenceWatcher> GetAllowedWatchers
		{
			get
			{
				// AsReadOnly wraps the list without copying it; a null list gives null, never an
				// empty collection, so callers must check.
				List<PresenceWatcher> tempList = m_AllowedWatchers;
				// if list is not null, return it as read-only collection
				return (tempList != null) ? tempList.AsReadOnly() : null;
			}
		}
		/// <summary>
		/// Returns the blocked watchers as a read-only list
		/// </summary>
		/// <value>
		/// The list of the blocked watchers AS ReadOnlyCollection
		/// </value>
		public ReadOnlyCollection<PresenceWatcher> GetBlockedWatchers
		{
			get
			{
				// Same null rule as the allowed list: a null list gives a null result.
				List<PresenceWatcher> tempList = m_BlockedWatchers;
				// if list is not null, return it as read-only collection
				return (tempList != null) ? tempList.AsReadOnly() : null;
			}
		}
	}


}
