using System;

namespace Galdevia.ClientServices
{
    /// <summary>
	/// The event argument class for VideoChannel related events, reporting the video channel
	/// </summary>
    public class VideoChannelEventArgs : EventArgs
    {
        private VideoChannel m_VideoChannel;

        /// <summary>
        /// The reference is kept, not copied, so changes made to the channel later show through
        /// this property.
        /// </summary>
        public VideoChannelEventArgs(VideoChannel videoChannel)
        {
            m_VideoChannel = videoChannel;
        }

        /// <summary>
        /// The video channel the event refers to.
        /// </summary>
        public VideoChannel VideoChannel
        {
            get
            {
                return m_VideoChannel;
            }
        }
    }
}
