/*
 * Keeps a list of call log items and a map from request ids to per-request data, and wraps a
 * native service slot registered with this instance as its listener. Six events use synchronized
 * add and remove accessors, and their protected raise methods invoke a snapshot of the subscriber
 * list. Completion callbacks cross into native code as a context pointer: an unmanaged block
 * holding a GCHandle to the delegate. That pointer is turned back into the delegate exactly once,
 * which also frees the block. Event arguments are built from a list plus a status.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class CallLogService
    {
        /// <summary>
        /// Backing delegate fields for the events below. They stay null until the first subscriber
        /// is added.
        /// </summary>
        private EventHandler<CallLogServiceEventArgs> CallLogsAddedEvent;
        private EventHandler<CallLogServiceEventArgs> CallLogsRemovedEvent;
        private EventHandler<CallLogServiceEventArgs> CallLogsUpdatedEvent;
        private EventHandler<CallLogServiceEventArgs> CallLogsLoadedEvent;
        private EventHandler CallLogServiceCapabilitiesChangedEvent;
        private EventHandler<CallLogServiceEventArgs> CallLogsReadEvent;
        private readonly NativeResource m_pCallLogService;
        private List<CallLogItem> m_pCallLogItems;
        /// <summary>
        /// Not assigned in the constructor, so it starts at zero.
        /// </summary>
        private int m_nNextRequestId;
        private readonly Dictionary<int, CallLogOperationData> m_RequestMap; // maps request Id to request parameters

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe CallLogService(void* pServiceSlot)
        {
            // The slot pointer and the registration result are kept together in one readonly
            // field, before the list and the map are created.
            m_pCallLogService = new NativeResource(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
            m_pCallLogItems = new List<CallLogItem>();
            m_RequestMap = new Dictionary<int, CallLogOperationData>();
        }

        public event EventHandler<CallLogServiceEventArgs> CallLogsAdded
        {
            // Synchronized on an instance accessor locks this object. That serializes subscribe
            // and unsubscribe with each other and with the lock taken in the CallLogs getter.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CallLogsAddedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Combine(CallLogsAddedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CallLogsAddedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Remove(CallLogsAddedEvent, value);
            }
        }

        protected void raise_CallLogsAdded(object sender, CallLogServiceEventArgs e)
        {
            // Copying the field first means that an unsubscribe racing between the null check and
            // the call cannot leave a null delegate to invoke. Every raise method below follows
            // the same pattern.
            EventHandler<CallLogServiceEventArgs> callLogsAddedEvent = CallLogsAddedEvent;
            if (callLogsAddedEvent != null)
            {
                callLogsAddedEvent(sender, e);
            }
        }

        public event EventHandler<CallLogServiceEventArgs> CallLogsRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CallLogsRemovedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Combine(CallLogsRemovedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CallLogsRemovedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Remove(CallLogsRemovedEvent, value);
            }
        }

        protected void raise_CallLogsRemoved(object sender, CallLogServiceEventArgs e)
        {
            EventHandler<CallLogServiceEventArgs> callLogsRemovedEvent = CallLogsRemovedEvent;
            if (callLogsRemovedEvent != null)
            {
                callLogsRemovedEvent(sender, e);
            }
        }

        public event EventHandler<CallLogServiceEventArgs> CallLogsUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CallLogsUpdatedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Combine(CallLogsUpdatedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CallLogsUpdatedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Remove(CallLogsUpdatedEvent, value);
            }
        }

        protected void raise_CallLogsUpdated(object sender, CallLogServiceEventArgs e)
        {
            EventHandler<CallLogServiceEventArgs> callLogsUpdatedEvent = CallLogsUpdatedEvent;
            if (callLogsUpdatedEvent != null)
            {
                callLogsUpdatedEvent(sender, e);
            }
        }

        public event EventHandler<CallLogServiceEventArgs> CallLogsLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CallLogsLoadedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Combine(CallLogsLoadedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CallLogsLoadedEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Remove(CallLogsLoadedEvent, value);
            }
        }

        protected void raise_CallLogsLoaded(object sender, CallLogServiceEventArgs e)
        {
            EventHandler<CallLogServiceEventArgs> callLogsLoadedEvent = CallLogsLoadedEvent;
            if (callLogsLoadedEvent != null)
            {
                callLogsLoadedEvent(sender, e);
            }
        }

        public event EventHandler CallLogServiceCapabilitiesChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CallLogServiceCapabilitiesChangedEvent = (EventHandler)Delegate.Combine(CallLogServiceCapabilitiesChangedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CallLogServiceCapabilitiesChangedEvent = (EventHandler)Delegate.Remove(CallLogServiceCapabilitiesChangedEvent, value);
            }
        }

        protected void raise_CallLogServiceCapabilitiesChanged(object sender, EventArgs e)
        {
            EventHandler callLogServiceCapabilitiesChangedEvent = CallLogServiceCapabilitiesChangedEvent;
            if (callLogServiceCapabilitiesChangedEvent != null)
            {
                callLogServiceCapabilitiesChangedEvent(sender, e);
            }
        }

        public event EventHandler<CallLogServiceEventArgs> CallLogsRead
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CallLogsReadEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Combine(CallLogsReadEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CallLogsReadEvent = (EventHandler<CallLogServiceEventArgs>)Delegate.Remove(CallLogsReadEvent, value);
            }
        }

        protected void raise_CallLogsRead(object sender, CallLogServiceEventArgs e)
        {
            EventHandler<CallLogServiceEventArgs> callLogsReadEvent = CallLogsReadEvent;
            if (callLogsReadEvent != null)
            {
                callLogsReadEvent(sender, e);
            }
        }

        /// <devdoc>
        ///    <para>
        ///       Represents a call log service callback.
        ///    </para>
        /// </devdoc>
        public delegate void CallLogActionCompletionHandler(CallLogOperationStatusArgs e);

        /// <summary>
        ///    <para>
        ///       Gets the call logs.
        ///    </para>
        /// </summary>
        public ReadOnlyCollection<CallLogItem> CallLogs
        {
            get
            {
                // This takes the same monitor as the synchronized event accessors.
                lock (this)
                {
                    // AsReadOnly wraps the live list rather than copying it. Later changes to
                    // m_pCallLogItems show through the returned collection, and the lock covers
                    // only the creation of the wrapper.
                    return m_pCallLogItems.AsReadOnly();
                }
            }
        }

        /// <summary>
        /// Packs a completion delegate into a pointer that native code can hold. A pointer-sized
        /// unmanaged block stores a GCHandle, which keeps the delegate from being collected until
        /// the pointer comes back. A null handler yields a null pointer with no allocation. Each
        /// non-null result must later go through CallLogActionCompletionHandlerFromContextPointer
        /// exactly once, or both the block and the handle leak.
        /// </summary>
        private unsafe void* CallLogActionCompletionHandlerToContextPointer(CallLogActionCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                IntPtr pContext = Marshal.AllocHGlobal(IntPtr.Size);

                try
                {
                    GCHandle handle = GCHandle.Alloc(completionHandler);
                    *(IntPtr*)pContext = GCHandle.ToIntPtr(handle);
                    return (void*)pContext;
                }
                catch
                {
                    // If allocating the handle throws, the unmanaged block is released before
                    // rethrowing, so a failed call leaves nothing behind.
                    Marshal.FreeHGlobal(pContext);
                    throw;
                }
            }

            return null;
        }

        /// <summary>
        /// Reverses the packing above. It reads the GCHandle out of the block, takes its target,
        /// and then frees both. After this the pointer is invalid and must not be passed again. A
        /// null context returns a null handler.
        /// </summary>
        private unsafe CallLogActionCompletionHandler CallLogActionCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)pContext);
                CallLogActionCompletionHandler completionHandler = (CallLogActionCompletionHandler)handle.Target;

                // Target is read before Free because the handle can no longer reach the delegate
                // once it is freed.
                handle.Free();
                Marshal.FreeHGlobal((IntPtr)pContext);
                return completionHandler;
            }

            return null;
        }

        private CallLogServiceEventArgs ToCallLogServiceEventArgs(List<CallLogItem> pCallLogItems, CallLogOperationStatus status)
        {
            // The event arguments hold a read-only wrapper over the caller's list, not a copy,
            // together with the operation status.
            CallLogServiceEventArgs pEventArgs = new CallLogServiceEventArgs(pCallLogItems.AsReadOnly(), status);
            return pEventArgs;
        }
    }
}
