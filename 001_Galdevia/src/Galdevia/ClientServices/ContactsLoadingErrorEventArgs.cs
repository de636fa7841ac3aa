/*
 * Error event data for loading contacts, adding to the base error details whether loading is
 * complete and which contact source type was involved.
 */
namespace Galdevia.ClientServices
{
    public class ContactsLoadingErrorEventArgs : ContactErrorEventArgs
    {
        private bool m_loadingComplete;
        
        private ContactSourceType m_contactProviderType;
        
        public bool LoadingComplete
        {
            get
            {
                return this.m_loadingComplete;
            }
        }
        
        public ContactSourceType ContactProviderType
        {
            get
            {
                return this.m_contactProviderType;
            }
        }
    }
}
