using System;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Manages a subscription to a SIP URI presence list.
	/// </summary>
	public class PresenceListSubscription
	{
		/// <summary>
		/// Readonly native wrapper built in the constructor; every Start and Stop call goes through
		/// it.
		/// </summary>
		private readonly scpmediadll.CPresenceListSubscription m_pSubscription;

		/// <summary>
		/// Instructs the library to start this subscription.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If the subscription starts successfully, the <see cref="Started"/>
		/// event on this object will be fired to indicate success. Otherwise, the <see cref="StartFailed"/> event will be fired
		/// to indicate failure.
		/// </para>
		/// </remarks>
		public void Start()
		{
			// Returns right away; the outcome arrives later as Started or StartFailed.
			m_pSubscription.start();
		}

		/// <summary>
		/// Instructs the library to stop this subscription.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Once this request has been stopped, its <see cref="Stopped"/> event will be fired.
		/// </para>
		/// </remarks>
		public void Stop()
		{
			// The Stopped notification arrives later through the native callback, not from this
			// call.
			m_pSubscription.stop();
		}

		#region Protocol Events

		/// <summary>
		/// Occurs when a request to start the presence list subscription was made.
		/// </summary>
		/// <remarks>
		/// <para>If the presence list subscription fails to start, the <see cref="StartFailed"/> event will be
		/// raised instead.</para>
		/// </remarks>
		public event EventHandler Started;

		/// <summary>
		/// Occurs when a request to start the presence list subscription failed.
		/// </summary>
		public event EventHandler<PresenceFailureEventArgs> StartFailed;

		/// <summary>
		/// Occurs when a presence notification was received.
		/// </summary>
		/// <remarks>
		/// <para>
		/// When this event is raised, the <see cref="PresenceEventArgs.Presence"/>
		/// of the event object is referring to the watcher/presentity pair doing the
		/// subscription and not changed information about some presentity.</para>
		/// </remarks>
		public event EventHandler<PresenceEventArgs> PresenceReceived;

		/// <summary>
		/// Occurs on the stopping of a presence subscription request.
		/// </summary>
		/// <remarks>
		/// <para>A presence subscription request is stopped when the <see cref="Stop"/> method is called.</para>
		/// </remarks>
		public event EventHandler<PresenceFailureEventArgs> Stopped;

		#endregion

		#region Implementation

		/// <summary>
		/// Only library code can construct this; the IntPtr belongs to the native SIP layer, and
		/// the wrapper is given this instance so callbacks can reach the handlers below.
		/// </summary>
		internal PresenceListSubscription(IntPtr pSubscription)
		{
			m_pSubscription = new scpmediadll.CPresenceListSubscription(pSubscription, this);
		}

		/// <summary>
		/// Copying the delegate into a local first means a subscriber removing itself on another
		/// thread between the null check and the call cannot cause a NullReferenceException.
		/// </summary>
		internal void OnPresenceListSubscriptionStarted()
		{
			// Fires the event on the object.
			EventHandler StartedEventHandler = this.Started;
			EventArgs e = EventArgs.Empty;
			if (StartedEventHandler != null)
				StartedEventHandler(this, e);
		}

		/// <summary>
		/// The failure pointer is wrapped even when nobody subscribes, so the construction cost is
		/// paid either way.
		/// </summary>
		internal void OnPresenceListSubscriptionStartFailed(IntPtr failure)
		{
			EventHandler<PresenceFailureEventArgs> StartFailedEventHandler = this.StartFailed;
			PresenceFailureEventArgs e = new PresenceFailureEventArgs(failure);
			if (StartFailedEventHandler != null)
				StartFailedEventHandler(this, e);
		}

		/// <summary>
		/// Builds a fresh Presence from the native pointer on each notification, so each handler
		/// call gets its own object.
		/// </summary>
		internal void OnPresenceListSubscriptionPresenceReceived(IntPtr presence)
		{
			EventHandler<PresenceEventArgs> PresenceReceivedEventHandler = this.PresenceReceived;
			PresenceEventArgs e = new PresenceEventArgs(new Presence(presence));
			if (PresenceReceivedEventHandler != null)
				PresenceReceivedEventHandler(this, e);
		}

		/// <summary>
		/// Stop reuses the failure argument type, so the native layer passes a failure pointer on a
		/// normal stop too.
		/// </summary>
		internal void OnPresenceListSubscriptionStopped(IntPtr failure)
		{
			EventHandler<PresenceFailureEventArgs> StoppedEventHandler = this.Stopped;
			PresenceFailureEventArgs e = new PresenceFailureEventArgs(failure);
			if (StoppedEventHandler != null)
				StoppedEventHandler(this, e);
		}

		#endregion
	}
}
