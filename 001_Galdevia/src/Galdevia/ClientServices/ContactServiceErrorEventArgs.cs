/*
 * Error event data for the contact service, adding the contact source type involved to the base
 * error details.
 */
namespace Galdevia.ClientServices
{
    public class ContactServiceErrorEventArgs : ContactErrorEventArgs
    {
        private ContactSourceType m_contactSourceType;
        
        public ContactSourceType SourceType
        {
            get
            {
                return this.m_contactSourceType;
            }
        }
    }
}
