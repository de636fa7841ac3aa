using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event argument class for an RemoteAddressChanged event, indicating remote address has changed
    /// </summary>
    public class RemoteAddressChangedEventArgs : EventArgs
    {
        private string m_RemoteAddress;

        private string m_RemoteDisplayName;

        /// <summary>
        /// Both strings are stored without checks, so either may be null or empty and handlers must
        /// allow for that.
        /// </summary>
        public RemoteAddressChangedEventArgs(string remoteAddress, string remoteDisplayName)
        {
            m_RemoteAddress = remoteAddress;
            m_RemoteDisplayName = remoteDisplayName;
        }

        /// <summary>
        /// The remote address
        /// </summary>
        public string RemoteAddress
        {
            get
            {
                return m_RemoteAddress;
            }
        }
        /// <summary>
        /// The remote display name
        /// </summary>
        public string RemoteDisplayName
        {
            get
            {
                return m_RemoteDisplayName;
            }
        }
    }
}
