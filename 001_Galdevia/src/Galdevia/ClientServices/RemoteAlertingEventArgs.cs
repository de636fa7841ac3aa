using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event arguments for a RemoteAlerting event. Indicates far end is alerting
    /// </summary>
    public class RemoteAlertingEventArgs : EventArgs
    {
        private bool m_bHasEarlyMedia;

        /// <summary>
        /// Stored once at construction; the value cannot change while handlers run.
        /// </summary>
        public RemoteAlertingEventArgs(bool bHasEarlyMedia)
        {
            this.m_bHasEarlyMedia = bHasEarlyMedia;
        }

        /// <summary>
        /// True if offer has early media
        /// </summary>
        public bool HasEarlyMedia 
        {
            get 
            {
                return m_bHasEarlyMedia;
            } 
        }
    }
}
