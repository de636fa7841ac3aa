// Stand-in for the native client SDK's call log (the original is not available): each user's
// call log service keeps the calls of its user, newest last, as native call log items (4-byte
// blocks, the entry's data kept in the NativeObjects table). The call server writes an entry when
// a call ends (outgoing, incoming answered, or missed); the service reports new entries to its
// wrappers and answers a resynchronisation with the whole log.
using System;
using System.Collections.Generic;
using Galdevia.ClientServices;

namespace NativeClientSdk
{
    /// <summary>One native call log item.</summary>
    internal sealed class CallLogEntry
    {
        public string RemoteAddress;
        public CallLogAction Action;
        public DateTime StartTime;
        public TimeSpan Duration;
    }

    /// <summary>A native call log service (ICallLogService block): its items (native blocks), oldest first.</summary>
    internal sealed class CallLogServiceState
    {
        public readonly List<ulong> Items = new List<ulong>();

        /// <summary>The state of the service block, made on first use.</summary>
        public static unsafe CallLogServiceState For(void* service)
        {
            return NativeObjects.For<CallLogServiceState>(service);
        }
    }

    /// <summary>The call logs of the native call log services.</summary>
    internal static unsafe class CallLogStandIn
    {

        /// <summary>What the call was for its user: outgoing, or incoming answered, or missed.</summary>
        public static CallLogAction ActionOf(CallState state)
        {
            if (!state.Incoming)
            {
                return CallLogAction.Outgoing;
            }
            return state.Phase == CallState.Established ? CallLogAction.Incoming : CallLogAction.Missed;
        }

        /// <summary>
        /// Writes the call to the call log of its user (the user of its call service) and reports
        /// the new item to the log service's wrappers.
        /// </summary>
        public static void Record(CallState state)
        {
            void* user = NativeClients.UserOf((void*)state.Service);
            if (user == null)
            {
                return;
            }
            void* service = (void*)(ulong)(uint)*(int*)clientsdk.Identity.ServiceSlot((clientsdk.Identity*)user, clientsdk.etUserService.CallLogService);
            if (service == null)
            {
                return;
            }
            void* item = NativeArena.Allocate(4u);
            *(int*)item = 0;
            NativeObjects.Register(item, new CallLogEntry
            {
                RemoteAddress = state.RemoteAddress,
                Action = ActionOf(state),
                StartTime = state.StartTime,
                Duration = state.StartTime == default(DateTime) ? TimeSpan.Zero : DateTime.Now - state.StartTime
            });
            CallLogServiceState log = CallLogServiceState.For(service);
            lock (log)
            {
                log.Items.Add((ulong)item);
            }
            List<ulong> added = new List<ulong> { (ulong)item };
            NativeDispatch.Post(service, () =>
            {
                foreach (CallLogService wrapper in NativeListeners.TargetsOf<CallLogService>(service))
                {
                    wrapper.OnCallLogsAdded(added);
                }
            });
        }

        /// <summary>
        /// Resynchronises the service's log: answers the request (context) through the service's
        /// wrappers with every item.
        /// </summary>
        public static void Resynchronize(void* service, void* context)
        {
            List<ulong> items;
            CallLogServiceState log = CallLogServiceState.For(service);
            lock (log)
            {
                items = new List<ulong>(log.Items);
            }
            IntPtr pContext = (IntPtr)context;
            NativeDispatch.Post(service, () =>
            {
                foreach (CallLogService wrapper in NativeListeners.TargetsOf<CallLogService>(service))
                {
                    wrapper.OnCallLogsResynchronized(items, (void*)pContext);
                    return;
                }
            });
        }

        /// <summary>The data of a native call log item.</summary>
        public static CallLogEntry EntryOf(void* item)
        {
            return NativeObjects.Get<CallLogEntry>(item);
        }
    }
}
