/*
 * Covers user creation through Client.CreateUser and one service callback round trip, on the
 * thread's Dispatcher. CreateUser is also the helper the other SDK test classes call: it asks the
 * client for a user, checks that the answer did not arrive synchronously, pumps until the callback
 * runs, and hands back the user and the error. The facts check that a null configuration fails,
 * that a created user exposes each service, and that a feature request answers through both its
 * completion handler and its status event.
 */
using System;
using System.Windows.Threading;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SdkLibrary
{
    /// <summary>
    /// A user as an application gets it: a Client created with the thread's Dispatcher, the user
    /// created through Client.CreateUser, callbacks pumped on that Dispatcher.
    /// </summary>
    public class UserServicesTests
    {
        /// <summary>
        /// Returns null with failure set when creation fails; failure is null when creation
        /// succeeds.
        /// </summary>
        internal static User CreateUser(Client client, UserConfiguration configuration, out UserCreatedException failure)
        {
            User created = null;
            UserCreatedException error = null;
            bool answered = false;
            client.CreateUser(configuration, (user, e) =>
            {
                created = user;
                error = e;
                answered = true;
            });
            // The callback must not run inside CreateUser itself; it runs only once the Dispatcher
            // is pumped.
            Assert.False(answered);
            DispatcherPump.Until(() => answered);
            Assert.True(answered);
            failure = error;
            return created;
        }

        [Fact]
        public void CreateUserWithoutConfigurationFails()
        {
            Client client = new Client(new ClientConfiguration("."), Dispatcher.CurrentDispatcher);
            UserCreatedException failure;
            // A null configuration yields no user and a non-null exception, both delivered through
            // the same callback.
            User user = CreateUser(client, null, out failure);
            Assert.Null(user);
            Assert.NotNull(failure);
        }

        [Fact]
        public void CreatedUserHasEveryService()
        {
            Client client = new Client(new ClientConfiguration("."), Dispatcher.CurrentDispatcher);
            UserCreatedException failure;
            User user = CreateUser(client, new UserConfiguration(), out failure);
            try
            {
                Assert.Null(failure);
                Assert.NotNull(user);
                Assert.NotNull(user.CallService);
                Assert.NotNull(user.CallFeatureService);
                Assert.NotNull(user.CollaborationService);
                Assert.NotNull(user.ContactService);
                Assert.NotNull(user.MessagingService);
                Assert.NotNull(user.PresenceService);
                Assert.NotNull(user.PresenceService.PresenceAccessControlList);
                Assert.NotNull(user.SharedControlService);
                Assert.NotNull(user.VisualVoiceMailService);
                Assert.NotNull(user.VoiceMessagingService);
                Assert.NotNull(user.CallLogService);
                Assert.NotNull(user.UnifiedPortalService);
                Assert.NotNull(user.SpacesService);
                Assert.NotNull(user.OtherPhoneService);
                Assert.NotNull(user.HIDService);
                Assert.NotNull(user.AgentService);
                Assert.NotNull(user.ExportService);
                Assert.NotNull(user.ButtonModuleService);
                Assert.NotNull(user.ExchangeService);
            }
            finally
            {
                // Runs in finally, so the client drops the user even when an assert above fails.
                client.RemoveUser(user, true);
            }
        }

        /// <summary>
        /// A feature invocation is answered by the native service through the callbacks of the
        /// service's listener, posted to the client's Dispatcher: the completion handler and the
        /// service's public status event run there.
        /// </summary>
        [Fact]
        public void ServiceCallbackReachesItsEvent()
        {
            Client client = new Client(new ClientConfiguration("."), Dispatcher.CurrentDispatcher);
            UserCreatedException failure;
            User user = CreateUser(client, new UserConfiguration(), out failure);
            try
            {
                CallFeatureService service = user.CallFeatureService;
                ExtensionToggleFeatureEventArgs status = null;
                bool completed = false;
                FeatureException error = null;
                service.SendAllCallsStatusChanged += (sender, e) => status = e;
                service.EnableSendAllCalls(true, e =>
                {
                    error = e;
                    completed = true;
                });
                // Checked before pumping: the status event has not fired synchronously from
                // EnableSendAllCalls.
                Assert.Null(status);
                // Waits for both the completion handler and the status event; waiting on only one
                // could leave the other's asserts failing.
                DispatcherPump.Until(() => completed && status != null);
                Assert.True(completed);
                Assert.Null(error);
                Assert.NotNull(status);
                Assert.True(status.Enabled);
                // Once both callbacks have run, the service's query agrees with the event.
                Assert.True(service.IsSendAllCallsEnabled(null));
            }
            finally
            {
                client.RemoveUser(user, true);
            }
        }
    }
}
