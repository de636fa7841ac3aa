using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The user's call service: makes and receives the user's calls. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class CallService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe CallService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }

    /// <summary>
    /// The user's messaging service: the user's conversations. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class MessagingService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe MessagingService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }

    /// <summary>
    /// The user's collaboration service: content sharing, whiteboards and libraries of the user's conferences. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class CollaborationService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe CollaborationService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }

    /// <summary>
    /// The user's visual voicemail service: the user's voicemail messages. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class VisualVoiceMailService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe VisualVoiceMailService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }

    /// <summary>
    /// The user's voice messaging service: the user's message waiting status. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class VoiceMessagingService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe VoiceMessagingService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }

    /// <summary>
    /// The user's unified portal service: the user's portal resources and meetings. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class UnifiedPortalService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe UnifiedPortalService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }

    /// <summary>
    /// The user's other phone service: calls placed through another phone of the user. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class OtherPhoneService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe OtherPhoneService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }

    /// <summary>
    /// The user's HID service: the user's headset and handset devices. Held by the User; holds
    /// a share of its native service object.
    /// </summary>
    public partial class HIDService
    {
        private readonly NativeObjectHolder m_pService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe HIDService(void* pServiceSlot)
        {
            m_pService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }
}
