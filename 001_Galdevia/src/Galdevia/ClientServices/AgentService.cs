/*
 * Exposes a native agent service to managed callers as .NET events, completion callbacks and a
 * queue statistics snapshot. The constructor registers the instance as the native listener, and
 * the native side then calls the internal On* methods. Each wraps its native arguments in an
 * event-args object and invokes the matching delegate field with this as sender. Subscriptions
 * change those fields through accessors synchronized on the instance, while raising reads a field
 * once without locking. Feature requests complete through a per-request context: its stored
 * handler is fetched, the context popped, then the handler runs.
 */
namespace Galdevia.ClientServices
{
    using clientsdk;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;

    public class AgentService
    {
        /// <summary>
        /// Each delegate field starts null. Delegate.Combine onto null yields the added handler,
        /// and Delegate.Remove of the last handler yields null, so null means no subscriber.
        /// </summary>
        private EventHandler m_AgentServiceAvailable;
        private EventHandler m_AgentServiceUnavailable;
        private EventHandler m_AgentCapabilitiesChanged;
        private EventHandler m_AgentLoggedIn;
        private EventHandler m_AgentLoggedOut;
        private EventHandler m_AgentAutoLoginSucceeded;
        private EventHandler<AgentErrorEventArgs> m_AgentAutoLoginFailed;
        private EventHandler m_AgentAutoLogoutSucceeded;
        private EventHandler<AgentErrorEventArgs> m_AgentAutoLogoutFailed;
        private EventHandler<AgentInformationEventArgs> m_AgentInformationUpdated;
        private EventHandler<AgentWorkModeEventArgs> m_AgentWorkModeChanged;
        private EventHandler<AgentStateEventArgs> m_AgentStateChanged;
        private EventHandler m_AgentFeatureListChanged;
        private EventHandler<ListEventArgs<QueueStatistics>> m_QueueStatisticsListChanged;
        private EventHandler<StatisticsDataEventArgs> m_StatisticsDataReceived;
        /// <summary>
        /// Built from the user's service slot together with the listener that
        /// RegisterServiceListener returns for this instance.
        /// </summary>
        private readonly NativeAgentService m_pAgentService;
        /// <summary>
        /// Monitor used only around m_QueueStatisticsList. It is separate from the this-monitor
        /// that the synchronized event accessors take, so reading the statistics snapshot never
        /// waits on a subscription change.
        /// </summary>
        private object m_Lock;
        /// <summary>
        /// Backing list for QueueStatisticsList; callers only ever receive copies of it.
        /// </summary>
        private List<QueueStatistics> m_QueueStatisticsList;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe AgentService(void* pServiceSlot)
        {
            // RegisterServiceListener runs first because it is an argument to the
            // NativeAgentService constructor, and it receives this before m_Lock and
            // m_QueueStatisticsList are assigned on the next lines.
            m_pAgentService = new NativeAgentService(pServiceSlot, global::Module1.RegisterServiceListener(pServiceSlot, this));
            m_Lock = new object();
            m_QueueStatisticsList = new List<QueueStatistics>();
        }

