/*
 * Event data that carries a list of visual voicemail messages; handlers may replace the list
 * through the public setter.
 */
using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    public class VisualVoiceMailMessagesEventArgs : System.EventArgs
    {
        private List<VisualVoiceMailMessage> m_Messages;

        public List<VisualVoiceMailMessage> VisualVoiceMessages
        {
            get
            {
                return this.m_Messages;
            }
            set
            {
                this.m_Messages = value;
            }
        }

        /// <summary>
        /// The caller's list reference is stored as is.
        /// </summary>
        internal VisualVoiceMailMessagesEventArgs(List<VisualVoiceMailMessage> messages)
        {
            this.VisualVoiceMessages = messages;
        }
    }
}
