using System;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// One entry of the call log, as listed by CallLogService.CallLogs.
    /// </summary>
    public class CallLogItem
    {
        private readonly ulong m_pItem;
        private readonly string m_RemoteAddress;
        private readonly CallLogAction m_Action;
        private readonly DateTime m_StartTime;
        private readonly TimeSpan m_Duration;

        /// <summary>A copy of the native call log item.</summary>
        internal unsafe CallLogItem(clientsdk.CCallLogItem* pItem)
        {
            m_pItem = (ulong)pItem;
            NativeClientSdk.CallLogEntry entry = NativeClientSdk.CallLogStandIn.EntryOf(pItem);
            m_RemoteAddress = entry.RemoteAddress;
            m_Action = entry.Action;
            m_StartTime = entry.StartTime;
            m_Duration = entry.Duration;
        }

        /// <summary>The native item this is a copy of.</summary>
        internal ulong NativeItem
        {
            get { return m_pItem; }
        }

        /// <summary>The address of the other party.</summary>
        public string RemoteAddress
        {
            get { return m_RemoteAddress; }
        }

        /// <summary>Whether the call was outgoing, answered or missed.</summary>
        public CallLogAction CallLogAction
        {
            get { return m_Action; }
        }

        public DateTime StartTime
        {
            get { return m_StartTime; }
        }

        public TimeSpan Duration
        {
            get { return m_Duration; }
        }

        public override string ToString()
        {
            return string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} ({3:0}s)", m_StartTime, m_Action, m_RemoteAddress, m_Duration.TotalSeconds);
        }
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
