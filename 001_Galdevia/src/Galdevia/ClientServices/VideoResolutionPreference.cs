/*
 * Keeps one video resolution given at construction and exposes it read-only; code that uses this
 * class is warned to use the named replacement.
 */
using System;

namespace Galdevia.ClientServices
{
    [Obsolete("This class is deprecated. Use VideoResolutionPreferenceForMultiVideoStreaming instead.")]
    public class VideoResolutionPreference
    {
        /// <summary>
        /// Internal, so other code in the assembly can change it after construction.
        /// </summary>
        internal VideoResolutionForMultiVideoStreaming m_Resolution;
        public VideoResolutionForMultiVideoStreaming VideoResolution
        {
            get { return m_Resolution; }
        }
        public VideoResolutionPreference(VideoResolutionForMultiVideoStreaming resolution)
        {
            m_Resolution = resolution;
        }
    }
}
