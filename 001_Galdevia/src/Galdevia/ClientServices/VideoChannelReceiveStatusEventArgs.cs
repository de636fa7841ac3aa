/*
 * Event argument pairing a VideoChannel with a receive-status flag. The channel is kept by
 * reference, so a later Update on it shows through VideoChannel, and the flag marshals as one
 * byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public class VideoChannelReceiveStatusEventArgs : EventArgs
    {
        public VideoChannelReceiveStatusEventArgs(VideoChannel videoChannel, [MarshalAs(UnmanagedType.U1)]bool receiveStatus)
        {
            m_VideoChannel = videoChannel;
            m_ReceiveStatus = receiveStatus;
        }

        public VideoChannel VideoChannel
        {
            get { return m_VideoChannel; }
        }

        public bool ReceiveStatus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_ReceiveStatus; }
        }

        private VideoChannel m_VideoChannel;
        private bool m_ReceiveStatus;
    }
}
