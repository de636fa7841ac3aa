namespace Galdevia.ClientServices
{
	/// <summary>
	/// Provides data for the presence failure events of various objects.
	/// </summary>
	public class PresenceFailureEventArgs : ProtocolEventArgs
	{
		/// <summary>
		/// Never assigned in the shown code, so Error reports the field's default unless set
		/// elsewhere in the class.
		/// </summary>
		private PresenceError m_Error;

		/// <summary>
		/// Gets the <see cref="PresenceError"/> of the failure event.
		/// </summary>
		public Galdevia.ClientServices.PresenceError Error { get { return m_Error; } }

		internal PresenceFailureEventArgs()
		{
		}

		/// <summary>
		/// Reads the native error code, numbered as PresenceError. A null failure (a stop without
		/// error) leaves Error at Unknown.
		/// </summary>
		internal unsafe PresenceFailureEventArgs(clientsdk.CPresenceFailure* failure)
		{
			if (failure != null)
			{
				m_Error = (PresenceError)failure->m_Error;
			}
		}

		internal unsafe PresenceFailureEventArgs(System.IntPtr failure)
			: this((clientsdk.CPresenceFailure*)failure.ToPointer())
		{
		}
	}

	/// <summary>
	/// Provides data for the presence publish failure event.
	/// </summary>
	/// <remarks>
	/// This event class extends the <see cref="PresenceFailureEventArgs"/> class to 
	/// provide additional data about the presence which could not be published.
	/// </remarks>
	public class PresencePublishFailureEventArgs : PresenceFailureEventArgs
	{
		/// <summary>
		/// Never assigned in the shown code, so Presence reports the field's default unless set
		/// elsewhere in the class.
		/// </summary>
		private Presence m_Presence;

		/// <summary>
		/// Gets the <see cref="Presence"/> which could not be published.
		/// </summary>
		public Galdevia.ClientServices.Presence Presence { get { return m_Presence; } }
	}
}
