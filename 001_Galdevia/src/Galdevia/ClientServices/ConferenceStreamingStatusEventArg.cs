/*
 * Event argument carrying one ConferenceStreamingStatus, set at construction and returned
 * unchanged by StreamingStatus.
 */
using System;

namespace Galdevia.ClientServices
{
    public class ConferenceStreamingStatusEventArg : EventArgs
    {
        public ConferenceStreamingStatusEventArg(ConferenceStreamingStatus status)
        {
            m_Status = status;
        }

        public ConferenceStreamingStatus StreamingStatus
        {
            get
            {
                return m_Status;
            }
        }

        private ConferenceStreamingStatus m_Status;
    }
}
