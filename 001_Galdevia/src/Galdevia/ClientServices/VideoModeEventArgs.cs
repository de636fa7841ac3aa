/*
 * Reports the video mode of a call after it changes. The internal constructor maps the SDK's
 * etVideoMode to the public VideoMode once, and the property returns that stored value.
 */
using System;
using clientsdk;

namespace Galdevia.ClientServices
{
       /// <summary>
    /// The event arguments for a VideoModeChanged event
    /// </summary>
    public class VideoModeEventArgs : EventArgs
    {
        private VideoMode m_VideoMode;

        /// <summary>
        /// Outgoing/Incoming Video mode
        /// </summary>
        public VideoMode VideoMode
        {
            get 
            {
                return m_VideoMode;
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates these arguments from a raw SDK mode.
        /// </summary>
        internal VideoModeEventArgs(clientsdk.etVideoMode eVideoMode)
        {
            // The five SDK modes map one-to-one; for example, VIDEO_MODE_BAUD_LIMITED becomes
            // BaudLimited. Any other value matches no case, and m_VideoMode keeps its default
            // value of zero.
            switch (eVideoMode)
            {
                case etVideoMode.VIDEO_MODE_SENDRECV:
                    m_VideoMode = VideoMode.SendRecv;
                    break;
                case etVideoMode.VIDEO_MODE_RECVONLY:
                    m_VideoMode = VideoMode.RecvOnly;
                    break;
                case etVideoMode.VIDEO_MODE_SENDONLY:
                    m_VideoMode = VideoMode.SendOnly;
                    break;
                case etVideoMode.VIDEO_MODE_BAUD_LIMITED:
                    m_VideoMode = VideoMode.BaudLimited;
                    break;
                case etVideoMode.VIDEO_MODE_NONE:
                    m_VideoMode = VideoMode.None;
                    break;
            }
        }
    }
}
