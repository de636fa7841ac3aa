/*
 * Event argument carrying one ConferenceRecordingStatus, set at construction and returned
 * unchanged by RecordingStatus.
 */
using System;

namespace Galdevia.ClientServices
{
    public class ConferenceRecordingStatusEventArg : EventArgs
    {
        public ConferenceRecordingStatusEventArg(ConferenceRecordingStatus status)
        {
            m_Status = status;
        }

        public ConferenceRecordingStatus RecordingStatus
        {
            get
            {
                return m_Status;
            }
        }

        private ConferenceRecordingStatus m_Status;
    }
}
