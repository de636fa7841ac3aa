/*
 * Exercises CallManager's conference handling against a meet-me bridge, with a second client from
 * SampleAppSession joining and leaving. Each test opens a session, subscribes to
 * ParticipantsChangedEvent, starts an outgoing audio call to "meetme", and then pumps the session
 * until events or participant counts reach the expected state. The first test checks mute-all,
 * unmute-all, locking and unlocking; the second checks that one join raises exactly one report
 * listing every participant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationSampleApp.Classes;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SampleApp
{
    /// <summary>The conference jobs of CallManager, on calls to the stand-in's meet-me bridge.</summary>
    public class ConferenceTests
    {
        [Fact]
        public void BridgeConferenceIsMutedUnmutedLockedAndUnlocked()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallManager calls = CallManager.GetInstance();
                int participantEvents = 0;
                // The event count lets the wait below end once the conference has reported its
                // participants at least once.
                calls.ParticipantsChangedEvent += (s, e) => participantEvents++;
                calls.CreateAudioCall("meetme");
                calls.StartCall(CallManager.OutgoingCall);
                SampleAppSession.PumpUntil(() => participantEvents > 0);
                Assert.True(CallManager.CurrentCall.IsConference);
                Conference conference = CallManager.ConferenceInstance;
                Assert.Same(CallManager.CurrentCall.Conference, conference);

                Call second = session.Second.CallService.CreateCall();
                second.RemoteAddress = "meetme";
                second.Start();
                SampleAppSession.PumpUntil(() => conference.Participants.Count == 2);
                Assert.Equal(2, conference.Participants.Count);

                calls.MuteAll();
                SampleAppSession.Pump();
                // The mute state is read per participant from the server flag, so every
                // participant, including the local one, must show it.
                Assert.All(conference.Participants, p => Assert.True(p.IsAudioMutedByServer));
                calls.UnmuteAll();
                SampleAppSession.Pump();
                Assert.All(conference.Participants, p => Assert.False(p.IsAudioMutedByServer));

                calls.LockConference();
                SampleAppSession.Pump();
                Assert.True(conference.IsLocked);
                // Ending the second call first brings the conference back to one participant, so
                // the next caller's effect on the counts is clear.
                second.End();
                SampleAppSession.PumpUntil(() => conference.Participants.Count == 1);
                Assert.Single(conference.Participants);
                Call held = session.Second.CallService.CreateCall();
                held.RemoteAddress = "meetme";
                held.Start();
                // While the conference is locked, a new caller is not admitted: it waits in
                // PendingParticipants and Participants stays at one.
                SampleAppSession.PumpUntil(() => conference.PendingParticipants.Count == 1);
                Assert.Single(conference.Participants);
                held.End();
                SampleAppSession.PumpUntil(() => conference.PendingParticipants.Count == 0);
                Assert.Empty(conference.PendingParticipants);

                // The same call is made again, and the assertion expects IsLocked to turn false.
                calls.LockConference();
                SampleAppSession.Pump();
                Assert.False(conference.IsLocked);
            }
        }

        [Fact]
        public void AJoiningParticipantIsReportedOnceWithAllTheParticipants()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallManager calls = CallManager.GetInstance();
                List<List<ActiveParticipant>> reported = new List<List<ActiveParticipant>>();
                calls.ParticipantsChangedEvent += (s, e) => reported.Add(CallManager.ParticipantsList);
                calls.CreateAudioCall("meetme");
                calls.StartCall(CallManager.OutgoingCall);
                SampleAppSession.PumpUntil(() => reported.Count > 0 && CallManager.CurrentCall.IsConference);
                Conference conference = CallManager.ConferenceInstance;
                // This extra pump lets events still queued from the local join fire before the
                // list is cleared, so they are not counted as the second join.
                SampleAppSession.Pump();
                List<string> present = conference.Participants.Select(p => p.Id).ToList();
                reported.Clear();

                Call second = session.Second.CallService.CreateCall();
                second.RemoteAddress = "meetme";
                second.Start();
                SampleAppSession.PumpUntil(() => conference.Participants.Count == 2);
                // Pumping once more after the count reaches two gives any duplicate event time to
                // arrive, which Assert.Single below would then catch.
                SampleAppSession.Pump();

                string joined = conference.Participants.Select(p => p.Id).Except(present).Single();
                // Example: present is [a] and joined is b, so the single report must hold exactly
                // a and b, in any order.
                Assert.Equal(present.Concat(new[] { joined }).OrderBy(id => id), Assert.Single(reported).Select(p => p.Id).OrderBy(id => id));
            }
        }
    }
}
