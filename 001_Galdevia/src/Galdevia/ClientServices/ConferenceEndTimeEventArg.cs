/*
 * Event argument holding the conference end time; the DateTime is stored and returned unchanged,
 * including its Kind.
 */
using System;

namespace Galdevia.ClientServices
{
    public class ConferenceEndTimeEventArg : EventArgs
    {
        public ConferenceEndTimeEventArg(DateTime endTime)
        {
            m_EndTime = endTime;
        }

        public DateTime EndTime
        {
            get
            {
                return m_EndTime;
            }
        }

        private DateTime m_EndTime;
    }
}
