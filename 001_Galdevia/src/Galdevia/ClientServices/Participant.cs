using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
	public partial class Participant
	{
		private readonly ParticipantHandle m_pParticipant;

		/// <summary>
		/// Walks the native range from m_pFirst up to, but not including, m_pLast, making one
		/// Participant per element. Equal pointers give an empty list.
		/// </summary>
		internal static unsafe List<Participant> ConvertNativeListToManaged(NativeStd.NativeParticipantList* participants)
		{
			List<Participant> results = new List<Participant>();
			clientsdk.CParticipantData* it = (*participants).m_pFirst;
			clientsdk.CParticipantData* end = (*participants).m_pLast;
			while (it != end)
			{
				results.Add(new Participant(it));
				++it;
			}
			return results;
		}

		public event EventHandler MatchedContactsChanged;

        /// <summary>
        /// The delegate to be invoked when the <see cref="SendMessage"/> function
        /// completes.
        /// </summary>
        /// <param name="failureEventArgs"><see cref="ChatFailureEventArgs"/>
        /// describing if and how the message failed to send</param>
        public delegate void SendMessageCompletionHandler(ChatFailureEventArgs failureEventArgs);

	}
}
