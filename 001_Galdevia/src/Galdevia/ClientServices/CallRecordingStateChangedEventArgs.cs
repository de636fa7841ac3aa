/*
 * Translates a native recording state into the public CallRecordingState once, in the constructor,
 * and exposes that result through RecordingState.
 */
using System;

namespace Galdevia.ClientServices {
    public class CallRecordingStateChangedEventArgs : EventArgs {
        public CallRecordingStateChangedEventArgs( clientsdk.etCallRecordingState eCallRecordingState )
        {
            m_eRecordingState = ToCallRecordingState( eCallRecordingState );
        }

        public CallRecordingState RecordingState {
            get { return m_eRecordingState; }
        }

        /// <summary>
        /// ERS_ON maps to On and ERS_PAUSED maps to Paused. ERS_NULL and any value not listed share
        /// the default label, so they read as Off, and the initial Off value makes Off the answer
        /// on every unmatched path.
        /// </summary>
        private CallRecordingState ToCallRecordingState( clientsdk.etCallRecordingState eRecordingState)
        {
            CallRecordingState eReturn = CallRecordingState.Off;
            switch( eRecordingState )
            {
                default:
                case clientsdk.etCallRecordingState.ERS_NULL:
                    eReturn = CallRecordingState.Off;
                    break;
                case clientsdk.etCallRecordingState.ERS_ON:
                    eReturn = CallRecordingState.On;
                    break;
                case clientsdk.etCallRecordingState.ERS_PAUSED:
                    eReturn = CallRecordingState.Paused;
                    break;
            }
            return eReturn;
        }

        private CallRecordingState m_eRecordingState;
    }
}
