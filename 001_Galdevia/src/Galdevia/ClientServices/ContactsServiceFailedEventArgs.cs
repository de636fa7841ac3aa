/*
 * Event data for a contact service failure, carrying the reason converted from the native SDK's
 * failure code.
 */
using System;

namespace Galdevia.ClientServices
{
    public class ContactsServiceFailedEventArgs : global::System.EventArgs
    {
        
        private ContactServiceFailureReason m_contactServiceFailureReason;
        
        public ContactServiceFailureReason Reason
        {
            get
            {
                return this.m_contactServiceFailureReason;
            }
        }
        
        internal ContactsServiceFailedEventArgs(clientsdk.etContactServiceFailReason eProviderSourceType)
        {
            // A direct numeric cast, so it depends on the two enumerations sharing underlying
            // values; an unmatched SDK value becomes an unnamed enum value rather than raising an
            // exception.
            m_contactServiceFailureReason = (ContactServiceFailureReason) eProviderSourceType;
        }
    }
}
