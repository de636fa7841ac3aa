/*
 * Event data reporting contact loading progress for one contact source type, with a flag saying
 * whether loading has finished. The internal constructor means only this assembly creates
 * instances.
 */
using System;

namespace Galdevia.ClientServices
{
    public class ContactsLoadingEventArgs : global::System.EventArgs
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
        
        /// <summary>
        /// The parameters come in the opposite order to the fields: source type first, then the
        /// completion flag.
        /// </summary>
        internal ContactsLoadingEventArgs(ContactSourceType contactProviderSourceType, bool loadingComplete)
        {
            m_loadingComplete = loadingComplete;
            m_contactProviderType = contactProviderSourceType;
        }
    }
}
