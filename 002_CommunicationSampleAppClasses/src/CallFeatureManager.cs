using Galdevia.ClientServices;
using System;

namespace CommunicationSampleApp.Classes
{
    /// <summary>
    /// Holds a single shared instance reached through GetInstance; the SDK service it works on is
    /// assigned from outside into the static CallFeatureServiceInstance before any method here
    /// runs.
    /// </summary>
    class CallFeatureManager
    {
        public static CallFeatureService CallFeatureServiceInstance;
        public static CallFeatureManager CallFeatureManagerInstance = null;
        public event EventHandler UpdateSACUIEvent;

        /// <summary>
        /// Get call featuremanager service instance
        /// </summary>
        /// <returns></returns>
        public static CallFeatureManager GetInstance()
        {
            // Lazy creation without a lock, so GetInstance is expected to be called from one
            // thread.
            if (CallFeatureManagerInstance == null)
            {
                CallFeatureManagerInstance = new CallFeatureManager();
            }
            return CallFeatureManagerInstance;
        }

        /// <summary>
        /// Set send all calls
        /// </summary>
        public void SendAllCalls()
        {
            // Toggling is refused unless the service reports the capability, so the user gets a
            // notification instead of an SDK call that cannot succeed.
            if (CallFeatureServiceInstance.SendAllCallsCapability.Allowed)
            {
                // The new state is the inverse of the current one; the UI is refreshed later by
                // SendAllCallsStatusChanged, not by these completion callbacks, which discard the
                // result.
                if (CallFeatureServiceInstance.SendAllCallsEnabled)
                {
                    CallFeatureServiceInstance.EnableSendAllCalls(false, (FeatureException exception) => { });
                }
                else
                {
                    CallFeatureServiceInstance.EnableSendAllCalls(true, (FeatureException exception) => { });
                }
            }
            else
            {
                NotificationHelper.ShowNotification("Send all calls not allowed");
            }
        }

        /// <summary>
        /// Register for events
        /// </summary>
        public void RegisterForCallFeatureServiceEvents()
        {
            //Subscribe for call feature service available/unavailable and send all calls status changed
            CallFeatureServiceInstance.CallFeatureServiceAvailable += CallFeatureServiceAvailable;
            // Each handler must be removed in UnregisterFromCallFeatureServiceEvents with the same
            // method, or the service keeps this instance alive and fires twice after a second
            // registration.
            CallFeatureServiceInstance.CallFeatureServiceUnavailable += CallFeatureServiceUnavailable;
            CallFeatureServiceInstance.SendAllCallsStatusChanged += SendAllCallsStatusChanged;
        }
        /// <summary>
        /// Un-Register events
        /// </summary>
        public void UnregisterFromCallFeatureServiceEvents()
        {
            //Un subscribe for call feature service available/unavailable and send all calls status changed
            CallFeatureServiceInstance.CallFeatureServiceAvailable -= CallFeatureServiceAvailable;
            CallFeatureServiceInstance.CallFeatureServiceUnavailable -= CallFeatureServiceUnavailable;
            CallFeatureServiceInstance.SendAllCallsStatusChanged -= SendAllCallsStatusChanged;
        }

        /// <summary>
        /// CallFeature Service Available event call back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CallFeatureServiceAvailable(object sender, EventArgs e)
        {
            Console.Write("CallFeature Service Available");
        }

        /// <summary>
        /// CallFeature Service UnAvailable event call back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CallFeatureServiceUnavailable(object sender, EventArgs e)
        {
            Console.Write("CallFeature Service Unavailable");
            NotificationHelper.ShowNotification("CallFeature Service Unavailable");
        }

        /// <summary>
        /// SendAllCallsStatusChanged event call back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SendAllCallsStatusChanged(object sender, ExtensionToggleFeatureEventArgs e)
        {
            // Null check because no UI may have subscribed yet; firing a null event would throw.
            if (UpdateSACUIEvent != null)
            {
                UpdateSACUIEvent(this, EventArgs.Empty);
            }
        }

    }
}
