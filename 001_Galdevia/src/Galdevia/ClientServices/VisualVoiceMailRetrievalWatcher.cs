/*
 * Visual voicemail form of DataRetrievalWatcher that adds no members.
 */
namespace Galdevia.ClientServices
{
    public class VisualVoiceMailRetrievalWatcher : DataRetrievalWatcher<VisualVoiceMailMessage, VisualVoiceMailFailureEventArgs>
    {
        public VisualVoiceMailRetrievalWatcher()
        {
        }
    }
}
