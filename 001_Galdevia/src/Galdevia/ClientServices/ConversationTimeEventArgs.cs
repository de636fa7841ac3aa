using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Carries a conversation and one of its times (last access, last update, latest entry).
    /// </summary>
    public class ConversationTimeEventArgs : EventArgs
    {
        private Conversation m_Conversation;
        private DateTime m_DateTime;

        /// <summary>
        /// The conversation whose time changed.
        /// </summary>
        public Conversation Conversation { get { return m_Conversation; } }

        /// <summary>
        /// The new time, converted from the native CDateTime.
        /// </summary>
        public DateTime EventDateTime { get { return m_DateTime; } }

        internal ConversationTimeEventArgs(Conversation conversation, DateTime date)
        {
            m_Conversation = conversation;
            m_DateTime = date;
        }
    }
}
