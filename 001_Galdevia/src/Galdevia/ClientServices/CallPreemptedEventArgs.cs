/*
 * Immutable event argument for a preempted call. The constructor stores the preemption reason and
 * whether the client must complete the preemption, and two read-only properties hand them back
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices {
    public class CallPreemptedEventArgs : EventArgs 
    {
        public CallPreemptedEventArgs(CallPreemptionReason preemptionReason, [MarshalAs(UnmanagedType.U1)] bool bPreemptionCompletionRequiredByClient)
        {
            m_CallPreemptionReason = preemptionReason;
            m_bPreemptionCompletionRequiredByClient = bPreemptionCompletionRequiredByClient;
        }
        public CallPreemptionReason PreemptionReason 
        { 
            get 
            {
                return m_CallPreemptionReason;
            }
        }
        /// <summary>
        /// Returns the flag given to the constructor, marshaled across the native boundary as a
        /// one-byte boolean.
        /// </summary>
        public bool IsPreemptionCompletionRequiredByClient
        { 
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                return m_bPreemptionCompletionRequiredByClient;
            }
        }
        private CallPreemptionReason m_CallPreemptionReason;
        private bool m_bPreemptionCompletionRequiredByClient;
    }
}
