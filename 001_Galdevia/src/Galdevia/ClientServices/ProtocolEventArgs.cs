using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Base of the event args that report the outcome of a protocol exchange: the protocol's
    /// response code and reason text, and an optional warning code and text. All stay zero or
    /// null when the outcome did not come from the protocol.
    /// </summary>
    public class ProtocolEventArgs : EventArgs
    {
        private int m_Protocol;
        private string m_ProtocolReason;
        private int m_ProtocolWarningCode;
        private string m_ProtocolWarningText;

        protected ProtocolEventArgs()
        {
        }

        protected ProtocolEventArgs(int protocol, string protocolReason, int protocolWarningCode, string protocolWarningText)
        {
            m_Protocol = protocol;
            m_ProtocolReason = protocolReason;
            m_ProtocolWarningCode = protocolWarningCode;
            m_ProtocolWarningText = protocolWarningText;
        }

        /// <summary>
        /// The protocol response code; 0 when none was received.
        /// </summary>
        public int Protocol { get { return m_Protocol; } }

        /// <summary>
        /// The protocol reason text; null when none was received.
        /// </summary>
        public string ProtocolReason { get { return m_ProtocolReason; } }

        /// <summary>
        /// The protocol warning code; 0 when none was received.
        /// </summary>
        public int ProtocolWarningCode { get { return m_ProtocolWarningCode; } }

        /// <summary>
        /// The protocol warning text; null when none was received.
        /// </summary>
        public string ProtocolWarningText { get { return m_ProtocolWarningText; } }
    }
}
