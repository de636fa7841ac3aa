/*
 * Specializes DataRetrievalWatcher for ConferenceRoomSystemInformation and CallFailureEventArgs
 * without adding members.
 */
namespace Galdevia.ClientServices
{
    public class ConferenceMobileLinkDiscoveryWatcher
        : DataRetrievalWatcher<ConferenceRoomSystemInformation, CallFailureEventArgs>
    {
    }
}
