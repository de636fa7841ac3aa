/*
 * Drives the sample app's CallManager against a second in-process user and checks the outcome on
 * both ends. Each test first subscribes to the events it waits for, then starts the action, then
 * pumps the dispatcher until a flag set by a handler changes. Except for the login test, each runs
 * inside a SampleAppSession that its using block disposes.
 */
using System;
using CommunicationSampleApp.Classes;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SampleApp
{
    /// <summary>The sample application's call jobs, through CallManager as its start joins it.</summary>
    public class CallJobsTests
    {
        [Fact]
        public void LoginWithAnEmptyPasswordIsNotRegistered()
        {
            // Configuration is static, so these values stay in place until ResetApplication in the
            // finally block clears them for later tests.
            Configuration.SipUserName = SampleAppSession.AppUser;
            // An empty password gives no accepted credential, so SipRegistrar.Complete fails the
            // registration with RegistrationError.AuthenticationFailure.
            Configuration.SipPassword = "";
            Configuration.SipDomain = SampleAppSession.Domain;
            string failure = null;
            bool answered = false;
            // The callback gets the error text, or null on success; answered separates "not yet
            // called" from a null error.
            SDKManager.Login(error =>
            {
                failure = error;
                answered = true;
            });
            try
            {
                SampleAppSession.PumpUntil(() => answered);
                Assert.Equal("Registration failed: AuthenticationFailure", failure);
                Assert.False(Configuration.Isloginsuccess);
            }
            finally
            {
                // Runs even when an assertion fails, so a half-logged-in state does not leak into
                // the next test; the tests run one at a time.
                SDKManager.Logout();
                SampleAppSession.ResetApplication();
            }
        }

        [Fact]
        public void OutgoingCallIsEstablishedAndEnded()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                // Returns the far end's side of the answered call, so its RemoteAddress is the app
                // user's full address, name@domain.
                Call far = session.AppCallsSecondAndIsAnswered();
                Assert.Equal(SampleAppSession.AppUser + "@" + SampleAppSession.Domain, far.RemoteAddress);
                bool farEnded = false;
                // Attached before EndCall, because the far end hears the end only through a
                // callback that runs when the dispatcher is pumped.
                far.Ended += (s, e) => farEnded = true;

                CallManager.GetInstance().EndCall(CallManager.CurrentCall);
                SampleAppSession.PumpUntil(() => farEnded);

                Assert.True(farEnded);
                // Once the call has ended, the call service has no active call left.
                Assert.Null(CallManager.CallServiceInstance.ActiveCall);
            }
        }

        [Fact]
        public void OutgoingCallEndedWhileTheFarEndIsAlertedIsReportedEnded()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallManager calls = CallManager.GetInstance();
                bool alerted = false;
                bool ended = false;
                // Waiting for the far end's incoming call makes sure the call is ringing there,
                // not just created locally, when EndCall runs.
                session.Second.CallService.IncomingCallReceived += (s, e) => alerted = true;
                calls.CallEndedEvent += (s, e) => ended = true;
                calls.CreateAudioCall(SampleAppSession.SecondUser);
                calls.StartCall(CallManager.OutgoingCall);
                SampleAppSession.PumpUntil(() => alerted);

                calls.EndCall(CallManager.OutgoingCall);
                SampleAppSession.PumpUntil(() => ended);

                Assert.True(ended);
            }
        }

        [Fact]
        public void IncomingCallIsAccepted()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallManager calls = CallManager.GetInstance();
                bool incoming = false;
                bool established = false;
                calls.IncomingCallEvent += (s, e) => incoming = true;
                calls.CallEstablishedEvent += (s, e) => established = true;
                // Subscribing to the far call's Established event before pumping means it cannot
                // be missed; it should fire only after AcceptCall.
                Call far = session.SecondCallsApp();
                bool farEstablished = false;
                far.Established += (s, e) => farEstablished = true;
                SampleAppSession.PumpUntil(() => incoming);
                Assert.True(incoming);
                // The incoming call's remote address is the caller's name joined to the domain
                // with '@'.
                Assert.Equal(SampleAppSession.SecondUser + "@" + SampleAppSession.Domain, calls.IncomingCall.RemoteAddress);

                calls.AcceptCall();
                SampleAppSession.PumpUntil(() => established && farEstablished);

                Assert.True(established);
                Assert.True(farEstablished);
                Assert.Same(CallManager.CurrentCall, CallManager.CallServiceInstance.ActiveCall);
            }
        }

        [Fact]
        public void IncomingCallIsIgnoredAndMissed()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallManager calls = CallManager.GetInstance();
                bool incoming = false;
                bool ignored = false;
                calls.IncomingCallEvent += (s, e) => incoming = true;
                calls.CallIgnoredEvent += (s, e) => ignored = true;
                Call far = session.SecondCallsApp();
                bool farEstablished = false;
                far.Established += (s, e) => farEstablished = true;
                SampleAppSession.PumpUntil(() => incoming);

                calls.IgnoreIncomingCall();
                SampleAppSession.PumpUntil(() => ignored);
                // One more pump runs any callbacks posted after the ignore, so the check that the
                // far end was never established is meaningful.
                SampleAppSession.Pump();

                Assert.True(ignored);
                Assert.False(farEstablished);
                Assert.Null(CallManager.CallServiceInstance.ActiveCall);
            }
        }

        [Fact]
        public void CallToUnknownAddressFails()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallManager calls = CallManager.GetInstance();
                bool ended = false;
                calls.CallEndedEvent += (s, e) => ended = true;
                // "nobody" is not a registered user, so the call server cannot find it and the
                // call fails.
                calls.CreateAudioCall("nobody");
                CallError? reason = null;
                // Attached to OutgoingCall before StartCall, so the failure reason is caught when
                // the call ends.
                CallManager.OutgoingCall.Failed += (s, e) => reason = e.Reason;

                calls.StartCall(CallManager.OutgoingCall);
                SampleAppSession.PumpUntil(() => ended);

                Assert.True(ended);
                Assert.Equal(CallError.UserNotFound, reason);
            }
        }

        [Fact]
        public void MuteIsToggledOnTheActiveCall()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                session.AppCallsSecondAndIsAnswered();
                CallManager calls = CallManager.GetInstance();
                int muteEvents = 0;
                calls.MuteEvent += (s, e) => muteEvents++;

                // MuteCall toggles the state: the first call mutes, and the second call, counted
                // by the second MuteEvent, unmutes.
                calls.MuteCall();
                SampleAppSession.PumpUntil(() => muteEvents == 1);
                Assert.True(CallManager.CallServiceInstance.ActiveCall.AudioMuted);

                calls.MuteCall();
                SampleAppSession.PumpUntil(() => muteEvents == 2);
                Assert.False(CallManager.CallServiceInstance.ActiveCall.AudioMuted);
            }
        }

        [Fact]
        public void DtmfIsSentOnTheActiveCall()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                Call far = session.AppCallsSecondAndIsAnswered();

                CallManager.GetInstance().SendDTMF('5');
                CallManager.GetInstance().SendDTMF('#');

                // The tones are expected at the far end in the order sent, with '5' mapped to
                // DtmfTone.Five and '#' to DtmfTone.Pound.
                Assert.Equal(new[] { (int)DtmfTone.Five, (int)DtmfTone.Pound }, FarEnd.DtmfReceived(far));
            }
        }

        [Fact]
        public void HoldIsReportedToBothSidesAndLeavesNoActiveCall()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                Call far = session.AppCallsSecondAndIsAnswered();
                CallManager calls = CallManager.GetInstance();
                int stateChanges = 0;
                calls.CallStateChangedEvent += (s, e) => stateChanges++;
                bool farHeld = false;
                bool farUnheld = false;
                far.HeldRemotely += (s, e) => farHeld = true;
                far.UnheldRemotely += (s, e) => farUnheld = true;
                // A non-null starting value means Assert.Null passes only if the hold callback
                // actually ran and reported no error.
                CallFailureException holdError = new CallFailureException();

                CallManager.CurrentCall.Hold(error => holdError = error);
                SampleAppSession.PumpUntil(() => farHeld);
                Assert.Null(holdError);
                // Hold should raise exactly one state change on the app side.
                Assert.Equal(1, stateChanges);
                // A held call is no longer the active call; after Unhold the same call becomes
                // active again.
                Assert.Null(CallManager.CallServiceInstance.ActiveCall);

                CallManager.CurrentCall.Unhold(null);
                SampleAppSession.PumpUntil(() => farUnheld);
                Assert.Same(CallManager.CurrentCall, CallManager.CallServiceInstance.ActiveCall);
            }
        }
    }
}
