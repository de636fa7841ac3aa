/*
 * Checks the sample app's call log and send-all-calls features against a second in-process user.
 * The log test makes one answered outgoing call and one unanswered incoming call, then expects
 * both in the log with the newest first. The feature tests count UI update events, or capture
 * console output when the feature is refused.
 */
using System;
using System.IO;
using System.Linq;
using CommunicationSampleApp.Classes;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SampleApp
{
    /// <summary>The call log and send-all-calls jobs, through CallLogManager and CallFeatureManager.</summary>
    public class CallLogAndFeatureTests
    {
        [Fact]
        public void CallLogIsRefreshedAfterACall()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                Call far = session.AppCallsSecondAndIsAnswered();
                // The far end hangs up. Waiting for CallLogStatus lets the app's log refresh that
                // follows the call finish first.
                far.End();
                SampleAppSession.PumpUntil(() => CallLogManager.CallLogStatus != null);

                Assert.Equal(CallLogOperationStatus.CallLogOperationStatus_Success, CallLogManager.CallLogStatus.Status);
                CallLogItem item = Assert.Single(CallLogManager.CallLogItem);
                Assert.Equal(CallLogAction.Outgoing, item.CallLogAction);
                // The log keeps the remote user's name without the domain.
                Assert.Equal(SampleAppSession.SecondUser, item.RemoteAddress);

                Call missed = session.SecondCallsApp();
                SampleAppSession.PumpUntil(() => CallManager.GetInstance().IncomingCall != null);
                // Ending the incoming call before the app answers it makes it a missed call.
                missed.End();
                SampleAppSession.PumpUntil(() => CallLogManager.CallLogServiceInstance.CallLogs.Count == 2);
                // The manager's list is refreshed only on request, so it is reloaded after the
                // service holds both entries; the newest entry comes first.
                CallLogManager.GetInstance().GetCallLog();
                Assert.Equal(new[] { CallLogAction.Missed, CallLogAction.Outgoing }, CallLogManager.CallLogItem.Select(i => i.CallLogAction).ToArray());
            }
        }

        [Fact]
        public void SendAllCallsIsToggled()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallFeatureManager features = CallFeatureManager.GetInstance();
                int updates = 0;
                features.UpdateSACUIEvent += (s, e) => updates++;

                // Each call toggles the feature, with one UI update event per change.
                features.SendAllCalls();
                SampleAppSession.PumpUntil(() => updates == 1);
                Assert.True(CallFeatureManager.CallFeatureServiceInstance.SendAllCallsEnabled);

                features.SendAllCalls();
                SampleAppSession.PumpUntil(() => updates == 2);
                Assert.False(CallFeatureManager.CallFeatureServiceInstance.SendAllCallsEnabled);
                // Toggling the app user's feature leaves the second user's setting off.
                Assert.False(session.Second.CallFeatureService.SendAllCallsEnabled);
            }
        }

        [Fact]
        public void SendAllCallsNotAllowedIsNotified()
        {
            // The session is created with "nosac", for which the test expects send-all-calls to be
            // refused.
            using (SampleAppSession session = new SampleAppSession("nosac"))
            {
                TextWriter console = Console.Out;
                StringWriter output = new StringWriter();
                // The refusal is reported only on the console, so output is captured here and
                // restored in the finally block even when the call throws.
                Console.SetOut(output);
                try
                {
                    CallFeatureManager.GetInstance().SendAllCalls();
                    SampleAppSession.Pump();
                }
                finally
                {
                    Console.SetOut(console);
                }

                Assert.Contains("Send all calls not allowed", output.ToString());
                Assert.False(CallFeatureManager.CallFeatureServiceInstance.SendAllCallsEnabled);
            }
        }
    }
}
