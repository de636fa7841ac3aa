using Galdevia.ClientServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CommunicationSampleApp.Classes
{
    /// <summary>
    /// Keeps the latest call history in the static CallLogItem; every service change triggers a
    /// full refresh rather than applying the changed items.
    /// </summary>
    class CallLogManager
    {
        //Instance Creation
        public static CallLogService CallLogServiceInstance;
        public static CallLogOperationStatusArgs CallLogStatus;
        public static IEnumerable<CallLogItem> CallLogItem;
        public static CallLogManager CallLogManagerInstance = null;
        /// <summary>
        /// Lazy single instance, created without a lock.
        /// </summary>
        public static CallLogManager GetInstance()
        {
            if (CallLogManagerInstance == null)
            {
                CallLogManagerInstance = new CallLogManager();
            }
            return CallLogManagerInstance;
        }
        /// <summary>
        /// To add call log events
        /// </summary>
        /// <param name="callLogservice"></param>
        public void AddCallLogServiceEvents(CallLogService callLogservice)
        {
            // Registering twice on the same service adds each handler twice and refreshes the log
            // twice per change; pair each call with RemoveCallLogServiceEvents.
            callLogservice.CallLogsAdded += CallLogsAdded;
            callLogservice.CallLogsLoaded += CallLogsLoaded;
            callLogservice.CallLogsRemoved += CallLogsRemoved;
            callLogservice.CallLogsUpdated += CallLogsUpdated;
        }
        /// <summary>
        /// To remove call log events
        /// </summary>
        /// <param name="callLogservice"></param>
        public void RemoveCallLogServiceEvents(CallLogService callLogservice)
        {
            callLogservice.CallLogsAdded -= CallLogsAdded;
            callLogservice.CallLogsLoaded -= CallLogsLoaded;
            callLogservice.CallLogsRemoved -= CallLogsRemoved;
            callLogservice.CallLogsUpdated -= CallLogsUpdated;
        }
        /// <summary>
        /// To resynchonise the call logs after adding the callItems in Callogservice callbacks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CallLogsAdded(object sender, CallLogServiceEventArgs e)
        {
            // All four change events do the same full resynchronise, so which items changed is
            // ignored.
            GetInstance().GetCallLog();
        }
        /// <summary>
        /// To resynchonise the call logs after loading the call log data in Callogservice callbacks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CallLogsLoaded(object sender, CallLogServiceEventArgs e)
        {
            GetInstance().GetCallLog();
        }
        /// <summary>
        /// To resynchonise the call logs after removing the callItems from Callogservice callbacks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CallLogsRemoved(object sender, CallLogServiceEventArgs e)
        {
            GetInstance().GetCallLog();
        }
        /// <summary>
        /// To resynchonise the call logs after updating the call log data in Callogservice callbacks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CallLogsUpdated(object sender, CallLogServiceEventArgs e)
        {
            GetInstance().GetCallLog();
        }

        /// <summary>
        /// To Resynchonise the call log and store the call log item in IEnumerable
        /// </summary>
        public void GetCallLog()
        {
            //To resynchronise the call log
            CallLogServiceInstance.ResynchronizeCallLogItems((CallLogOperationStatusArgs logStatus) =>
            {
                //Callback
                CallLogStatus = logStatus;
            });
            //Store the call log in IEnumerable
            CallLogItem = (CallLogServiceInstance.CallLogs).Reverse();
        }
    }
}
