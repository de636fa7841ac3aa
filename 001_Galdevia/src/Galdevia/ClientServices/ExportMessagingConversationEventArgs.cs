namespace Galdevia.ClientServices
{
    /// <summary>
    /// This represents the type of event that is raised by <c>ExportService</c> when the status of exporting a persistent instant messaging conversation to an external service has changed.
    /// </summary>
    /// <seealso cref="ExportService" />
    /// <seealso cref="ExportService.ExportMessagingConversationStatusChanged" />
    public class ExportMessagingConversationEventArgs : ProtocolEventArgs
    {
        /// <summary>
        /// Both values are stored exactly as passed, with no null check on the conversation.
        /// </summary>
        internal ExportMessagingConversationEventArgs(global::Galdevia.ClientServices.Conversation Conversation, ExportStatus Status)
        {
            m_Conversation = Conversation;
            m_Status = Status;
        }

        private global::Galdevia.ClientServices.Conversation m_Conversation = null;

        /// <summary>
        /// This represents the <c>Conversation</c> being exported in this event.
        /// </summary>
        /// <seealso cref="ExportStatus" />
        /// <seealso cref="ProtocolEventArgs.Protocol" />
        public global::Galdevia.ClientServices.Conversation Conversation
        {
            get
            {
                return m_Conversation;
            }
        }

        /// <summary>
        /// Unknown is only the field initializer; the constructor always overwrites it with the
        /// status it was given.
        /// </summary>
        private ExportStatus m_Status = ExportStatus.Unknown;

        /// <summary>
        /// This represents the status of the export status change described in this event.
        /// </summary>
        public ExportStatus Status
        {
            get
            {
                return m_Status;
            }
        }
    }
}
