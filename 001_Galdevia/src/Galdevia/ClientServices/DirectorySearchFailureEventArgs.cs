/*
 * Carries a DirectorySearchError to event handlers through the read-only Error property.
 */
namespace Galdevia.ClientServices
{
    public class DirectorySearchFailureEventArgs : ProtocolEventArgs
    {
        public DirectorySearchError Error
        {
            get
            {
                return this.m_Error;
            }
        }

        private DirectorySearchError m_Error;
    }
}
