using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event arguments for a call failure (Call.Failed), and the base of the more specific
    /// failure event arguments.
    /// </summary>
    public class CallFailureEventArgs : EventArgs
    {
        private CallError m_Reason;

        /// <summary>
        /// Used by the derived failure event arguments; the reason keeps its default value.
        /// </summary>
        public CallFailureEventArgs()
        {
        }

        /// <summary>
        /// Takes the reason from the native failure with the same mapping as CallFailureException.
        /// </summary>
        internal unsafe CallFailureEventArgs(clientsdk.CallFailure* failure)
        {
            m_Reason = new CallFailureException(failure).Reason;
        }

        /// <summary>
        /// Reason of the failure.
        /// </summary>
        public CallError Reason
        {
            get
            {
                return m_Reason;
            }
        }
    }
}
