/*
 * Event argument carrying one ConferenceEncryptionStatus, fixed at construction and returned
 * unchanged through EncryptionStatus.
 */
using System;

namespace Galdevia.ClientServices {
    public class ConferenceEncryptionStatusEventArg : EventArgs 
    {
        public ConferenceEncryptionStatusEventArg(ConferenceEncryptionStatus status)
        {
            m_Status = status;
        }

        public ConferenceEncryptionStatus EncryptionStatus 
        { 
            get 
            {
                return m_Status;
            }
        }

        private ConferenceEncryptionStatus m_Status;
    }
}
