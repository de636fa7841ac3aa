using System;
using System.Diagnostics;
using System.Threading;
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
        /// <summary>Pumps the thread's Dispatcher until done() holds (at most 5 s).</summary>
        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                DispatcherFrame frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
                if (!done())
                {
                    Thread.Sleep(10);
                }
            }
        }

        private static User CreateUser(Client client, UserConfiguration configuration, out UserCreatedException failure)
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
            Assert.False(answered);
            PumpUntil(() => answered);
            Assert.True(answered);
            failure = error;
            return created;
        }

        [Fact]
        public void CreateUserWithoutConfigurationFails()
        {
            Client client = new Client(new ClientConfiguration("."), Dispatcher.CurrentDispatcher);
            UserCreatedException failure;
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
                Assert.NotNull(user.MessagingService);
            }
            finally
            {
                client.RemoveUser(user, true);
            }
        }
    }
}
