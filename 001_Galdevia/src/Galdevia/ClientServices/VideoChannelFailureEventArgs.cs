namespace Galdevia.ClientServices
{
    /// <summary>
    /// The extended event arguments for events that represent the response of the server to a failed attempt to add or remove a video channel
    /// </summary>
    public class VideoChannelFailureEventArgs : CallFailureEventArgs
    {
        /// <summary>
        /// Nothing shown assigns this field, so it stays null unless code elsewhere in the class
        /// sets it.
        /// </summary>
        private VideoChannel m_VideoChannel;
        
        /// <summary>
        /// The video channel that the failed add/delete request referred to
        /// </summary>
        public VideoChannel VideoChannel
        {
            get
            {
                return m_VideoChannel;
            }
        }
    }
}