        public event EventHandler AgentServiceAvailable
        {
            // MethodImplOptions.Synchronized locks this instance for the whole accessor, so add
            // and remove calls on any event of one object run one at a time. Delegate.Combine
            // builds a new delegate, so an invocation list already copied by a raiser is not
            // changed.
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentServiceAvailable = (EventHandler) Delegate.Combine(this.m_AgentServiceAvailable, value);
                // Keeps this instance reachable until the field write has finished.
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                // Removing a handler that was never added leaves the field as it was; removing the
                // last one sets it to null.
                this.m_AgentServiceAvailable = (EventHandler) Delegate.Remove(this.m_AgentServiceAvailable, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike the On* methods, this passes on whatever sender and arguments its caller
        /// supplies.
        /// </summary>
        [SpecialName]
        protected void raise_AgentServiceAvailable(object value0, EventArgs value1)
        {
            // The field is copied to a local before the null check. A concurrent remove that nulls
            // the field therefore cannot cause a call through null between the check and the
            // invoke.
            EventHandler handler = this.m_AgentServiceAvailable;
            if (handler != null)
            {
                // Handlers run on the calling thread in subscription order. An exception from one
                // handler stops the remaining handlers and propagates to the caller.
                handler(value0, value1);
            }
        }

        public event EventHandler AgentServiceUnavailable
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                // Same synchronized combine as the other accessors, so subscribing here also waits
                // for any add or remove running on another event of this object.
                this.m_AgentServiceUnavailable = (EventHandler) Delegate.Combine(this.m_AgentServiceUnavailable, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentServiceUnavailable = (EventHandler) Delegate.Remove(this.m_AgentServiceUnavailable, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same snapshot-then-invoke pattern as raise_AgentServiceAvailable, with a caller-chosen
        /// sender.
        /// </summary>
        [SpecialName]
        protected void raise_AgentServiceUnavailable(object value0, EventArgs value1)
        {
            EventHandler handler = this.m_AgentServiceUnavailable;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public event EventHandler AgentCapabilitiesChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                // Adding the same handler twice puts it in the list twice, and it then runs twice
                // per raise.
                this.m_AgentCapabilitiesChanged = (EventHandler) Delegate.Combine(this.m_AgentCapabilitiesChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentCapabilitiesChanged = (EventHandler) Delegate.Remove(this.m_AgentCapabilitiesChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentCapabilitiesChanged(object value0, EventArgs value1)
        {
            EventHandler handler = this.m_AgentCapabilitiesChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Entry point from the native listener. It sends this as sender and the shared
        /// EventArgs.Empty instance, and returns without effect when nothing is subscribed.
        /// </summary>
        internal void OnAgentServiceAvailable()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentServiceAvailable;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        /// <summary>
        /// Counterpart of OnAgentServiceAvailable for the unavailable notification; it carries no
        /// payload.
        /// </summary>
        internal void OnAgentServiceUnavailable()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentServiceUnavailable;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        /// <summary>
        /// The notification carries no data beyond EventArgs.Empty, so subscribers learn only that
        /// something changed.
        /// </summary>
        internal void OnAgentCapabilitiesChanged()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentCapabilitiesChanged;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        public event EventHandler AgentLoggedIn
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                // Synchronized on this instance like every other accessor here.
                this.m_AgentLoggedIn = (EventHandler) Delegate.Combine(this.m_AgentLoggedIn, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentLoggedIn = (EventHandler) Delegate.Remove(this.m_AgentLoggedIn, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentLoggedIn(object value0, EventArgs value1)
        {
            EventHandler handler = this.m_AgentLoggedIn;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Listener callback for login. It reads m_AgentLoggedIn once into a local, then invokes
        /// that copy.
        /// </summary>
        internal void OnAgentLoggedIn()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentLoggedIn;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        public event EventHandler AgentLoggedOut
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                // Removing a handler from AgentLoggedOut does not affect a raise already in
                // progress, because the raiser holds its own copy of the list.
                this.m_AgentLoggedOut = (EventHandler) Delegate.Combine(this.m_AgentLoggedOut, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentLoggedOut = (EventHandler) Delegate.Remove(this.m_AgentLoggedOut, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentLoggedOut(object value0, EventArgs value1)
        {
            EventHandler handler = this.m_AgentLoggedOut;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Listener callback for logout, raised with this as sender and no payload.
        /// </summary>
        internal void OnAgentLoggedOut()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentLoggedOut;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        public event EventHandler AgentAutoLoginSucceeded
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentAutoLoginSucceeded = (EventHandler) Delegate.Combine(this.m_AgentAutoLoginSucceeded, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentAutoLoginSucceeded = (EventHandler) Delegate.Remove(this.m_AgentAutoLoginSucceeded, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentAutoLoginSucceeded(object value0, EventArgs value1)
        {
            EventHandler handler = this.m_AgentAutoLoginSucceeded;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Raises the success notice for automatic login with EventArgs.Empty; failures go through
        /// OnAgentAutoLoginFailed with an error payload instead.
        /// </summary>
        internal void OnAgentAutoLoginSucceeded()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentAutoLoginSucceeded;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        public event EventHandler<AgentErrorEventArgs> AgentAutoLoginFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                // The failure event uses the generic EventHandler, so its handlers receive an
                // AgentErrorEventArgs.
                this.m_AgentAutoLoginFailed = (EventHandler<AgentErrorEventArgs>) Delegate.Combine(this.m_AgentAutoLoginFailed, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentAutoLoginFailed = (EventHandler<AgentErrorEventArgs>) Delegate.Remove(this.m_AgentAutoLoginFailed, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentAutoLoginFailed(object value0, AgentErrorEventArgs value1)
        {
            EventHandler<AgentErrorEventArgs> handler = this.m_AgentAutoLoginFailed;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Wraps the native failure code in a new AgentErrorEventArgs on every call, including when
        /// no handler is subscribed.
        /// </summary>
        internal void OnAgentAutoLoginFailed(etAgentFeatureInvocationFailure failure)
        {
            EventHandler<AgentErrorEventArgs> handler;
            AgentErrorEventArgs e = new AgentErrorEventArgs(failure);
            handler = this.m_AgentAutoLoginFailed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler AgentAutoLogoutSucceeded
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentAutoLogoutSucceeded = (EventHandler) Delegate.Combine(this.m_AgentAutoLogoutSucceeded, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentAutoLogoutSucceeded = (EventHandler) Delegate.Remove(this.m_AgentAutoLogoutSucceeded, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentAutoLogoutSucceeded(object value0, EventArgs value1)
        {
            EventHandler handler = this.m_AgentAutoLogoutSucceeded;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Success notice for automatic logout, with this as sender and no payload.
        /// </summary>
        internal void OnAgentAutoLogoutSucceeded()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentAutoLogoutSucceeded;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        public event EventHandler<AgentErrorEventArgs> AgentAutoLogoutFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentAutoLogoutFailed = (EventHandler<AgentErrorEventArgs>) Delegate.Combine(this.m_AgentAutoLogoutFailed, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentAutoLogoutFailed = (EventHandler<AgentErrorEventArgs>) Delegate.Remove(this.m_AgentAutoLogoutFailed, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentAutoLogoutFailed(object value0, AgentErrorEventArgs value1)
        {
            EventHandler<AgentErrorEventArgs> handler = this.m_AgentAutoLogoutFailed;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Builds a fresh AgentErrorEventArgs from the native failure code, then invokes the
        /// current snapshot of m_AgentAutoLogoutFailed.
        /// </summary>
        internal void OnAgentAutoLogoutFailed(etAgentFeatureInvocationFailure failure)
        {
            EventHandler<AgentErrorEventArgs> handler;
            AgentErrorEventArgs e = new AgentErrorEventArgs(failure);
            handler = this.m_AgentAutoLogoutFailed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<AgentInformationEventArgs> AgentInformationUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentInformationUpdated = (EventHandler<AgentInformationEventArgs>) Delegate.Combine(this.m_AgentInformationUpdated, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentInformationUpdated = (EventHandler<AgentInformationEventArgs>) Delegate.Remove(this.m_AgentInformationUpdated, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentInformationUpdated(object value0, AgentInformationEventArgs value1)
        {
            EventHandler<AgentInformationEventArgs> handler = this.m_AgentInformationUpdated;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Hands the raw native pointer to the AgentInformationEventArgs constructor, which runs
        /// while this native callback is still in progress.
        /// </summary>
        internal unsafe void OnAgentInformationUpdated(CAgentInformation* agentInformation)
        {
            EventHandler<AgentInformationEventArgs> handler;
            AgentInformationEventArgs e = new AgentInformationEventArgs(agentInformation);
            handler = this.m_AgentInformationUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<AgentWorkModeEventArgs> AgentWorkModeChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentWorkModeChanged = (EventHandler<AgentWorkModeEventArgs>) Delegate.Combine(this.m_AgentWorkModeChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentWorkModeChanged = (EventHandler<AgentWorkModeEventArgs>) Delegate.Remove(this.m_AgentWorkModeChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentWorkModeChanged(object value0, AgentWorkModeEventArgs value1)
        {
            EventHandler<AgentWorkModeEventArgs> handler = this.m_AgentWorkModeChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Passes the work mode and reason code through unchanged; for example, a reason code of 0
        /// reaches subscribers as 0.
        /// </summary>
        internal void OnAgentWorkModeChanged(etAgentWorkMode eAgentWorkMode, int nReasonCode)
        {
            EventHandler<AgentWorkModeEventArgs> handler;
            AgentWorkModeEventArgs e = new AgentWorkModeEventArgs(eAgentWorkMode, nReasonCode);
            handler = this.m_AgentWorkModeChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<AgentStateEventArgs> AgentStateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentStateChanged = (EventHandler<AgentStateEventArgs>) Delegate.Combine(this.m_AgentStateChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentStateChanged = (EventHandler<AgentStateEventArgs>) Delegate.Remove(this.m_AgentStateChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentStateChanged(object value0, AgentStateEventArgs value1)
        {
            EventHandler<AgentStateEventArgs> handler = this.m_AgentStateChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Hands the native state to AgentStateEventArgs as is. AgentStateFromNative below is the
        /// mapping from native to managed states.
        /// </summary>
        internal void OnAgentStateChanged(etAgentState eAgentState)
        {
            EventHandler<AgentStateEventArgs> handler;
            AgentStateEventArgs e = new AgentStateEventArgs(eAgentState);
            handler = this.m_AgentStateChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler AgentFeatureListChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_AgentFeatureListChanged = (EventHandler) Delegate.Combine(this.m_AgentFeatureListChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_AgentFeatureListChanged = (EventHandler) Delegate.Remove(this.m_AgentFeatureListChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_AgentFeatureListChanged(object value0, EventArgs value1)
        {
            EventHandler handler = this.m_AgentFeatureListChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// The feature-list notice carries no payload, only EventArgs.Empty.
        /// </summary>
        internal void OnAgentFeatureListChanged()
        {
            EventHandler handler;
            EventArgs empty = EventArgs.Empty;
            handler = this.m_AgentFeatureListChanged;
            if (handler != null)
            {
                handler(this, empty);
            }
        }

        /// <summary>
        /// Carries a list in ListEventArgs. QueueStatisticsList separately returns a snapshot of
        /// the backing list taken under m_Lock.
        /// </summary>
        public event EventHandler<ListEventArgs<QueueStatistics>> QueueStatisticsListChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_QueueStatisticsListChanged = (EventHandler<ListEventArgs<QueueStatistics>>) Delegate.Combine(this.m_QueueStatisticsListChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_QueueStatisticsListChanged = (EventHandler<ListEventArgs<QueueStatistics>>) Delegate.Remove(this.m_QueueStatisticsListChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises with a caller-supplied sender and list args after taking a local copy of the
        /// delegate.
        /// </summary>
        [SpecialName]
        protected void raise_QueueStatisticsListChanged(object value0, ListEventArgs<QueueStatistics> value1)
        {
            EventHandler<ListEventArgs<QueueStatistics>> handler = this.m_QueueStatisticsListChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Subscriptions use the same synchronized combine and remove as the other events.
        /// </summary>
        public event EventHandler<StatisticsDataEventArgs> StatisticsDataReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)] add
            {
                this.m_StatisticsDataReceived = (EventHandler<StatisticsDataEventArgs>) Delegate.Combine(this.m_StatisticsDataReceived, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)] remove
            {
                this.m_StatisticsDataReceived = (EventHandler<StatisticsDataEventArgs>) Delegate.Remove(this.m_StatisticsDataReceived, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Invokes the snapshot of m_StatisticsDataReceived with whatever sender and args are
        /// passed in.
        /// </summary>
        [SpecialName]
        protected void raise_StatisticsDataReceived(object value0, StatisticsDataEventArgs value1)
        {
            EventHandler<StatisticsDataEventArgs> handler = this.m_StatisticsDataReceived;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Completes a plain feature request on success: the handler receives null as its
        /// AgentException, and that null marks success.
        /// </summary>
        internal unsafe void OnAgentFeatureInvocationSucceeded(void* pContext)
        {
            AgentService.AgentServiceCompletionHandler handler;
            // The handler is read out before the AppContext_PopAgentService call on the same context, and pContext is
            // not touched after that call. A null handler means the result is silently dropped.
            handler = Module1.AppContext_GetAgentServiceHandler(pContext);
            Module1.AppContext_PopAgentService(pContext);
            if (handler != null)
            {
                handler(null);
            }
            // Keeps this instance reachable until the handler has returned.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Failure path of a plain feature request. The native failure code is cast to AgentError,
        /// keeping its numeric value, and wrapped in a new AgentException for the handler.
        /// </summary>
        internal unsafe void OnAgentFeatureInvocationFailed(etAgentFeatureInvocationFailure eFailure, void* pContext)
        {
            AgentService.AgentServiceCompletionHandler handler;
            // Same read-then-pop order as the success path; pContext is not used after the pop.
            handler = Module1.AppContext_GetAgentServiceHandler(pContext);
            Module1.AppContext_PopAgentService(pContext);
            if (handler != null)
            {
                handler(new AgentException((AgentError) eFailure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Uses the AppContext_GetAgentFeatureButtonLampHandler/AppContext_PopAgentFeatureButtonLamp pair where the plain completions use AppContext_GetAgentServiceHandler/AppContext_PopAgentService. The handler read here
        /// is an AgentFeatureButtonLampCompletionHandler, not an AgentServiceCompletionHandler.
        /// </summary>
        internal unsafe void OnAgentFeatureInvocationSucceededWithButtonLampState(etButtonLampState eButtonLamp, void* pContext)
        {
            // The success result carries only the lamp state; the failure overload below adds the
            // failure code to the same result type.
            AgentService.AgentFeatureButtonLampCompletionHandler handler;
            handler = Module1.AppContext_GetAgentFeatureButtonLampHandler(pContext);
            Module1.AppContext_PopAgentFeatureButtonLamp(pContext);
            if (handler != null)
            {
                handler(new AgentFeatureInvocationResultWithButtonLampState(eButtonLamp));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Failure still reports a lamp state, so the handler receives a result object rather than
        /// an exception, holding both the lamp state and the failure code.
        /// </summary>
        internal unsafe void OnAgentFeatureInvocationFailedWithButtonLampState(etButtonLampState eButtonLamp, etAgentFeatureInvocationFailure eFailure, void* pContext)
        {
            AgentService.AgentFeatureButtonLampCompletionHandler handler;
            // The handler comes from the button-lamp context pair, matching the success overload
            // above.
            handler = Module1.AppContext_GetAgentFeatureButtonLampHandler(pContext);
            Module1.AppContext_PopAgentFeatureButtonLamp(pContext);
            if (handler != null)
            {
                handler(new AgentFeatureInvocationResultWithButtonLampState(eButtonLamp, eFailure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Supervisor assistance uses its own handler type and context pair. On failure the handler
        /// receives null for the call and an AgentException built from the failure code.
        /// </summary>
        internal unsafe void OnSupervisorAssistanceRequestFailed(etAgentFeatureInvocationFailure failure, void* pContext)
        {
            AgentService.SupervisorAssistCompletionHandler handler;
            handler = Module1.AppContext_GetSupervisorAssistHandler(pContext);
            // Popped before the handler runs, so a handler that throws does not leave the context
            // in place.
            Module1.AppContext_PopSupervisorAssist(pContext);
            if (handler != null)
            {
                handler(null, new AgentException((AgentError) failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns a fresh copy wrapped read-only. Later changes to the backing list do not show in
        /// a collection already returned, and an empty list yields an empty collection.
        /// </summary>
        public ReadOnlyCollection<QueueStatistics> QueueStatisticsList
        {
            get
            {
                ReadOnlyCollection<QueueStatistics> onlys;
                lock (this.m_Lock)
                {
                    // Copying inside the lock stops a writer that holds m_Lock from changing the
                    // list mid-copy; AsReadOnly alone would only wrap the live list.
                    onlys = new List<QueueStatistics>(this.m_QueueStatisticsList).AsReadOnly();
                }
                GC.KeepAlive(this);
                return onlys;
            }
        }

        /// <summary>
        /// Maps the five known native states one to one. For example, eAgentStateAfterCallWork
        /// gives AfterCallWork.
        /// </summary>
        internal static AgentState AgentStateFromNative(etAgentState eAgentState)
        {
            switch (eAgentState)
            {
                case etAgentState.eAgentStateNone:
                    return Galdevia.ClientServices.AgentState.None;

                case etAgentState.eAgentStateAvailable:
                    return Galdevia.ClientServices.AgentState.Available;

                case etAgentState.eAgentStateOnCall:
                    return Galdevia.ClientServices.AgentState.OnCall;

                case etAgentState.eAgentStateAfterCallWork:
                    return Galdevia.ClientServices.AgentState.AfterCallWork;

                case etAgentState.eAgentStateAuxiliary:
                    return Galdevia.ClientServices.AgentState.Auxiliary;
            }
            // Any value outside the five cases, such as an out-of-range integer cast to
            // etAgentState, gives None, the same as eAgentStateNone.
            return Galdevia.ClientServices.AgentState.None;
        }

        /// <summary>
        /// Completion callback for button-lamp feature requests. It takes a result object instead
        /// of an exception, so the lamp state arrives on both success and failure.
        /// </summary>
        public delegate void AgentFeatureButtonLampCompletionHandler(AgentFeatureInvocationResultWithButtonLampState error);

        /// <summary>
        /// Completion callback for plain feature requests: null means success, and a non-null value
        /// carries the failure code.
        /// </summary>
        public delegate void AgentServiceCompletionHandler(AgentException error);

        /// <summary>
        /// Completion callback for supervisor assistance; on the failure path above,
        /// callWithSupervisor is null and error is set.
        /// </summary>
        public delegate void SupervisorAssistCompletionHandler(Call callWithSupervisor, AgentException error);
    }
}
