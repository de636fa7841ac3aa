/*
 * Error event data for loading contact groups, adding the contact source type involved to the base
 * contact error details.
 */
namespace Galdevia.ClientServices
{
    public class ContactGroupsLoadingErrorEventArgs : ContactErrorEventArgs
    {
        private ContactSourceType m_contactProviderType;
        
        public ContactSourceType ContactProviderType
        {
            get
            {
                return this.m_contactProviderType;
            }
        }
    }
}
