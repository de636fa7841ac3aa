/*
 * Event data carrying the user's own contact plus an error code, both set once at construction.
 */
namespace Galdevia.ClientServices
{
    public class SelfContactEventArgs : ProtocolEventArgs
    {
        
        private Contact m_Contact;
        
        private ContactError m_Error;
        
        internal SelfContactEventArgs(Contact contact)
        {
            m_Contact = contact;
            // Error is always UnknownReason from this constructor and is never reassigned in this
            // class.
            m_Error = ContactError.UnknownReason;
        }
        
        public Contact SelfContact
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
    }
}
