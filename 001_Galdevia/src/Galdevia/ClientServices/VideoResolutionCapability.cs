/*
 * Turns one native video resolution preference into a public maximum resolution value. Each
 * instance stores the mapped value in its constructor, and MaxSupportedVideoResolution returns it.
 */
namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class contains the resolutions that are supported by the client.
    /// </summary>
    public class VideoResolutionCapability
    {
        internal VideoResolutionForMultiVideoStreaming m_Resolution;

        /// <summary>
        /// Highest supported resolution.
        /// </summary>
        public VideoResolutionForMultiVideoStreaming MaxSupportedVideoResolution
        {
            get
            {
                return m_Resolution;
            }
        }        
        /// <summary>
        /// Receives a pointer to a single element of the native resolution vector and reads that
        /// element only.
        /// </summary>
        internal unsafe VideoResolutionCapability(clientsdk.media.CVideoResolutionPreference* info)
        {            
            switch(*info)
            {
                case clientsdk.media.CVideoResolutionPreference.VIDEO_RESOLUTION_180P:
                    m_Resolution = VideoResolutionForMultiVideoStreaming.Resolution180p;
                    break;
                case clientsdk.media.CVideoResolutionPreference.VIDEO_RESOLUTION_360P:
                    m_Resolution = VideoResolutionForMultiVideoStreaming.Resolution360p;
                    break;
                // Both 720p entries, at 1.5 Mbps and at 2 Mbps, collapse to the same
                // Resolution720p, so the public value does not carry the bitrate.
                case clientsdk.media.CVideoResolutionPreference.VIDEO_RESOLUTION_720P_1_5Mbps:
                case clientsdk.media.CVideoResolutionPreference.VIDEO_RESOLUTION_720P_2Mbps:
                    m_Resolution = VideoResolutionForMultiVideoStreaming.Resolution720p;
                    // A preference not listed above matches no case, and m_Resolution keeps the
                    // enum's zero default.
                    break;
            }
        }
    }
}
