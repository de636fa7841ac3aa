/*
 * Wraps each native service of the user's Identity in its managed service object. CreateServices
 * looks up the shared slot of every service kind in turn and builds a wrapper only where
 * GetServiceSlot returns a slot. The wrapper then holds its own share of that native service;
 * wrappers such as SpacesService register themselves as the native service's listener in their
 * constructors. A service kind whose slot is empty leaves its field untouched.
 */
using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    public partial class User
    {
        /// <summary>
        /// Creates the service wrappers over the services of the native user: each service the
        /// native user has (a non-empty shared slot in the Identity) gets its wrapper; a service it
        /// does not have stays null.
        /// </summary>
        private unsafe void CreateServices()
        {
            // The native identity is read once and reused for every lookup; GetServiceSlot returns
            // null on a null identity, so no wrapper is built and every field keeps its value.
            Identity* pIdentity = m_pUser.op_MemberSelection();
            void* slot;
            // Each lookup assigns slot and tests it in one step, so each constructor gets exactly
            // the slot that was just checked; the same pattern repeats for all the service kinds
            // below.
            if ((slot = GetServiceSlot(pIdentity, etUserService.CallService)) != null)
            {
                m_pCallService = new CallService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.CallFeatureService)) != null)
            {
                m_pCallFeatureService = new CallFeatureService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.CollaborationService)) != null)
            {
                m_pCollaborationService = new CollaborationService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.ContactService)) != null)
            {
                m_pContactService = new ContactService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.MessagingService)) != null)
            {
                m_pMessagingService = new MessagingService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.PresenceService)) != null)
            {
                m_pPresenceService = new PresenceService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.SharedControlService)) != null)
            {
                m_pSharedControlService = new SharedControlService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.VisualVoiceMailService)) != null)
            {
                m_pVisualVoiceMailService = new VisualVoiceMailService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.VoiceMessagingService)) != null)
            {
                m_pVoiceMessagingService = new VoiceMessagingService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.CallLogService)) != null)
            {
                m_pCallLogService = new CallLogService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.UnifiedPortalService)) != null)
            {
                m_pUnifiedPortalService = new UnifiedPortalService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.SpacesService)) != null)
            {
                // SpacesService lives in the Spaces namespace, unlike the other wrappers, hence
                // the qualified name.
                m_pSpacesService = new Spaces.SpacesService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.OtherPhoneService)) != null)
            {
                m_pOtherPhoneService = new OtherPhoneService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.HIDService)) != null)
            {
                m_pHIDService = new HIDService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.AgentService)) != null)
            {
                m_pAgentService = new AgentService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.ExportService)) != null)
            {
                m_pExportService = new ExportService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.ButtonModuleService)) != null)
            {
                m_pButtonModuleService = new ButtonModuleService(slot);
            }
            if ((slot = GetServiceSlot(pIdentity, etUserService.ExchangeService)) != null)
            {
                m_pExchangeService = new ExchangeService(slot);
            }
            // Keeps the User, and with it the holder of m_pUser whose finalizer releases the
            // native share, reachable until every native pointer read above is no longer in use.
            GC.KeepAlive(this);
        }

        /// <summary>The 8-byte shared slot of the service, or null when the native user has none.</summary>
        private static unsafe void* GetServiceSlot(Identity* pIdentity, etUserService service)
        {
            // Without an identity there is no slot to read, so null means no service here.
            if (pIdentity == null)
            {
                return null;
            }
            // The slot is the shared {service*, control block} pair inside the identity; its
            // address is never null, so emptiness must be judged from its contents.
            void* slot = Identity.ServiceSlot(pIdentity, service);
            // A slot counts as present only when its first 32-bit word, the service pointer, is
            // nonzero; a slot holding 0 there yields null and no wrapper is built.
            return *(int*)slot != 0 ? slot : null;
        }
    }
}
