namespace Galdevia.ClientServices
{
	/// <summary>
	/// Describes the details regarding a chat error.
	/// </summary>
	public class ChatFailureEventArgs : ProtocolEventArgs
	{
		/// <summary>
		/// Returns the error associated with this failure.
		/// </summary>
		public ChatError Error { get { return m_Error; } }

		private ChatError m_Error;

		/// <summary>
		/// The base protocol details are passed as zero and null; only the chat error is taken from
		/// the native failure.
		/// </summary>
		internal unsafe ChatFailureEventArgs(clientsdk.ChatFailure* failure)
            : base(0, null, 0, null)
		{
			// Assumes ChatError values match the native error codes numerically.
			m_Error = (ChatError)failure->m_Error;
        }
	}
}
