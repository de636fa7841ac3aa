/*
 * Event data that adds a read-only Error value to ProtocolEventArgs for data transfer service
 * errors.
 */
namespace Galdevia.ClientServices
{
    public class DataTransferServiceErrorEventArgs : ProtocolEventArgs
    {
        // Fields
        private DataTransferServiceError m_Error;
        
        // Properties
        public DataTransferServiceError Error
        {
            get
            {
                return m_Error;
            }
        }
    }
}
