/*
 * Shows the six share and remote-control capabilities of a native capabilities struct as read-only
 * Capability properties. The internal constructor is the only code that sets the backing fields.
 * It wraps each member of the struct in its own Capability object, and every property returns that
 * object as it is. After construction nothing in the class changes which object a property
 * returns.
 */
using clientsdk;

namespace Galdevia.ClientServices
{
    public class ContentSharingCapabilities
    {
        #region Public Properties
        //Share Capabilties
        private Capability m_ShareFullScreenCapability;
        /// <summary>
        /// Unlike the five properties below, this one has no Capability suffix in its name, but it
        /// works the same way and returns the wrapper built in the constructor.
        /// </summary>
        public Capability ShareFullScreen
        {
            get
            {
                return this.m_ShareFullScreenCapability;
            }
        }

        private Capability m_ShareApplicationWindowCapability;
        public Capability ShareApplicationWindowCapability
        {
            get
            {
                return this.m_ShareApplicationWindowCapability;
            }
        }

        private Capability m_ShareScreenRegionCapability;
        public Capability ShareScreenRegionCapability
        {
            get
            {
                return this.m_ShareScreenRegionCapability;
            }
        }

        //Remote Control Capabilities
        private Capability m_SupportRemoteControlCapability;
        /// <summary>
        /// The three remote-control properties come from the support, offer and request members of
        /// the native struct, in that order.
        /// </summary>
        public Capability SupportRemoteControlCapability
        {
            get
            {
                return this.m_SupportRemoteControlCapability;
            }
        }

        private Capability m_OfferRemoteControlCapability;
        public Capability OfferRemoteControlCapability
        {
            get
            {
                return this.m_OfferRemoteControlCapability;
            }
        }

        private Capability m_RequestRemoteControlCapability;
        public Capability RequestRemoteControlCapability
        {
            get
            {
                return this.m_RequestRemoteControlCapability;
            }
        }

        #endregion

        /// <summary>
        /// Each Capability receives the address of a field inside the native struct, not a copy
        /// made here. The pointer must therefore be valid while the constructor runs, and it is
        /// used without a null check.
        /// </summary>
        internal unsafe ContentSharingCapabilities(CContentSharingCapabilities* contentSharingCapabilities)
        {
            this.m_ShareFullScreenCapability = new Capability(&contentSharingCapabilities->m_ShareFullScreen);
            this.m_ShareApplicationWindowCapability = new Capability(&contentSharingCapabilities->m_ShareApplicationWindow);
            this.m_ShareScreenRegionCapability = new Capability(&contentSharingCapabilities->m_ShareScreenRegion);
            this.m_SupportRemoteControlCapability = new Capability(&contentSharingCapabilities->m_SupportRemoteControl);
            this.m_OfferRemoteControlCapability = new Capability(&contentSharingCapabilities->m_OfferRemoteControl);
            this.m_RequestRemoteControlCapability = new Capability(&contentSharingCapabilities->m_RequestRemoteControl);
        }
    }
}
