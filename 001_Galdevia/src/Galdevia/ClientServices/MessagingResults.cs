using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Result of an address validation: the addresses of the request that the messaging service
    /// knows.
    /// </summary>
    public class AddressValidationResponse
    {
        private readonly List<string> m_ValidAddresses;

        internal AddressValidationResponse(List<string> validAddresses)
        {
            m_ValidAddresses = validAddresses;
        }

        /// <summary>
        /// The valid addresses; the list handed to the constructor, not a copy.
        /// </summary>
        public List<string> ValidAddresses
        {
            get { return m_ValidAddresses; }
        }
    }

    /// <summary>
    /// One conversation found by a conversation search.
    /// </summary>
    public class SearchConversation
    {
        private readonly Conversation m_Conversation;

        internal SearchConversation(Conversation conversation)
        {
            m_Conversation = conversation;
        }

        /// <summary>
        /// The conversation that matched the search.
        /// </summary>
        public Conversation Conversation
        {
            get { return m_Conversation; }
        }
    }
}
