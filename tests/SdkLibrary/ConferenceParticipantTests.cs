/*
 * Exercises the meet-me bridge's participant lists as each call's Conference shows them. Callers
 * join by dialing the bridge address. A locked bridge puts a new caller into the moderator's
 * pending list until Accept or Deny. Ending a member's call moves it to the dropped list, and from
 * there it can be reinvited. A moderator mute reaches the muted member's own participant entry as
 * an audio status event. Join, HoldCaller and AssertInConference are the shared steps, and each
 * fact disposes its SipUsers to end the calls.
 */
using System;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SdkLibrary
{
    /// <summary>Pending, dropped and active participants of the stand-in's meet-me bridge.</summary>
    public class ConferenceParticipantTests
    {
        private const string Bridge = "meetme";
        /// <summary>
        /// Participant ids are name@domain of the registered user, and the second user in every
        /// fact is ben.
        /// </summary>
        private const string Ben = "ben@" + SipUsers.Domain;

        /// <summary>The user calls the bridge; returns the call once its conference lists count participants.</summary>
        private static Call Join(User user, int count)
        {
            Call call = SipUsers.Dial(user, Bridge);
            // Waits until this call's own conference view lists count participants; for example,
            // the second joiner waits for 2, which includes the first.
            DispatcherPump.Until(() => call.Conference.Participants.Count == count);
            Assert.Equal(count, call.Conference.Participants.Count);
            return call;
        }

        /// <summary>The first user locks the bridge's conference, the second calls it and is held.</summary>
        private static PendingParticipant HoldCaller(SipUsers users, out Call moderator, out Call caller)
        {
            Call member = Join(users[0], 1);
            // Locks the conference with no completion handler, before the second user dials.
            member.Conference.SetLocked(true, null);
            caller = SipUsers.Dial(users[1], Bridge);
            bool asked = false;
            caller.Conference.PermissionToEnterLockedConferenceRequired += (s, e) => asked = true;
            // Both signals are needed: the caller's own permission-required event, and exactly one
            // entry in the moderator's pending list.
            DispatcherPump.Until(() => asked && member.Conference.PendingParticipants.Count == 1);
            Assert.True(asked);
            // The held caller is not yet an active participant, so the moderator still counts only
            // itself.
            Assert.Single(member.Conference.Participants);
            Assert.Equal(Ben, member.Conference.PendingParticipants[0].Id);
            moderator = member;
            // The out parameters hand back both calls so each fact can check both sides after
            // Accept or Deny.
            return member.Conference.PendingParticipants[0];
        }

        /// <summary>Both calls' conferences list the two participants, none pending or dropped.</summary>
        private static void AssertInConference(Call moderator, Call joined)
        {
            DispatcherPump.Until(() => moderator.Conference.Participants.Count == 2 && joined.Conference.Participants.Count == 2);
            Assert.Equal(2, moderator.Conference.Participants.Count);
            Assert.Equal(2, joined.Conference.Participants.Count);
            // Empty pending and dropped lists confirm that the joiner has moved into the active
            // list.
            Assert.Empty(moderator.Conference.PendingParticipants);
            Assert.Empty(moderator.Conference.DroppedParticipants);
            Assert.True(joined.IsConference);
        }

        [Fact]
        public void LockedBridgeHoldsACallerUntilAccepted()
        {
            using (SipUsers users = new SipUsers("ann", "ben"))
            {
                Call moderator, caller;
                PendingParticipant pending = HoldCaller(users, out moderator, out caller);

                pending.Accept(null);
                AssertInConference(moderator, caller);
            }
        }

        [Fact]
        public void LockedBridgeRejectsADeniedCaller()
        {
            using (SipUsers users = new SipUsers("ann", "ben"))
            {
                Call moderator, caller;
                PendingParticipant pending = HoldCaller(users, out moderator, out caller);
                CallError? reason = null;
                // The denied caller's call fails with a reason, and the test waits on that rather
                // than on the moderator's lists.
                caller.Failed += (s, e) => reason = e.Reason;

                pending.Deny(null);
                DispatcherPump.Until(() => reason != null);

                Assert.Equal(CallError.Rejected, reason);
                Assert.Empty(moderator.Conference.PendingParticipants);
                // After the denial the pending list is empty, and the active list still holds only
                // the moderator.
                Assert.Single(moderator.Conference.Participants);
            }
        }

        [Fact]
        public void ParticipantWhoLeavesIsDroppedAndReinvited()
        {
            using (SipUsers users = new SipUsers("ann", "ben"))
            {
                Call moderator = Join(users[0], 1);
                // ben joins as the second participant and ends at once, and the moderator's view
                // then moves ben to dropped.
                Join(users[1], 2).End();
                DispatcherPump.Until(() => moderator.Conference.DroppedParticipants.Count == 1);
                Assert.Single(moderator.Conference.Participants);
                DroppedParticipant dropped = moderator.Conference.DroppedParticipants[0];
                Assert.Equal(Ben, dropped.Id);

                // Reinvite makes the bridge call ben, Answer accepts that call, and the resulting
                // call must show both participants again.
                AssertInConference(moderator, SipUsers.Answer(users[1], () => dropped.Reinvite(null)));
            }
        }

        [Fact]
        public void ParticipantMutedByTheModeratorRaisesAudioStatusChanged()
        {
            using (SipUsers users = new SipUsers("ann", "ben"))
            {
                Call moderator = Join(users[0], 1);
                Call member = Join(users[1], 2);
                Predicate<ActiveParticipant> isBen = p => p.Id == Ben;
                // This is ben's entry in his own conference view; the moderator mutes ben through
                // a different object, the moderator's own entry for ben.
                ActiveParticipant self = member.Conference.Participants.Find(isBen);
                ParticipantMediaStatus? status = null;
                self.AudioStatusChanged += (s, e) => status = e.MediaStatus;

                moderator.Conference.Participants.Find(isBen).Mute(null);
                DispatcherPump.Until(() => status != null);

                Assert.Equal(ParticipantMediaStatus.SendBlockedByServer, status);
                // The server-side mute shows both as the event's status and as
                // IsAudioMutedByServer on ben's own entry.
                Assert.True(self.IsAudioMutedByServer);
            }
        }
    }
}
