using System;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Provides data for the Presence change events of various objects.
	/// </summary>
	/// <remarks>
	/// The same event argument class is used for the <see cref="PresenceWatcher.PresenceChanged"/>
	/// as well as the <see cref="PresenceListSubscription.PresenceReceived"/> events. The
	/// meaning of each <see cref="Presence"/> depends on the type of event which was raised. For
	/// more infomation, please refer to the documentation of the specific event class.
	/// </remarks>
	public class PresenceEventArgs : EventArgs
	{
		/// <summary>
		/// Holds whatever reference the constructor received; nothing here checks it for null, so
		/// subscribers should not assume a value.
		/// </summary>
		private Presence m_Presence;

		/// <summary>
		/// Constructs an instance of the <see cref="PresenceEventArgs"/> class.
		/// </summary>
		/// <param name="presence">The <see cref="Presence"/> for the user.</param>
		public PresenceEventArgs(Presence presence)
		{
			// Stores the reference as given, so the event argument and the caller share one
			// Presence object rather than a copy.
			this.m_Presence = presence;
		}

		/// <summary>
		/// Gets the <see cref="Presence"/> of the remote user with respect to the event's originator.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The <see cref="Presence"/> applies to different users depending on the type of event.
		/// For the <see cref="PresenceWatcher.PresenceChanged"/> event, such as for the
		/// <see cref="PresenceClientSubscription"/> object, the presence refers to the presence of the 
		/// subscribed to user.
		/// </para>
		/// <para>
		/// For the <see cref="PresenceListSubscription.PresenceReceived"/> event, such as for the
		/// <see cref="PresenceListSubscription"/> object the presence refers to the presence of the 
		/// computed watcher/presentity pair.
		/// </para>
		/// </remarks>
		public Galdevia.ClientServices.Presence Presence { get { return m_Presence; } }
	}


}
