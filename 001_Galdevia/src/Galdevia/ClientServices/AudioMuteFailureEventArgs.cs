namespace Galdevia.ClientServices
{
    /// <summary>
    /// The extended event arguments for the AudioMuteFailed event
    /// </summary>
    public class AudioMuteFailureEventArgs : CallFailureEventArgs
    {
        /// <summary>
        /// Nothing shown assigns this field, so it reads false unless code elsewhere in the class
        /// sets it.
        /// </summary>
        private bool m_bRequestedMuteStatus;

        /// <summary>
        /// Get the audio mute status requested by client.
        /// </summary>
        public bool RequestedMuteStatus
        {
            get
            {
                return m_bRequestedMuteStatus;
            }
        }
    }
}
