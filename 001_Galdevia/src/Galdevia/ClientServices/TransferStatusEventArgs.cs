using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event arguments for a TransferStatus event.
    /// </summary>
    public class TransferStatusEventArgs : EventArgs
    {
        private TransferStatus m_Status;

        /// <summary>
        /// The status is stored as passed; no check is made that it is a defined TransferStatus
        /// value.
        /// </summary>
        public TransferStatusEventArgs(TransferStatus status)
        {
            m_Status = status;
        }

        /// <summary>
        /// Call transfer status
        /// </summary>
        public TransferStatus Status
        {
            get
            {
                return m_Status;
            }
        }
    }
}
