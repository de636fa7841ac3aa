using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// An object for passing the date to an event handler.
    /// </summary>
    public class MessageTimeEventArgs : EventArgs
    {
        private Message m_Message;
        private DateTime m_DateTime;

        /// <summary>
        /// The message object that contains the info in this event.
        /// </summary>
        public Message MessagingMessage { get { return m_Message; } }

        /// <summary>
        /// The date of the event once converted from CDateTime.
        /// </summary>
        public DateTime EventDateTime { get { return m_DateTime; } }

        /// <summary>
        /// The message and date are stored as given, with no null check, so handlers may receive a
        /// null message.
        /// </summary>
        public MessageTimeEventArgs(Message message, DateTime date)
        {
            m_Message = message;
            m_DateTime = date;
        }

    }
}
