using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using clientsdk;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class contains methods and events for carrying out Call Feature operations.
    /// </summary>
    public partial class CallFeatureService
    {
        private readonly NativeHandleHolder m_pCallFeatureService;
        /// <summary>
        /// Keyed by int and sorted, so TeamButtons lists buttons in ascending key order; also
        /// serves as the lock object when the values are copied.
        /// </summary>
        private SortedDictionary<int, TeamButton> m_pTeamButtons;
        /// <summary>
        /// Holds the service observing handlers whose contexts are still outstanding. Membership
        /// decides which callback path a returned context takes, and the set is also the lock
        /// object for that lookup.
        /// </summary>
        private SortedSet<ServiceObservingCompletionHandler> m_pServiceObservingCompletionHandlers;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe CallFeatureService(void* pServiceSlot)
        {
            m_pCallFeatureService = new NativeHandleHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
            m_pTeamButtons = new SortedDictionary<int, TeamButton>();
            m_pServiceObservingCompletionHandlers = new SortedSet<ServiceObservingCompletionHandler>();
        }

        /// <summary>
        /// This function is the completion handler for feature methods.
        /// </summary>
        /// <param name="error">
        /// If the feature operation is successful, error will be null. If it fails, error 
        /// will be a FeatureException object with details of the failure.
        /// </param>
        public delegate void FeatureCompletionHandler(FeatureException error);

        /// <summary>
        /// This function is the completion handler for updating Auto Dial key.
        /// </summary>
        /// <param name="error">
        /// If the feature operation is successful, error will be null. If it fails, error 
        /// will be a AutodialErrorEventArgs object with details of the failure.
        /// </param>
        public delegate void AutodialUpdateCompletionHandler(AutodialErrorEventArgs error);

        /// <summary>
        /// This function is the completion handler for feature methods whose completion requires A FeatureLabel to be provided.
        /// </summary>
        /// <param name="error">
        /// If the feature operation is successful, error will be null. If it fails, error 
        /// will be a FeatureLabelErrorEventArgs object with details of the failure.
        /// </param>
        public delegate void FeatureLabelCompletionHandler(FeatureLabelErrorEventArgs error);

        /// <summary>
        /// This event is raised when the Call Feature service is available.
        /// </summary>
        public event EventHandler CallFeatureServiceAvailable;

        /// <summary>
        /// This event is raised when the Call Feature service is unavailable.
        /// </summary>
        public event EventHandler CallFeatureServiceUnavailable;

        /// <summary>
        /// This event is raised when the capability of a feature changes.
        /// </summary>
        public event EventHandler<FeatureTypeEventArgs> FeatureCapabilityChanged;

        /// <summary>
        /// This event is raised when the status of a feature changes.
        /// </summary>
        public event EventHandler<FeatureStatusEventArgs> FeatureStatusChanged;

        /// <summary>
        /// This event is raised when the list of available features change.
        /// </summary>
        public event EventHandler FeatureListChanged;

        /// <summary>
        /// This event is raised when the send all calls status changes.
        /// </summary>
        public event EventHandler<ExtensionToggleFeatureEventArgs> SendAllCallsStatusChanged;

        /// <summary>
        /// This event is raised when the call forwarding status changes.
        /// </summary>
        public event EventHandler<ForwardingFeatureEventArgs> CallForwardingStatusChanged;

        /// <summary>
        /// This event is raised when the call forwarding busy no answer status changes.
        /// </summary>
        public event EventHandler<ForwardingFeatureEventArgs> CallForwardingBusyNoAnswerStatusChanged;

        /// <summary>
        /// This event is raised when the enhanced call forwarding status changes.
        /// </summary>
        public event EventHandler<EnhancedCallForwardingFeatureEventArgs> EnhancedCallForwardingStatusChanged;

        /// <summary>
        /// This event is raised when the EC500 status changes.
        /// </summary>
        public event EventHandler<ToggleFeatureEventArgs> EC500StatusChanged;

        /// <summary>
        /// This event is raised when the auto callback status changes.
        /// </summary>
        public event EventHandler<ToggleFeatureEventArgs> AutoCallbackStatusChanged;

        /// <summary>
        /// This event is raised when the auto callback list of stations changes.
        /// </summary>
        public event EventHandler<StringListEventArgs> AutoCallbackListChanged;

        /// <summary>
        /// This event is raised when the busy indicator status of a contact changes.
        /// </summary>
        public event EventHandler<BusyIndicator> BusyIndicatorChanged;

        /// <summary>
        /// This event is raised when the call pickup alert indicator status changes.
        /// </summary>
        public event EventHandler<CallPickupAlertEventArgs> CallPickupAlertStatusChanged;

        /// <summary>
        /// This event is raised when the crisis alert status changes.
        /// </summary>
        public event EventHandler<CrisisAlert> CrisisAlertStatusChanged;

        /// <summary>
        /// This method inovokes a feature that doesn't require a FeatureInvocationParameters object to invoke.
        /// </summary>
        /// <param name="featureType">the FeatureType to invoke.</param>
        /// <param name="completionHandler">A completion handler function</param>
        public void InvokeFeature(FeatureType featureType, FeatureCompletionHandler completionHandler)
        {
            // A null parameters object is passed for features that take none.
            InvokeFeature(featureType, null, completionHandler);
        }

        /// <summary>
        /// This property returns the capability of SendAllCalls for the primary extension.
        /// </summary>
        public Capability SendAllCallsCapability
        {
            get
            {
                // Passing null as the extension selects the primary extension, as with the other
                // null arguments in this group of members.
                return GetSendAllCallsCapability(null);
            }
        }

        /// <summary>
        /// This property indicates whether SendAllCalls is enabled or not, for primary extension.
        /// </summary>
        public bool SendAllCallsEnabled
        {
            // U1 marshals the bool as a single byte when it crosses into native code.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return IsSendAllCallsEnabled(null);
            }
        }

        /// <summary>
        /// This method allows the user to enable or disable SendAllCalls for the primary extension.
        /// </summary>
        /// <param name="enabled">True to enable SendAllCalls. False to disable SendAllCalls.</param>
        /// <param name="completionHandler">a completion handler function</param>
        public void EnableSendAllCalls([MarshalAs(UnmanagedType.U1)]bool enabled, FeatureCompletionHandler completionHandler)
        {
            EnableSendAllCalls(null, enabled, completionHandler);
        }

        /// <summary>
        /// This property returns the capability of CallForwarding for the primary extension.
        /// </summary>
        public Capability CallForwardingCapability
        {
            get
            {
                return GetCallForwardingCapability(null);
            }
        }

        /// <summary>
        /// This property indicates whether CallForwarding is enabled or not, for primary extension.
        /// </summary>
        public bool CallForwardingEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return IsCallForwardingEnabled(null);
            }
        }

        /// <summary>
        /// This property indicates the CallForwarding destination, for primary extension.
        /// </summary>
        public String CallForwardingDestination
        {
            get
            {
                return GetCallForwardingDestination(null);
            }
        }

        /// <summary>
        /// This method allows the user to enable or disable CallForwarding and provide a destination for call forwarding.
        /// </summary>
        /// <param name="enabled">False to disable forwarding and true to enable forwarding.</param>
        /// <param name="destination">
        /// The destination phonenumber if enabling forwarding. This parameter is considered only when enabled is true. 
        /// An empty string : Do not change the existing destination.
        /// </param>
        /// <param name="completionHandler">a completion handler function</param>
        public void EnableCallForwarding([MarshalAs(UnmanagedType.U1)]bool enabled, String destination, FeatureCompletionHandler completionHandler)
        {
            EnableCallForwarding(null, enabled, destination, completionHandler);
        }

        /// <summary>
        /// This property returns the capability of CallForwardingBusyNoAnswer for the primary extension.
        /// </summary>
        public Capability CallForwardingBusyNoAnswerCapability
        {
            get
            {
                return GetCallForwardingBusyNoAnswerCapability(null);
            }
        }

        /// <summary>
        /// This property indicates whether CallForwardingBusyNoAnswer is enabled or not, for primary extension.
        /// </summary>
        public bool CallForwardingBusyNoAnswerEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return IsCallForwardingBusyNoAnswerEnabled(null);
            }
        }

        /// <summary>
        /// This property indicates the CallForwardingBusyNoAnswer destination, for primary extension.
        /// </summary>
        public String CallForwardingBusyNoAnswerDestination
        {
            get
            {
                return GetCallForwardingBusyNoAnswerDestination(null);
            }
        }

        /// <summary>
        /// This method allows the user to enable or disable Call-Forwarding-BusyNoAnswer and provide a destination for call-forwarding-busy-no-answer.
        /// </summary>
        /// <param name="enabled">False to disable forwarding and true to enable forwarding.</param>
        /// <param name="destination">
        /// The destination phonenumber if enabling forwarding. This parameter is considered only when enabled is true. 
        /// An empty string : Do not change the existing destination.
        /// </param>
        /// <param name="completionHandler">a completion handler function</param>
        public void EnableCallForwardingBusyNoAnswer([MarshalAs(UnmanagedType.U1)]bool enabled, String destination, FeatureCompletionHandler completionHandler)
        {
            EnableCallForwardingBusyNoAnswer(null, enabled, destination, completionHandler);
        }

        /// <summary>
        /// This property returns the capability of Enhanced Call Forwarding.
        /// </summary>
        public Capability EnhancedCallForwardingCapability
        {
            get
            {
                return GetEnhancedCallForwardingCapability(null);
            }
        }

        /// <summary>
        /// This property indicates the enhanced call forwarding status, for primary extension.
        /// </summary>
        public EnhancedCallForwardingStatus EnhancedCallForwardingStatus
        {
            get
            {
                return GetEnhancedCallForwardingStatus(null);
            }
        }

        /// <summary>
        /// This method allows the user to set enhanced call forwarding status for primary extension.
        /// </summary>
        /// <param name="callForwardingStatus">status that indicates the new Enhanced Call Forwarding status.</param>
        /// <param name="completionHandler">a completion handler function</param>
        public void SetEnhancedCallForwardingStatus(EnhancedCallForwardingStatus callForwardingStatus, FeatureCompletionHandler completionHandler)
        {
            SetEnhancedCallForwardingStatus(null, callForwardingStatus, completionHandler);
        }

        /// <summary>
        /// This method allows the user to enable or disable extension to cellular EC500 for primary extension.
        /// </summary>
        /// <param name="enabled">True to enable Extension to cellular.  False to disable Extension to cellular.</param>
        /// <param name="completionHandler">a completion handler function</param>
        public void EnableEC500([MarshalAs(UnmanagedType.U1)]bool enabled, FeatureCompletionHandler completionHandler)
        {
            EnableEC500(enabled, "", completionHandler);
        }


        /// <summary>
        /// This method allows the user to unpark a call for primary extension.
        /// </summary>
        /// <param name="completionHandler">a completion handler function</param>
        public void UnparkCall(FeatureCompletionHandler completionHandler)
        {
            UnparkCall(null, completionHandler);
        }


        /// <summary>
        /// This property indicates whether AutoCallback is enabled or not, for primary extension.
        /// </summary>
        public bool AutoCallbackEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return IsAutoCallbackEnabled("");
            }
        }

        /// <summary>
        /// This method allows the user to enable or disable AutoCallback for the primary extension.
        /// </summary>
        /// <param name="enabled">True to enable AutoCallback. False to disable AutoCallback.</param>
        /// <param name="completionHandler">a completion handler function</param>
        public void EnableAutoCallback([MarshalAs(UnmanagedType.U1)]bool enabled, FeatureCompletionHandler completionHandler)
        {
            EnableAutoCallback(enabled, "", completionHandler);
        }

        /// <summary>
        /// This event is raised when the team button configuration is changed on the server.
        /// </summary>
        public event EventHandler TeamButtonsChanged;

        /// <summary>
        /// This property returns the collection of team buttons configured for the user's primary extension.
        /// </summary>

        public ReadOnlyCollection<TeamButton> TeamButtons
        {
            get
            {
                // Refreshes the cache on every read, then copies the values under the lock. The
                // returned list keeps its membership even when OnTeamButtonsChanged refreshes the
                // cache later.
                UpdateTeamButtonsCollection();
                lock (m_pTeamButtons)
                {
                    return new List<TeamButton>(m_pTeamButtons.Values).AsReadOnly();
                }
            }
        }

        /// <summary>
        /// This event is raised when the busy status of a team button changes.
        /// </summary>
        public event EventHandler<TeamButton> TeamButtonBusyStatusChanged;

        /// <summary>
        /// This event is raised when a new incoming call arrives at a team button.
        /// </summary>
        public event EventHandler<TeamButtonIncomingCallEventArgs> IncomingTeamButtonCallAdded;

        /// <summary>
        /// This event is raised when an existing incoming call at a team button is updated.
        /// </summary>
        public event EventHandler<TeamButtonIncomingCallEventArgs> IncomingTeamButtonCallUpdated;

        /// <summary>
        /// This event is raised when an existing incoming call at a team button is removed.
        /// </summary>
        public event EventHandler<TeamButtonIncomingCallEventArgs> IncomingTeamButtonCallRemoved;

        /// <summary>
        /// This event is raised when the call forwarding state on a team button changes.
        /// </summary>
        public event EventHandler<TeamButton> TeamButtonForwardingStatusChanged;

        /// <summary>
        /// This event is raised when the MaliciousCallTrace Status changes.
        /// </summary>
        public event EventHandler<ToggleFeatureEventArgs> MaliciousCallTraceStatusChanged;

        /// <summary>
        /// This event is raised when the ServiceObserving is enabled.
        /// </summary>
        public event EventHandler<ServiceObservingEventArgs> ServiceObservingEnabled;

        /// <summary>
        /// This event is raised when the ServiceObserving is disabled.
        /// </summary>
        public event EventHandler ServiceObservingDisabled;

        /// <summary>
        /// This event is raised when the ServiceObserving status changes.
        /// </summary>
        public event EventHandler<ServiceObservingStatusParameters> ServiceObservingStatusChanged;

        /// <summary>
        /// This function is the completion handler for service observing methods.
        /// </summary>
        /// <param name="error">
        /// The feature error.
        /// If the feature operation is successful, error will be null. If it fails, error 
        /// will be a FeatureException object with details of the failure.
        /// </param>
        /// <param name="serviceObservingError">
        /// The service observing error. 
        /// If the feature operation is successful, this will be null.
        /// </param>
        public delegate void ServiceObservingCompletionHandler(FeatureException error, ServiceObservingErrorEventArgs serviceObservingError);

        /// <summary>
        /// This event is raised when in case of ServiceObserving failure.
        /// </summary>
        [System.Obsolete("This event is deprecated. Raised only if service observing feature is invoked using deprecated methods.")]
        public event EventHandler<ServiceObservingErrorEventArgs> ServiceObservingError;

        /// <summary>
        /// This event is raised when the SendNN status changes.
        /// </summary>
        public event EventHandler<SendNNStatusChangedEventArgs> SendNNStatusChanged;

        /// <summary>
        /// Wraps an autodial completion handler as a native context pointer; a null handler yields
        /// a null context.
        /// </summary>
        internal unsafe void* AutodialUpdateCompletionHandlerToContextPointer(AutodialUpdateCompletionHandler completionHandler)
        {
            if (completionHandler == null)
            {
                return (void*)null;
            }

            // Allocates a native block holding one pointer: the GCHandle of the delegate. The
            // handle keeps the delegate alive while the native layer holds the context, until
            // AutodialUpdateCompletionHandlerFromContextPointer frees it.
            void* context = global::Module1.@new(4u);
            try
            {
                // If the native allocation returns null, null is returned, the same value as for
                // no handler, so the FromContextPointer side returns null and the caller's handler
                // is never invoked.
                if (context != null)
                {
                    *(void**)context = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToPointer();
                }
                return context;
            }
            catch
            {
                // Frees the block if GCHandle.Alloc or the write throws, so a failed conversion
                // leaves no native block behind; the exception is then rethrown.
                global::Module1.delete(context, 4u);
                throw;
            }
        }

        /// <summary>
        /// Consumes a context made by AutodialUpdateCompletionHandlerToContextPointer: reads the
        /// delegate, then frees its GCHandle and the block. Call it at most once per context,
        /// because a second call would read freed memory.
        /// </summary>
        internal unsafe AutodialUpdateCompletionHandler AutodialUpdateCompletionHandlerFromContextPointer(void* completionHandler)
        {
            if (completionHandler == null)
            {
                return null;
            }

            // The delegate must be read before removeHandle, which releases the handle it comes
            // from.
            AutodialUpdateCompletionHandler handler = Module1.getContext((AutodialUpdateContext*)completionHandler);
            Module1.removeHandle((AutodialUpdateContext*)completionHandler);
            Module1.delete(completionHandler, 4u);
            return handler;
        }

        /// <summary>
        /// Same context scheme as for autodial handlers, applied to FeatureLabelCompletionHandler.
        /// </summary>
        internal unsafe void* FeatureLabelCompletionHandlerToContextPointer(FeatureLabelCompletionHandler completionHandler)
        {
            if (completionHandler == null)
            {
                return null;
            }

            void* context = global::Module1.@new(4u);
            try
            {
                if (context != null)
                {
                    *(void**)context = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToPointer();
                }
                return context;
            }
            catch
            {
                global::Module1.delete(context, 4u);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of FeatureLabelCompletionHandlerToContextPointer. It consumes and frees the
        /// context, so use it once per context.
        /// </summary>
        internal unsafe FeatureLabelCompletionHandler FeatureLabelCompletionHandlerFromContextPointer(void* completionHandler)
        {
            if (completionHandler == null)
            {
                return null;
            }

            FeatureLabelCompletionHandler handler = Module1.getContext((FeatureLabelCompletionContext*)completionHandler);

            Module1.removeHandle((FeatureLabelCompletionContext*)completionHandler);
            Module1.delete(completionHandler, 4u);

            return handler;
        }

        /// <summary>
        /// Turns a native context back into a service observing completion handler, and frees the
        /// context only when the handler is one this service registered. Returns null for a null
        /// context or an unregistered handler.
        /// </summary>
        internal unsafe ServiceObservingCompletionHandler ServiceObservingCompletionHandlerFromContextPointer(void* completionHandler)
        {
            if (completionHandler == null)
            {
                return null;
            }

            // The lock serializes lookups against the set of handlers registered through the
            // service observing API, so two native callbacks cannot both consume the same context.
            lock (m_pServiceObservingCompletionHandlers)
            {
                ServiceObservingCompletionHandler handler = Module1.serviceObservingGetContext((ServiceObservingCompletionContext*)completionHandler);
                // A handler missing from the set means the context was made for a plain
                // FeatureCompletionHandler by the obsolete methods. That context is left untouched
                // and null is returned, so the caller can still pass the same pointer to
                // CompletionHandlerFromContextPointer. Freeing it here would make that fallback
                // read released memory.
                if (!m_pServiceObservingCompletionHandlers.Contains(handler))
                {
                    return null;
                }

                // Release order matters: the delegate was read first, then its GCHandle is freed,
                // then the native block, and last the set entry. After this the context pointer
                // must not be used again.
                Module1.serviceObservingRemoveHandle((ServiceObservingCompletionContext*)completionHandler);
                Module1.delete(completionHandler, 4u);
                m_pServiceObservingCompletionHandlers.Remove(handler);

                return handler;
            }
        }

        internal void OnCallFeatureServiceAvailable()
        {
            EventHandler tmpEventHandler;
            EventArgs evntArgs = EventArgs.Empty;

            // Copying the event into a local first means a subscriber that unsubscribes between
            // the null check and the call cannot cause a NullReferenceException. Every raiser
            // below follows this pattern.
            tmpEventHandler = CallFeatureServiceAvailable;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal void OnCallFeatureServiceUnavailable()
        {
            EventHandler tmpEventHandler;
            EventArgs evntArgs = EventArgs.Empty;

            tmpEventHandler = CallFeatureServiceUnavailable;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this,evntArgs);
            }
        }

        internal unsafe void OnFeatureCapabilityChanged(clientsdk.etFeatureType eFeatureType)
        {
            // Capability changes for an undefined feature type are dropped without raising an
            // event.
            if (eFeatureType == clientsdk.etFeatureType.eFEAT_UNDEFINED)
            {
                return;
            }

            EventHandler<FeatureTypeEventArgs> tmpEventHandler;

            FeatureTypeEventArgs evntArgs = new FeatureTypeEventArgs(eFeatureType);

            tmpEventHandler = FeatureCapabilityChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnFeatureStatusChanged(clientsdk.CFeatureStatusParams* featureStatus)
        {
            // Status updates for an undefined feature type are dropped without raising an event.
            if (featureStatus->FeatureType_ == clientsdk.etFeatureType.eFEAT_UNDEFINED)
            {
                return;
            }

            EventHandler<FeatureStatusEventArgs> tmpEventHandler;

            FeatureStatusEventArgs evntArgs = new FeatureStatusEventArgs(new FeatureStatusParameters(featureStatus));
                
            tmpEventHandler = FeatureStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal void OnFeatureListChanged()
        {
            EventHandler tmpEventHandler;
            EventArgs evntArgs = EventArgs.Empty;

            tmpEventHandler = FeatureListChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnFeatureInvocationSuccess(clientsdk.CFeatureInvocation* featureInvocation)
        {
            // The context is freed here, so the completion handler runs at most once per
            // invocation; success reports a null error.
            FeatureCompletionHandler completionHandler = CompletionHandlerFromContextPointer(featureInvocation->pContext);
            if (completionHandler != null)
            {
                completionHandler(null);
            }
        }

        internal unsafe void OnFeatureInvocationFailed(clientsdk.CFeatureInvocationFailure* failure)
        {
            // Failure details become a FeatureException, and the context is freed the same way as
            // on success.
            FeatureCompletionHandler completionHandler = CompletionHandlerFromContextPointer(failure->pContext);
            if (completionHandler != null)
            {
                completionHandler(new FeatureException(failure));
            }
        }

        /// <summary>
        /// The native extension string is converted to a managed string before any handler runs.
        /// </summary>
        internal unsafe void OnSendAllCallsStatusChanged([MarshalAs(UnmanagedType.U1)]bool bEnabled, NativeStd.NativeString* sExtension)
        {
            EventHandler<ExtensionToggleFeatureEventArgs> tmpEventHandler;

            ExtensionToggleFeatureEventArgs evntArgs = new ExtensionToggleFeatureEventArgs(bEnabled, Module1.STLStringToString(sExtension));

            tmpEventHandler = SendAllCallsStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnCallForwardingStatusChanged([MarshalAs(UnmanagedType.U1)]bool bEnabled, NativeStd.NativeString* sExtension, NativeStd.NativeString* sDestination)
        {
            EventHandler<ForwardingFeatureEventArgs> tmpEventHandler;

            ForwardingFeatureEventArgs evntArgs = new ForwardingFeatureEventArgs(bEnabled, Module1.STLStringToString(sExtension), Module1.STLStringToString(sDestination));

            tmpEventHandler = CallForwardingStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnEnhancedCallForwardingStatusChanged([MarshalAs(UnmanagedType.U1)]bool bEnabled, NativeStd.NativeString* sExtension, clientsdk.CEnhancedCallForwardingStatus* enhancedCallForwardingStatus)
        {
            EventHandler<EnhancedCallForwardingFeatureEventArgs> tmpEventHandler;

            EnhancedCallForwardingFeatureEventArgs evntArgs = new EnhancedCallForwardingFeatureEventArgs(Module1.STLStringToString(sExtension), new EnhancedCallForwardingStatus(enhancedCallForwardingStatus));

            tmpEventHandler = EnhancedCallForwardingStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnCallForwardingBusyNoAnswerStatusChanged([MarshalAs(UnmanagedType.U1)]bool bEnabled, NativeStd.NativeString* sExtension, NativeStd.NativeString* sDestination)
        {
            EventHandler<ForwardingFeatureEventArgs> tmpEventHandler;
            ForwardingFeatureEventArgs evntArgs = new ForwardingFeatureEventArgs(bEnabled, Module1.STLStringToString(sExtension), Module1.STLStringToString(sDestination));

            tmpEventHandler = CallForwardingBusyNoAnswerStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal void OnEC500StatusChanged([MarshalAs(UnmanagedType.U1)]bool bEnabled)
        {
            EventHandler<ToggleFeatureEventArgs> tmpEventHandler;
            ToggleFeatureEventArgs evntArgs = new ToggleFeatureEventArgs(bEnabled);

            tmpEventHandler = EC500StatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }


        internal void OnAutoCallbackStatusChanged([MarshalAs(UnmanagedType.U1)]bool bEnabled)
        {
            EventHandler<ToggleFeatureEventArgs> tmpEventHandler;
            ToggleFeatureEventArgs evntArgs = new ToggleFeatureEventArgs(bEnabled);

            tmpEventHandler = AutoCallbackStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnAutoCallbackListChanged(NativeStd.NativeCertificateVector* autoCallbackList)
        {
            // An empty native range, where begin_ equals end_, yields an empty list, and the event
            // is still raised with it.
            List<String> stations = new List<string>();

            // Loop through and add all the stations
            for (NativeStd.NativeString* it = autoCallbackList->begin_; it != autoCallbackList->end_; ++it)
            {
                stations.Add(Module1.STLStringToString(it));
            }

            // Generate event
            EventHandler<StringListEventArgs> tmpEventHandler;

            StringListEventArgs evntArgs = new StringListEventArgs(stations);

            tmpEventHandler = AutoCallbackListChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnBusyIndicatorChanged(clientsdk.CBusyIndicator* busyIndicator)
        {
            EventHandler<BusyIndicator> tmpEventHandler;

            BusyIndicator evntArgs = new BusyIndicator(busyIndicator);

            tmpEventHandler = BusyIndicatorChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnCallPickupFeatureStatusChanged(clientsdk.CFeatureStatusParams* featureStatus)
        {
            EventHandler<CallPickupAlertEventArgs> tmpEventHandler;

            CallPickupAlertEventArgs evntArgs = new CallPickupAlertEventArgs(featureStatus);

            tmpEventHandler = CallPickupAlertStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        /// <summary>
        /// Frees the autodial context and runs the handler with a null error; a null handler means
        /// the caller passed none.
        /// </summary>
        internal unsafe void OnUpdateAutodialSuccess(void* pContext)
        {
            AutodialUpdateCompletionHandler completionHandler = 
                AutodialUpdateCompletionHandlerFromContextPointer(pContext);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
        }

        internal unsafe void OnUpdateAutodialFailure(clientsdk.AutodialError* error, void* pContext)
        {
            AutodialUpdateCompletionHandler completionHandler =
                AutodialUpdateCompletionHandlerFromContextPointer(pContext);

            if (completionHandler != null)
            {
                // The native error is wrapped in AutodialErrorEventArgs; the context has already
                // been freed at this point.
                completionHandler(new AutodialErrorEventArgs(error));
            }
        }

        internal void OnTeamButtonsChanged()
        {
            // The cache is refreshed before subscribers are told, so a handler that reads it sees
            // the new configuration.
            UpdateTeamButtonsCollection();
            EventHandler tmpEventHandler;
            EventArgs evntArgs = EventArgs.Empty;

            tmpEventHandler = TeamButtonsChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal void OnMaliciousCallTraceStatusChanged([MarshalAs(UnmanagedType.U1)]bool bIsStatusOn)
        {
            EventHandler<ToggleFeatureEventArgs> tmpEventHandler;
            ToggleFeatureEventArgs evntArgs = new ToggleFeatureEventArgs(bIsStatusOn);

            tmpEventHandler = MaliciousCallTraceStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        internal unsafe void OnServiceObservingEnabled(NativeStd.NativeString* sSOEntity, clientsdk.etServiceObservingType eSOType, clientsdk.etButtonLampState eButtonLamp)
        {
            EventHandler<ServiceObservingEventArgs> tmpEventHandler;
            ServiceObservingEventArgs eventArgs = new ServiceObservingEventArgs(sSOEntity, eSOType, eButtonLamp);

            tmpEventHandler = ServiceObservingEnabled;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, eventArgs);
            }
        }

        internal void OnServiceObservingDisabled()
        {
            EventHandler tmpEventHandler;
            EventArgs eventArgs = EventArgs.Empty;

            tmpEventHandler = ServiceObservingDisabled;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, eventArgs);
            }
        }

        internal unsafe void OnServiceObservingStatusChanged(clientsdk.CServiceObservingFeatureStatusParameters* serviceObservingFeatureStatusParameters)
        {
            EventHandler<ServiceObservingStatusParameters> tmpEventHandler;

            ServiceObservingStatusParameters evntArgs = new ServiceObservingStatusParameters(serviceObservingFeatureStatusParameters);

            tmpEventHandler = ServiceObservingStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        /// <summary>
        /// The service observing handler is tried first. Only if the context is not one of its
        /// registrations is it treated as an obsolete FeatureCompletionHandler context, so each
        /// context is consumed by at most one of the two paths.
        /// </summary>
        internal unsafe void OnServiceObservingSuccess(clientsdk.CFeatureInvocation* featureInvocation)
        {
            ServiceObservingCompletionHandler serviceObservingCompletionHandler = ServiceObservingCompletionHandlerFromContextPointer(featureInvocation->pContext);

            if (serviceObservingCompletionHandler != null)
            {
                // Success reports null for both the feature error and the service observing error.
                serviceObservingCompletionHandler(null, null);
            }
            else
            {
                // Invoke the obsolete API's completion handler, if non-null.
                FeatureCompletionHandler completionHandler = CompletionHandlerFromContextPointer(featureInvocation->pContext);
                if (completionHandler != null)
                {
                    completionHandler(null);
                }
            }
        }

        internal unsafe void OnServiceObservingFailed(clientsdk.CFeatureInvocationFailure* failure, clientsdk.CServiceObservingError* serviceObservingError)
        {
            // Same two-path lookup as on success; the new-style handler receives both the feature
            // failure and the service observing error.
            ServiceObservingCompletionHandler serviceObservingCompletionHandler = ServiceObservingCompletionHandlerFromContextPointer(failure->pContext);

            if (serviceObservingCompletionHandler != null)
            {
                serviceObservingCompletionHandler(new FeatureException(failure), new ServiceObservingErrorEventArgs(serviceObservingError));
            }
            else
            {
                // On the obsolete path the completion handler is invoked, and the error details
                // reach the caller only through the ServiceObservingError event below. That event
                // is raised only when such a handler existed.
                FeatureCompletionHandler completionHandler = CompletionHandlerFromContextPointer(failure->pContext);
                if (completionHandler != null)
                {
                    completionHandler(null);

                    // Invoke obsolete api to raise ServiceObservingError event.
                    EventHandler<ServiceObservingErrorEventArgs> tmpEventHandler;
                    ServiceObservingErrorEventArgs eventArgs = new ServiceObservingErrorEventArgs(serviceObservingError);

                    tmpEventHandler = ServiceObservingError;
                    if (tmpEventHandler != null)
                    {
                        tmpEventHandler(this, eventArgs);
                    }
                }
            }
        }

        internal unsafe void OnSendNNStatusChanged([MarshalAs(UnmanagedType.U1)]bool bEnabled, NativeStd.NativeString* sExtension)
        {
            EventHandler<SendNNStatusChangedEventArgs> tmpEventHandler;
            SendNNStatusChangedEventArgs evntArgs = new SendNNStatusChangedEventArgs(bEnabled, Module1.STLStringToString(sExtension));

            tmpEventHandler = SendNNStatusChanged;
            if (tmpEventHandler != null)
            {
                tmpEventHandler(this, evntArgs);
            }
        }

        CallRecordingActionType ToCallRecordingActionType
            (etCallRecordingActionType nativeSourceType)
	    {
		    // Any unrecognized native value maps to StartRecording, the same default the reverse
		    // mapping uses, so an unknown action reads as a start request.
		    switch (nativeSourceType)
		    {
		        case etCallRecordingActionType.eSTART_CALL_RECORDING:
			        return CallRecordingActionType.StartRecording;
		        case etCallRecordingActionType.eSTOP_CALL_RECORDING:
			        return CallRecordingActionType.StopRecording;
		        case etCallRecordingActionType.ePAUSE_CALL_RECORDING:
			        return CallRecordingActionType.PauseRecording;
		        case etCallRecordingActionType.eRESUME_CALL_RECORDING:
			        return CallRecordingActionType.ResumeRecording;
		        default:
			        return CallRecordingActionType.StartRecording;
		    }
	    }

        clientsdk.etCallRecordingActionType 
            ToNativeCallRecordingActionType(CallRecordingActionType sourceType)
        {
		    // Any value outside the four known actions maps to the native start action.
		    switch (sourceType)
		    {
		        case CallRecordingActionType.StartRecording:
			        return etCallRecordingActionType.eSTART_CALL_RECORDING;
		        case CallRecordingActionType.StopRecording:
			        return etCallRecordingActionType.eSTOP_CALL_RECORDING;
		        case CallRecordingActionType.PauseRecording:
			        return etCallRecordingActionType.ePAUSE_CALL_RECORDING;
		        case CallRecordingActionType.ResumeRecording:
			        return etCallRecordingActionType.eRESUME_CALL_RECORDING;
		        default:
			        return etCallRecordingActionType.eSTART_CALL_RECORDING;
		    }
	    }

        /// <summary>
        /// Wraps a FeatureCompletionHandler for the native layer. Each non-null result must later
        /// pass through CompletionHandlerFromContextPointer exactly once; otherwise the GCHandle
        /// keeps the delegate alive and the block is never freed.
        /// </summary>
        private unsafe void* CompletionHandlerToContextPointer(FeatureCompletionHandler completionHandler)
        {
            if (completionHandler == null)
            {
                return (void*)null;
            }

            void* context = global::Module1.@new(4u);
            try
            {
                if (context != null)
                {
                    *(void**)context = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToPointer();
                }
                return context;
            }
            catch
            {
                global::Module1.delete(context, 4u);
                throw;
            }
        }

        /// <summary>
        /// Consumes a context from CompletionHandlerToContextPointer. A null context, as made for a
        /// null handler, yields null, and the operation then completes without a callback.
        /// </summary>
        private unsafe FeatureCompletionHandler CompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext == null)
            {
                return null;
            }

            FeatureCompletionHandler handler = Module1.getContext((FeatureCompletionContext*)pContext);

            Module1.removeHandle((FeatureCompletionContext*)pContext);
            Module1.delete(pContext, 4u);

            return handler;
        }
    }
}
