/*
 * Event data for adding a contact: the resulting contact, an error code and a flag set by the
 * creator saying whether the contact was merged. All three values are fixed at construction and
 * exposed only through getters.
 */
namespace Galdevia.ClientServices
{
    public class AddContactEventArgs : ProtocolEventArgs
    {
        
        private Contact m_Contact;
        
        private ContactError m_Error;
        
        private bool m_ContactWasMerged;
        
        public Contact NewContact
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
        
        public bool ContactWasMerged
        {
            get
            {
                return this.m_ContactWasMerged;
            }
        }
        
        internal AddContactEventArgs(Contact contact, bool contactWasMerged)
        {
            m_Contact = contact;
            // The constructor always sets Error to UnknownReason, whatever the outcome, and
            // nothing in this class changes it afterwards.
            m_Error = ContactError.UnknownReason;
            m_ContactWasMerged = contactWasMerged;
        }
    }
}
