namespace Galdevia.ClientServices
{
    /// <summary>
    /// A class used to specify the preferred video resolution.
    /// </summary>
    public class VideoResolutionPreferenceForMainVideoStreaming
    {
        /// <summary>
        /// Internal so the wrapper can read the value directly when passing it to the native layer.
        /// </summary>
        internal VideoResolutionForMainVideoStreaming m_Resolution;

        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        /// <param name="resolution">The desired video resolution.</param>
        public VideoResolutionPreferenceForMainVideoStreaming(VideoResolutionForMainVideoStreaming resolution)
        {
            // The value is stored without a range check, so a cast integer outside the enumeration
            // is kept as is.
            m_Resolution = resolution;
        }
        
        /// <summary>
        /// The video resolution that's being specified in accordance with the enumeration. 
        /// </summary>
        public VideoResolutionForMainVideoStreaming VideoResolution
        {
            get {
                return m_Resolution;
            }
        }        
    }
}
