using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event argument class for an AudioMuteStatusChanged event, indicating a change in the audio state
    /// </summary> 
    public class AudioMuteStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction; handlers see the mute state as it was when the event was raised.
        /// </summary>
        private bool m_bAudioMuted;

        public AudioMuteStatusChangedEventArgs(bool audioMuted)
        {
            m_bAudioMuted = audioMuted;
        }
        /// <summary>
        /// The new audio state
        /// </summary>
        public bool AudioMuted
        {
            get
            {
                return m_bAudioMuted;
            }
        }
    }
}
