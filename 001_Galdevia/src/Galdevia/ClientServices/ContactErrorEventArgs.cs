/*
 * Carries a contact error to event handlers; the internal constructor starts Error at
 * ContactError.UnknownReason.
 */
namespace Galdevia.ClientServices
{
    public class ContactErrorEventArgs : ProtocolEventArgs
    {
        public ContactError Error
        {
            get
            {
                return this.m_Error;
            }
        }

        internal ContactErrorEventArgs()
        {
            this.m_Error = ContactError.UnknownReason;
        }

        private ContactError m_Error;
    }
}
