namespace Galdevia.ClientServices
{
    /// <summary>
    /// Audio details of a call, handed to a Call.ReadAudioDetailsCompletionHandler.
    /// </summary>
    public class AudioDetails
    {
    }

    /// <summary>
    /// Video details of one video channel of a call, handed in a list to a
    /// Call.ReadVideoDetailsCompletionHandler.
    /// </summary>
    public class VideoDetails
    {
    }
}
