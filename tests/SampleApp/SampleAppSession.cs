using System;
using System.Windows.Threading;
using CommunicationSampleApp.Classes;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SampleApp
{
    /// <summary>
    /// The sample application as its start joins it: Configuration's SIP settings, SDKManager's
    /// login on this thread's Dispatcher, the managers holding the user's services. A second user
    /// ("bob") is created in the same process on its own Client, as a far end to call. Dispose
    /// logs out, removes bob and clears the managers' static state.
    /// </summary>
    internal sealed class SampleAppSession : IDisposable
    {
        public const string AppUser = "alice";
        public const string SecondUser = "bob";
        public const string Domain = "sample.local";

        private readonly Client m_SecondClient;
        public readonly User Second;

        public SampleAppSession(string appUser = AppUser)
        {
            Configuration.SipUserName = appUser;
            Configuration.SipPassword = "secret";
            Configuration.SipDomain = Domain;
            Configuration.SipServerAddress = "localhost";
            string failure = null;
            bool loggedIn = false;
            SDKManager.Login(error =>
            {
                failure = error;
                loggedIn = true;
            });
            PumpUntil(() => loggedIn);
            Assert.True(loggedIn);
            Assert.Null(failure);
            // The view's part: CallManager raises these two without a null check.
            CallManager.GetInstance().IncomingCallEvent += (s, e) => { };
            CallManager.GetInstance().MuteEvent += (s, e) => { };

            m_SecondClient = new Client(new ClientConfiguration("."), Dispatcher.CurrentDispatcher);
            Second = SdkLibrary.SipUsers.Register(m_SecondClient, SecondUser, Domain);
        }

        /// <summary>Pumps this thread's Dispatcher until done() holds (at most 5 s).</summary>
        public static void PumpUntil(Func<bool> done)
        {
            DispatcherPump.Until(done);
        }

        /// <summary>Runs the Dispatcher's pending callbacks.</summary>
        public static void Pump()
        {
            DispatcherPump.Idle();
        }

        /// <summary>The second user calls the application's user; returns bob's call.</summary>
        public Call SecondCallsApp()
        {
            Call call = Second.CallService.CreateCall();
            call.RemoteAddress = AppUser + "@" + Domain;
            call.Start();
            return call;
        }

        /// <summary>
        /// The application calls the second user through CallManager and the second user answers;
        /// returns bob's call once both sides are established.
        /// </summary>
        public Call AppCallsSecondAndIsAnswered()
        {
            Call incoming = null;
            EventHandler<CallEventArgs> received = (s, e) => incoming = e.Call;
            Second.CallService.IncomingCallReceived += received;
            bool established = false;
            EventHandler onEstablished = (s, e) => established = true;
            CallManager calls = CallManager.GetInstance();
            calls.CallEstablishedEvent += onEstablished;
            try
            {
                calls.CreateAudioCall(SecondUser);
                calls.StartCall(CallManager.OutgoingCall);
                PumpUntil(() => incoming != null);
                Assert.NotNull(incoming);
                incoming.Accept();
                PumpUntil(() => established);
                Assert.True(established);
                return incoming;
            }
            finally
            {
                Second.CallService.IncomingCallReceived -= received;
                calls.CallEstablishedEvent -= onEstablished;
            }
        }

        public void Dispose()
        {
            Call active = CallManager.CallServiceInstance != null ? CallManager.CallServiceInstance.ActiveCall : null;
            if (active != null)
            {
                active.End();
            }
            Call secondActive = Second != null ? Second.CallService.ActiveCall : null;
            if (secondActive != null)
            {
                secondActive.End();
            }
            Pump();
            SDKManager.Logout();
            if (Second != null)
            {
                Second.Stop();
                m_SecondClient.RemoveUser(Second, true);
            }
            Pump();
            ResetApplication();
        }

        /// <summary>The application's static state back to before login.</summary>
        public static void ResetApplication()
        {
            CallManager.OutgoingCall = null;
            CallManager.CurrentCall = null;
            CallManager.ConferenceInstance = null;
            CallManager.ParticipantsList.Clear();
            CallManager.CallManagerInstance = null;
            CallLogManager.CallLogManagerInstance = null;
            CallLogManager.CallLogItem = null;
            CallLogManager.CallLogStatus = null;
            CallFeatureManager.CallFeatureManagerInstance = null;
        }
    }
}
