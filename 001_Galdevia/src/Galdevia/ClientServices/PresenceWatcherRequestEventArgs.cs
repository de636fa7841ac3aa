namespace Galdevia.ClientServices
{
	using System;

	/// <summary>
	/// Provides data to the <see cref="PresenceEventSubscription.WatcherRequest"/> event.
	/// </summary>
	public class PresenceWatcherRequestEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor and only read after that; null is stored without a check.
		/// </summary>
		private PresenceWatcher m_Watcher;

		/// <summary>
		/// Constructs an instance of a <see cref="PresenceWatcherRequestEventArgs"/> object.
		/// </summary>
		/// <param name="watcher">The remote watcher object.</param>
		public PresenceWatcherRequestEventArgs(PresenceWatcher watcher)
		{
			// The handler gets this same watcher object, not a copy.
			m_Watcher = watcher;
		}

		/// <summary>
		/// Gets the <see cref="PresenceWatcher"/> request object.
		/// </summary>
		public Galdevia.ClientServices.PresenceWatcher Watcher { get { return m_Watcher; } }
	}
}
