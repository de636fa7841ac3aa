namespace Galdevia.ClientServices
{
    /// <summary>
    /// Provides information about ContactService limitations.
    /// </summary>
    public class ContactLimits
    {
        
        /// <summary>
        /// Nothing shown here fills these arrays, so each one may be null until set elsewhere.
        /// </summary>
        private ContactPhoneNumberType[] m_SupportedPhoneNumberTypes;
        
        private ContactEmailAddressType[] m_SupportedEmailAddressTypes;
        
        private string[] m_SupportedIMAddressTypes;
        
        private SearchScopeType[] m_SupportedSearchScopeTypes;
        
        /// <summary>
        /// The maximums are unsigned, so they can never be negative; a value of zero cannot be told
        /// apart from a limit that was never set.
        /// </summary>
        private uint m_MaxPhoneNumbersPerContact;
        
        private uint m_MaxEmailAddressesPerContact;
        
        private uint m_MaxIMAddressesPerContact;
        
        /// <summary>
        /// Per-request search cap; MaxResults in a search request is best kept at or below this
        /// value.
        /// </summary>
        private uint m_MaxSearchRecordsPerRequest;
        
        /// <summary>
        /// Provides a list of phone number types supported by the service provider.
        /// </summary>
        public ContactPhoneNumberType[] SupportedPhoneNumberTypes
        {
            get
            {
                return this.m_SupportedPhoneNumberTypes;
            }
        }
        
        /// <summary>
        /// Provides a list of email address types supported by the service provider.
        /// </summary>
        public ContactEmailAddressType[] SupportedEmailAddressTypes
        {
            get
            {
                return this.m_SupportedEmailAddressTypes;
            }
        }
        
        /// <summary>
        /// Provides a list of IM address types supported by the service provider.
        /// </summary>
        public string[] SupportedIMAddressTypes
        {
            get
            {
                return this.m_SupportedIMAddressTypes;
            }
        }
        
        /// <summary>
        /// Provides a list of search scope types supported by the service provider.
        /// </summary>
        public SearchScopeType[] SupportedSearchScopeTypes
        {
            get
            {
                return this.m_SupportedSearchScopeTypes;
            }
        }
        
        public uint MaxPhoneNumbersPerContact
        {
            get
            {
                return this.m_MaxPhoneNumbersPerContact;
            }
        }
        
        public uint MaxEmailAddressesPerContact
        {
            get
            {
                return this.m_MaxEmailAddressesPerContact;
            }
        }
        
        public uint MaxIMAddressesPerContact
        {
            get
            {
                return this.m_MaxIMAddressesPerContact;
            }
        }
        
        public uint MaxSearchRecordsPerRequest
        {
            get
            {
                return this.m_MaxSearchRecordsPerRequest;
            }
        }
    }
}
