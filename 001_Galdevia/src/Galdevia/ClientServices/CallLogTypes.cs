using System;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// One entry of the call log, as listed by CallLogService.CallLogs.
    /// </summary>
    public class CallLogItem
    {
    }

    /// <summary>
    /// Parameters of a pending call log request, kept by CallLogService under its request id.
    /// </summary>
    internal class CallLogOperationData
    {
    }

    /// <summary>
    /// Result of a call log operation, handed to a CallLogService.CallLogActionCompletionHandler.
    /// </summary>
    public class CallLogOperationStatusArgs : EventArgs
    {
        private CallLogOperationStatus m_Status;

        internal CallLogOperationStatusArgs(CallLogOperationStatus status)
        {
            m_Status = status;
        }

        /// <summary>
        /// Outcome of the operation.
        /// </summary>
        public CallLogOperationStatus Status
        {
            get
            {
                return m_Status;
            }
        }
    }

    /// <summary>
    /// The event arguments for the call log events of CallLogService.
    /// </summary>
    public class CallLogServiceEventArgs : EventArgs
    {
        private ReadOnlyCollection<CallLogItem> m_CallLogItems;
        private CallLogOperationStatus m_Status;

        internal CallLogServiceEventArgs(ReadOnlyCollection<CallLogItem> callLogItems, CallLogOperationStatus status)
        {
            m_CallLogItems = callLogItems;
            m_Status = status;
        }

        /// <summary>
        /// The call log items the event is about.
        /// </summary>
        public ReadOnlyCollection<CallLogItem> CallLogItems
        {
            get
            {
                return m_CallLogItems;
            }
        }

        /// <summary>
        /// Outcome of the operation that raised the event.
        /// </summary>
        public CallLogOperationStatus Status
        {
            get
            {
                return m_Status;
            }
        }
    }
}
