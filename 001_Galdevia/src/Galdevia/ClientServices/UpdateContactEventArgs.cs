/*
 * Event data for a contact update, carrying the updated contact and an error code, both fixed at
 * construction.
 */
namespace Galdevia.ClientServices
{
    public class UpdateContactEventArgs : ProtocolEventArgs
    {
        
        private Contact m_Contact;
        
        private ContactError m_Error;
        
        public Contact UpdatedContact
        {
            get
            {
                return this.m_Contact;
            }
        }
        
        public ContactError Error
        {
            get
            {
                return this.m_Error;
            }
        }
        
        internal UpdateContactEventArgs(Contact contact)
        {
            m_Contact = contact;
            // Error always starts as UnknownReason and nothing in this class changes it.
            m_Error = ContactError.UnknownReason;
        }
    }
}
