namespace Galdevia.ClientServices
{
    /// <summary>
    /// DataRetrievalWatcher for Conversation.
    /// </summary>
    public class ConversationRetrievalWatcher : DataRetrievalWatcher<Conversation, MessagingFailureEventArgs>
    {
    }
    /// <summary>
    /// DataRetrieval Watcher for SearchConversation.
    /// </summary>
    public class SearchConversationsWatcher : DataRetrievalWatcher<SearchConversation, MessagingFailureEventArgs>
    {
    }
    /// <summary>
    /// DataRetrieval Watcher for LeaveConversationResponse.
    /// </summary>
    public class LeaveConversationsWatcher : DataRetrievalWatcher<LeaveConversationResponse, MessagingFailureEventArgs>
    {
    }
    /// <summary>
    /// DataRetrieval Watcher for AddressValidationResponse.
    /// </summary>
    public class AddressValidationWatcher : DataRetrievalWatcher<AddressValidationResponse, MessagingFailureEventArgs>
    {
    }
}
