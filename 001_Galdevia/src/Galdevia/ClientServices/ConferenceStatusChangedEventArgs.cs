using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event argument class for a ConferenceStatusChanged event, indicating a conference status on Address object has changed.
    /// </summary>
    public class ConferenceStatusChangedEventArgs: EventArgs
    {
        private bool m_bConference;

        /// <summary>
        /// The flag is stored as given, so handlers read whatever state the raiser reported, with
        /// no check against the address.
        /// </summary>
        public ConferenceStatusChangedEventArgs(bool isConference)
        {
            m_bConference = isConference;
        }
        /// <summary>
        /// This property is used with Address.IsInConferece
        /// </summary> 
        public bool IsConference
        {
            get
            {
                return m_bConference;
            }
        }
    }
}
