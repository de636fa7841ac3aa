namespace Galdevia.ClientServices
{
    /// <summary>
    /// This represents the type of event that is raised by <c>ExportService</c> when the status of exporting an instant messaging conversation to an external service has changed.
    /// </summary>
    /// <seealso cref="ExportService" />
    /// <seealso cref="ExportService.ExportChatStatusChanged" />
    public class ExportChatEventArgs : ProtocolEventArgs
    {
        /// <summary>
        /// Both values are stored exactly as passed, so a null conference is allowed and is later
        /// returned unchanged by the Conference property.
        /// </summary>
        internal ExportChatEventArgs(global::Galdevia.ClientServices.Conference Conference, ExportStatus Status)
        {
            m_Conference = Conference;
            m_Status = Status;
        }

        private global::Galdevia.ClientServices.Conference m_Conference = null;

        /// <summary>
        /// This represents the <c>Conference</c> being exported in this event.
        /// </summary>
        /// <seealso cref="ExportStatus" />
        /// <seealso cref="ProtocolEventArgs.Protocol" />
        public global::Galdevia.ClientServices.Conference Conference
        {
            get
            {
                return m_Conference;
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
