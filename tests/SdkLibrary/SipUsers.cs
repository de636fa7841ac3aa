using System;
using System.Collections.Generic;
using System.Windows.Threading;
using CommunicationSampleApp.Classes;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SdkLibrary
{
    /// <summary>
    /// Users of the process as an application makes them: each on its own Client created with
    /// this thread's Dispatcher, created through Client.CreateUser with SIP settings
    /// name@domain, started and registered. Dispose ends their calls and removes them.
    /// </summary>
    internal sealed class SipUsers : IDisposable
    {
        public const string Domain = "sdk.local";

        private readonly List<KeyValuePair<Client, User>> m_Users = new List<KeyValuePair<Client, User>>();

        public SipUsers(params string[] names)
        {
            foreach (string name in names)
            {
                Client client = new Client(new ClientConfiguration("."), Dispatcher.CurrentDispatcher);
                m_Users.Add(new KeyValuePair<Client, User>(client, Register(client, name, Domain)));
            }
        }

        public User this[int index]
        {
            get { return m_Users[index].Value; }
        }

        /// <summary>A new user of the client, registered as name@domain.</summary>
        public static User Register(Client client, string name, string domain)
        {
            UserConfiguration configuration = new UserConfiguration();
            configuration.SipUserConfiguration.Enabled = true;
            configuration.SipUserConfiguration.UserId = name;
            configuration.SipUserConfiguration.Domain = domain;
            configuration.SipUserConfiguration.CredentialProvider = new SDKManager.SipCredentialProvider(name, "secret");
            UserCreatedException failure;
            User created = UserServicesTests.CreateUser(client, configuration, out failure);
            bool registered = false;
            created.AllRegistrationsSuccessful += (s, e) => registered = true;
            created.Start();
            DispatcherPump.Until(() => registered);
            Assert.True(registered);
            return created;
        }

        /// <summary>The user starts a call to the address.</summary>
        public static Call Dial(User user, string address)
        {
            Call call = user.CallService.CreateCall();
            call.RemoteAddress = address;
            call.Start();
            return call;
        }

        /// <summary>The user accepts the incoming call that placeCall brings; returns it once established.</summary>
        public static Call Answer(User user, Action placeCall)
        {
            Call incoming = null;
            bool established = false;
            EventHandler<CallEventArgs> received = (s, e) =>
            {
                incoming = e.Call;
                incoming.Established += (c, a) => established = true;
                incoming.Accept();
            };
            user.CallService.IncomingCallReceived += received;
            placeCall();
            DispatcherPump.Until(() => established);
            user.CallService.IncomingCallReceived -= received;
            Assert.True(established);
            return incoming;
        }

        public void Dispose()
        {
            foreach (KeyValuePair<Client, User> user in m_Users)
            {
                Call active;
                while ((active = user.Value.CallService.ActiveCall) != null)
                {
                    active.End();
                    DispatcherPump.Idle();
                }
                user.Value.Stop();
                user.Key.RemoveUser(user.Value, true);
            }
            DispatcherPump.Idle();
        }
    }
}
