using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
    /// <summary>
	/// The event argument class for video channel list related events, reporting a video channel list.
	/// </summary>
    public class VideoChannelsEventArgs : EventArgs
    {
        private List<VideoChannel> m_VideoChannels;

        /// <summary>
        /// The caller's list is kept by reference; later changes to it show through VideoChannels.
        /// </summary>
        public VideoChannelsEventArgs(List<VideoChannel> videoChannels)
        {
            m_VideoChannels = videoChannels;
        }

        /// <summary>
        /// The list of VideoChannel objects the event refers to
        /// </summary>
        public ReadOnlyCollection<VideoChannel> VideoChannels
        {
            get
            {
                // AsReadOnly wraps the live list without copying, and throws if the list is null.
                ReadOnlyCollection<VideoChannel> rdColl = m_VideoChannels.AsReadOnly();
                GC.KeepAlive(this);
                return rdColl;
            }
        }
    }
}
