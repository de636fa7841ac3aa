using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Carries the messages added to or deleted from a conversation.
    /// </summary>
    public class MessageListEventArgs : EventArgs
    {
        private List<Message> m_Messages;

        /// <summary>
        /// The messages of this event; the list handed to the constructor, not a copy.
        /// </summary>
        public List<Message> Messages { get { return m_Messages; } }

        internal MessageListEventArgs(List<Message> messages)
        {
            m_Messages = messages;
        }
    }

    /// <summary>
    /// Carries the participants added to, removed from or composing in a conversation.
    /// </summary>
    public class MessagingParticipantListEventArgs : EventArgs
    {
        private List<MessagingParticipant> m_Participants;

        /// <summary>
        /// The participants of this event; the list handed to the constructor, not a copy.
        /// </summary>
        public List<MessagingParticipant> Participants { get { return m_Participants; } }

        internal MessagingParticipantListEventArgs(List<MessagingParticipant> participants)
        {
            m_Participants = participants;
        }
    }
}
