using Galdevia.ClientServices;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class is a container for various performance statistics of the transmitted video
    /// </summary>
    public class VideoTransmitStatistics : VideoStatistics
    {
        /// <summary>
        /// Both values start at 0 and stay 0 until assigned.
        /// </summary>
        private int m_rtp8021pTag = 0;
        private int m_rtpDscp = 0;


        /// <summary>
        /// IEEE 802.1p (i.e. QoS) value in the RTP packets
        /// </summary>
        public int Rtp8021pTag
        {
            get { return m_rtp8021pTag; }
        }

        /// <summary>
        /// DSCP value in the RTP packets
        /// </summary>
        public int RtpDscp
        {
            get { return m_rtpDscp; }
        }

    }
}
