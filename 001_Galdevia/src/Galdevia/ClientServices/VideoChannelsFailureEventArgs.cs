using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
    public class VideoChannelsFailureEventArgs : CallFailureEventArgs
    {
        /// <summary>
        /// Nothing shown assigns this field; while it is null the getter throws
        /// NullReferenceException.
        /// </summary>
        private List<VideoChannel> m_VideoChannels;

        /// <summary>
        /// The list of VideoChannel objects that the add/remove request referred to
        /// </summary>
        public ReadOnlyCollection<VideoChannel> VideoChannels
        {
            get
            {
                ReadOnlyCollection<VideoChannel> rdColl = m_VideoChannels.AsReadOnly();
                GC.KeepAlive(this);
                return rdColl;
            }
        }
    }
}
