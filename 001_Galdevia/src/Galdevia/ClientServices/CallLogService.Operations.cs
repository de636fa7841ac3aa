using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    public partial class CallLogService
    {
        /// <summary>
        /// Reloads the call log from the service; the handler is called with the outcome once
        /// CallLogs holds the service's whole log.
        /// </summary>
        public void ResynchronizeCallLogItems(CallLogActionCompletionHandler completionHandler)
        {
            unsafe
            {
                Module1.CallLogResynchronize(m_pCallLogService.op_MemberSelection(), CallLogActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// <summary>New native items were written to the log: they are added and reported.</summary>
        internal unsafe void OnCallLogsAdded(List<ulong> nativeItems)
        {
            List<CallLogItem> added = new List<CallLogItem>();
            lock (this)
            {
                foreach (ulong nativeItem in nativeItems)
                {
                    CallLogItem item = new CallLogItem((clientsdk.CCallLogItem*)nativeItem);
                    m_pCallLogItems.Add(item);
                    added.Add(item);
                }
            }
            raise_CallLogsAdded(this, ToCallLogServiceEventArgs(added, CallLogOperationStatus.CallLogOperationStatus_Success));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A resynchronisation answered with the whole log: CallLogs is rebuilt from it (keeping
        /// the items already known), then the request's handler is called.
        /// </summary>
        internal unsafe void OnCallLogsResynchronized(List<ulong> nativeItems, void* pContext)
        {
            lock (this)
            {
                List<CallLogItem> items = new List<CallLogItem>();
                foreach (ulong nativeItem in nativeItems)
                {
                    CallLogItem item = m_pCallLogItems.Find(known => known.NativeItem == nativeItem);
                    items.Add(item ?? new CallLogItem((clientsdk.CCallLogItem*)nativeItem));
                }
                m_pCallLogItems = items;
            }
            CallLogActionCompletionHandler completionHandler = CallLogActionCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                completionHandler(new CallLogOperationStatusArgs(CallLogOperationStatus.CallLogOperationStatus_Success));
            }
            GC.KeepAlive(this);
        }
    }
}
