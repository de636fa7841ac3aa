// Stand-in control, not part of the adapter library: stands for the server behind the adapter
// going away and coming back, so that a host or a test can take the in-process AdapterServer out
// of service and bring it back.
namespace DesktopIntegration.Adapter
{
    public static class ServerOutage
    {
        /// <summary>The server goes away: each logged-in session's link is down.</summary>
        public static void TakeOutOfService()
        {
            AdapterServer.SetInService(false);
        }

        /// <summary>The server is back: each logged-in session hears that the primary server is active.</summary>
        public static void BringBack()
        {
            AdapterServer.SetInService(true);
        }
    }
}
