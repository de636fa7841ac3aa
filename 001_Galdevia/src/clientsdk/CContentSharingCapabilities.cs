using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native content sharing capabilities: six capability records one after another.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct CContentSharingCapabilities
    {
        public CCapability m_ShareFullScreen;
        public CCapability m_ShareApplicationWindow;
        public CCapability m_ShareScreenRegion;
        public CCapability m_SupportRemoteControl;
        public CCapability m_OfferRemoteControl;
        public CCapability m_RequestRemoteControl;
    }
}
