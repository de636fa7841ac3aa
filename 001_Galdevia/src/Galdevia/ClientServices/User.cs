/*
 * The User class wraps a native identity pointer and turns callbacks from the native client
 * library into .NET events for the application. The constructor stores the pointer in a
 * NativeHandleOwner together with a receiver that NativeModule gets for this instance, creates the
 * lock, keeps the engine value and then calls CreateServices. Each internal On... method builds
 * event arguments from native pointers or plain values, copies the matching event delegate into a
 * local and invokes it only when a handler is attached. The only callback state this class keeps
 * is the signaling server group, which is replaced under m_SyncLock before its event is raised.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Galdevia.ClientServices
{

    using Spaces = Galdevia.ClientServices.Spaces;
    using NativeStd;
    using clientsdk;
    
    public partial class User
    {
        /// <summary>
        /// Owns the native identity pointer and the receiver that is paired with it. It is readonly
        /// and assigned once in the constructor.
        /// </summary>
        private readonly NativeHandleOwner m_pUser;
        /// <summary>
        /// Lock object used only around the replacement of m_pSignalingServerGroup in
        /// OnSignalingServerGroupReceived.
        /// </summary>
        private object m_SyncLock;
        /// <summary>
        /// The latest server group from the native side. It stays null until the first
        /// OnSignalingServerGroupReceived call, and each later call replaces it.
        /// </summary>
        private SignalingServerGroup m_pSignalingServerGroup;
        private CallFeatureService m_pCallFeatureService;
        private CallService m_pCallService;
        private CollaborationService m_pCollaborationService;
        private ContactService m_pContactService;
        private MessagingService m_pMessagingService;
        private PresenceService m_pPresenceService;
        private SharedControlService m_pSharedControlService;
        private VisualVoiceMailService m_pVisualVoiceMailService;
        private VoiceMessagingService m_pVoiceMessagingService;
        private CallLogService m_pCallLogService;
        private UnifiedPortalService m_pUnifiedPortalService;
        private Spaces::ISpacesService m_pSpacesService;
        private OtherPhoneService m_pOtherPhoneService;
        private HIDService m_pHIDService;
        private AgentService m_pAgentService;
        private ExportService m_pExportService;
        private ButtonModuleService m_pButtonModuleService;
        private ExchangeService m_pExchangeService;
        /// <summary>
        /// Engine value passed to the constructor, held boxed as System.ValueType.
        /// </summary>
        private System.ValueType m_nativeEngine;

        //
        // Summary:
        //     Event for when registration is starting with the Galdevia Product.
        public event EventHandler<SignalingServerEventArgs> RegistrationInProgress;

        //
        // Summary:
        //     Event for when registration is successful with the Galdevia Product.
        public event EventHandler<SignalingServerEventArgs> RegistrationSuccessful;

        //
        // Summary:
        //     Event for when a reboot is requested by the Galdevia Product.
        public event EventHandler RebootRequested;

        //
        // Summary:
        //     Event for when a configuration reload is requested by the Galdevia Product.
        public event EventHandler<ReloadRequestEventArgs> ConfigurationReloadRequested;

        //
        // Summary:
        //     Event for triggering the handling of the provisioning information received for
        //     registration when a list of signaling servers is received .
        public event EventHandler<SignalingServerGroupEventArgs> SignalingServerGroupReceived;

        //
        // Summary:
        //     Event for when a configuration group id is received.
        public event EventHandler<IntegerEventArgs> ConfigurationGroupIdReceived;

        //
        // Summary:
        //     Event for when registration process finishes successfully on all registration
        //     servers.
        public event EventHandler AllRegistrationsSuccessful;

        //
        // Summary:
        //     Event for when a registration failure occurs with this Galdevia Client Application
        //     on one of the registration servers.
        public event EventHandler<RegistrationFailureEventArgs> RegistrationFailed;

        //
        // Summary:
        //     Event for when registration process has failed on all registration servers.
        //
        //
        // Remarks:
        //     If the state of the Galdevia Client Application does not allow retry, or the Galdevia
        //     Client Application has already reached the maximum number of retries, bWillRetry
        //     will be set to false. Otherwise, registration will be attempted again.
        public event EventHandler<AllRegistrationsFailureEventArgs> AllRegistrationsFailed;

        //
        // Summary:
        //     Event for when unregistration process begins. This event happens once, but before
        //     unregistration to all registration servers.
        public event EventHandler<SignalingServerEventArgs> UnregistrationInProgress;

        //
        // Summary:
        //     Event for when unregistration is successful.
        public event EventHandler<SignalingServerEventArgs> UnregistrationSuccessful;

        //
        // Summary:
        //     Event for when unregistration fails for this Galdevia Client Application on one
        //     of the registration servers.
        public event EventHandler<RegistrationFailureEventArgs> UnregistrationFailed;

        //
        // Summary:
        //     Event for when unregistration process has completed to all registration servers.
        public event EventHandler UnregistrationComplete;

        //
        // Summary:
        //     An application receives this event when registration response is received from
        //     the service successfully.
        public event EventHandler<MessageBodyPartEventArgs> RegistrationResponsePayloadReceived;

        //
        // Summary:
        //     Event for when an external application is registered with the CC
        public event EventHandler<StringEventArgs> ExternalAppRegistered;

        //
        // Summary:
        //     Event for when an external application is unregistered with the CC
        public event EventHandler<StringEventArgs> ExternalAppUnregistered;

        //
        // Summary:
        //     Event for when a user resource is started for auto discovery
        public event EventHandler<ResourceDiscoveryEventArgs> ResourceDiscovered;

        /// <summary>
        /// Each service property returns its field directly with no check, so it returns whatever
        /// value the field holds, including null if the field was never assigned.
        /// </summary>
        public CallFeatureService CallFeatureService => m_pCallFeatureService;

        public SharedControlService SharedControlService => m_pSharedControlService;

        public PresenceService PresenceService => m_pPresenceService;

        public MessagingService MessagingService => m_pMessagingService;

        public ContactService ContactService => m_pContactService;

        public CallService CallService => m_pCallService;

        public CollaborationService CollaborationService => m_pCollaborationService;

        public VisualVoiceMailService VisualVoiceMailService => m_pVisualVoiceMailService;

        public VoiceMessagingService VoiceMessagingService => m_pVoiceMessagingService;

        public CallLogService CallLogService => m_pCallLogService;

        public UnifiedPortalService UnifiedPortalService => m_pUnifiedPortalService;

        public Spaces::ISpacesService SpacesService => m_pSpacesService;

        public OtherPhoneService OtherPhoneService => m_pOtherPhoneService;

        public HIDService HIDService => m_pHIDService;

        public AgentService AgentService => m_pAgentService;

        public ExportService ExportService => m_pExportService;

        public ButtonModuleService ButtonModuleService => m_pButtonModuleService;

        public ExchangeService ExchangeService => m_pExchangeService;

        /// <summary>
        /// Internal constructor that takes a raw Identity pointer, so callers need an unsafe
        /// context and a live native identity.
        /// </summary>
        internal unsafe User(Identity* pIdentity, System.ValueType nativeEngine)
        {
            // The receiver is created from this instance and the identity pointer, and it is bound
            // to the handle before any other field is set.
            m_pUser = new NativeHandleOwner(pIdentity, NativeModule.GetReceiver(this, pIdentity));
            // The lock is created here, before OnSignalingServerGroupReceived can use it.
            m_SyncLock = new object();
            m_pSignalingServerGroup = null;
            m_nativeEngine = nativeEngine;
            // CreateServices runs last, after the handle, lock and engine value have been stored.
            CreateServices();
        }

        /// <summary>
        /// Wraps the native server pointer in a new SignalingServer on every call, even when no
        /// handler is attached.
        /// </summary>
        internal unsafe void OnRegistrationInProgress(CSignalingServer* server)
        {
            SignalingServerEventArgs e = new SignalingServerEventArgs(new SignalingServer(server));
            // The delegate is copied into a local, so a handler that is removed on another thread
            // between the null check and the call cannot make the invocation throw a
            // NullReferenceException.
            EventHandler<SignalingServerEventArgs> eventHandler = this.RegistrationInProgress;
            if (eventHandler != null)
            {
                // Handlers run synchronously on the thread that delivered the native callback, so
                // any exception they throw propagates back into that callback.
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Raised once for each server whose registration succeeds, whereas
        /// OnAllRegistrationsSuccessful reports completion across all servers.
        /// </summary>
        internal unsafe void OnRegistrationSuccessful(CSignalingServer* server)
        {
            SignalingServerEventArgs e = new SignalingServerEventArgs(new SignalingServer(server));
            EventHandler<SignalingServerEventArgs> eventHandler = this.RegistrationSuccessful;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Carries no data. EventArgs.Empty is used only when there is a subscriber.
        /// </summary>
        internal void OnAllRegistrationsSuccessful()
        {
            EventHandler eventHandler = this.AllRegistrationsSuccessful;
            if (eventHandler != null)
            {
                EventArgs e = EventArgs.Empty;
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// The native failure pointer is passed into RegistrationFailureEventArgs as it is,
        /// together with a new wrapper for the server.
        /// </summary>
        internal unsafe void OnRegistrationFailed(CSignalingServer* server, IUserRegistrationListener.RegistrationFailure* failure)
        {
            RegistrationFailureEventArgs e = new RegistrationFailureEventArgs(new SignalingServer(server), failure);
            EventHandler<RegistrationFailureEventArgs> eventHandler = this.RegistrationFailed;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Forwards bWillRetry unchanged, so subscribers learn whether another registration attempt
        /// will follow.
        /// </summary>
        internal void OnAllRegistrationsFailed(bool bWillRetry)
        {
            AllRegistrationsFailureEventArgs e = new AllRegistrationsFailureEventArgs(bWillRetry);
            EventHandler<AllRegistrationsFailureEventArgs> eventHandler = this.AllRegistrationsFailed;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Unregistration events use the same argument types as the registration events, with one
        /// SignalingServer wrapper for each callback.
        /// </summary>
        internal unsafe void OnUnregistrationInProgress(CSignalingServer* server)
        {
            SignalingServerEventArgs e = new SignalingServerEventArgs(new SignalingServer(server));
            EventHandler<SignalingServerEventArgs> eventHandler = this.UnregistrationInProgress;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        internal unsafe void OnUnregistrationSuccessful(CSignalingServer* server)
        {
            SignalingServerEventArgs e = new SignalingServerEventArgs(new SignalingServer(server));
            EventHandler<SignalingServerEventArgs> eventHandler = this.UnregistrationSuccessful;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Uses the same failure argument type as OnRegistrationFailed but raises
        /// UnregistrationFailed.
        /// </summary>
        internal unsafe void OnUnregistrationFailed(CSignalingServer* server, IUserRegistrationListener.RegistrationFailure* failure)
        {
            RegistrationFailureEventArgs e = new RegistrationFailureEventArgs(new SignalingServer(server), failure);
            EventHandler<RegistrationFailureEventArgs> eventHandler = this.UnregistrationFailed;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Carries no data. It signals that unregistration has finished as a whole, not for a
        /// single server.
        /// </summary>
        internal void OnUnregistrationComplete()
        {
            EventHandler eventHandler = this.UnregistrationComplete;
            if (eventHandler != null)
            {
                EventArgs e = EventArgs.Empty;
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Copies a native vector of body parts into a managed list, wrapping each entry in a
        /// MessageBodyPart, then raises the event with the server and that list.
        /// </summary>
        internal unsafe void OnRegistrationResponsePayloadReceived(CSignalingServer* server, BodyPartVector* m_Parts)
        {
            List<MessageBodyPart> list = new List<MessageBodyPart>();
            SignalingServer sender = new SignalingServer(server);
            // The first pointer at the start of the vector marks where iteration begins.
            BodyPartItem* current = *(BodyPartItem**)m_Parts;
            // The end pointer is read from byte offset 4 of the vector. Iteration stops when the
            // cursor reaches this address.
            BodyPartItem* end = *(BodyPartItem**)((byte*)m_Parts + 4);
            // If the begin and end pointers are equal, the loop does not run and subscribers
            // receive an empty list.
            while (current != end)
            {
                MessageBodyPart item = new MessageBodyPart(current);
                list.Add(item);
                // Entries are 8 bytes apart. For example, with a begin of 0x1000 and an end of
                // 0x1018, items are read at 0x1000, 0x1008 and 0x1010, and the loop stops at
                // 0x1018 with three parts.
                current = (BodyPartItem*)((byte*)current + 8);
            }
            // The list is built in full before the subscriber check, so the native entries are
            // wrapped even when no handler is attached.
            MessageBodyPartEventArgs e = new MessageBodyPartEventArgs(sender, list);
            EventHandler<MessageBodyPartEventArgs> eventHandler = this.RegistrationResponsePayloadReceived;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Carries no data. It only signals that the native side asked for a reboot.
        /// </summary>
        internal void OnRebootRequested()
        {
            EventHandler eventHandler = this.RebootRequested;
            if (eventHandler != null)
            {
                EventArgs e = EventArgs.Empty;
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Maps each of five native change types one to one onto ReloadRequestType and raises
        /// ConfigurationReloadRequested. Any other value matches no case, and no event is raised.
        /// </summary>
        internal void OnConfigurationReloadRequested(etUserAdminChangeType type)
        {
            switch (type)
            {
                // eAll maps to ReloadRequestType.All.
                case etUserAdminChangeType.eAll:
                    {
                        ReloadRequestEventArgs reloadRequestEventArgs = new ReloadRequestEventArgs(ReloadRequestType.All);
                        EventHandler<ReloadRequestEventArgs> configurationReloadRequested = this.ConfigurationReloadRequested;
                        if (configurationReloadRequested != null)
                        {
                            configurationReloadRequested(this, reloadRequestEventArgs);
                        }
                        break;
                    }
                // Endpoint configuration changes map to ReloadRequestType.EndpointConfiguration.
                case etUserAdminChangeType.eEndpointConfiguration:
                    {
                        ReloadRequestEventArgs reloadRequestEventArgs = new ReloadRequestEventArgs(ReloadRequestType.EndpointConfiguration);
                        EventHandler<ReloadRequestEventArgs> configurationReloadRequested = this.ConfigurationReloadRequested;
                        if (configurationReloadRequested != null)
                        {
                            configurationReloadRequested(this, reloadRequestEventArgs);
                        }
                        break;
                    }
                // Contact changes map to ReloadRequestType.Contacts.
                case etUserAdminChangeType.eContacts:
                    {
                        ReloadRequestEventArgs reloadRequestEventArgs = new ReloadRequestEventArgs(ReloadRequestType.Contacts);
                        EventHandler<ReloadRequestEventArgs> configurationReloadRequested = this.ConfigurationReloadRequested;
                        if (configurationReloadRequested != null)
                        {
                            configurationReloadRequested(this, reloadRequestEventArgs);
                        }
                        break;
                    }
                // Maintenance data changes map to ReloadRequestType.MaintenanceData.
                case etUserAdminChangeType.eMaintenanceData:
                    {
                        ReloadRequestEventArgs reloadRequestEventArgs = new ReloadRequestEventArgs(ReloadRequestType.MaintenanceData);
                        EventHandler<ReloadRequestEventArgs> configurationReloadRequested = this.ConfigurationReloadRequested;
                        if (configurationReloadRequested != null)
                        {
                            configurationReloadRequested(this, reloadRequestEventArgs);
                        }
                        break;
                    }
                // Call history changes map to ReloadRequestType.CallHistory.
                case etUserAdminChangeType.eCallHistory:
                    {
                        ReloadRequestEventArgs reloadRequestEventArgs = new ReloadRequestEventArgs(ReloadRequestType.CallHistory);
                        EventHandler<ReloadRequestEventArgs> configurationReloadRequested = this.ConfigurationReloadRequested;
                        if (configurationReloadRequested != null)
                        {
                            configurationReloadRequested(this, reloadRequestEventArgs);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Stores a new wrapper for the native group and then publishes it. Handlers are invoked
        /// after the lock has been released, so they never run while m_SyncLock is held.
        /// </summary>
        internal unsafe void OnSignalingServerGroupReceived(CSignalingServerGroup* serverGroup)
        {
            // Only the assignment of the field happens between Enter and Exit.
            Monitor.Enter(m_SyncLock);
            m_pSignalingServerGroup = new SignalingServerGroup(serverGroup);
            Monitor.Exit(m_SyncLock);
            // The event arguments read m_pSignalingServerGroup again after the lock is released.
            SignalingServerGroupEventArgs e = new SignalingServerGroupEventArgs(m_pSignalingServerGroup);
            EventHandler<SignalingServerGroupEventArgs> eventHandler = this.SignalingServerGroupReceived;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Converts the unsigned group id to int for IntegerEventArgs before raising
        /// ConfigurationGroupIdReceived.
        /// </summary>
        internal void OnConfigurationGroupIdReceived(uint unGroupId)
        {
            // The cast is unchecked by default, so values above int.MaxValue wrap to negative
            // numbers. For example, 3000000000 becomes -1294967296, and 4294967295 becomes -1.
            IntegerEventArgs e = new IntegerEventArgs((int)unGroupId);
            EventHandler<IntegerEventArgs> eventHandler = this.ConfigurationGroupIdReceived;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }
    }

}
