// Stand-in for the conference server behind the meet-me bridge (the original is not available):
// the calls to the bridge address (CallServerSettings.BridgeAddress) form one conference. The
// native conference of each bridge call shares the bridge's ConferenceState (lock, mute all); each
// caller is an active participant (a native block of 688 bytes, the size the wrapper reads, with
// its ActiveParticipantState), reported to the conference wrappers of every bridge call as it
// joins and leaves; an operation on a participant is reported on its wrapper in every member's
// conference. While the conference is locked, a new caller is held as a pending participant (a
// 4-byte native block) until a member accepts it (the caller joins) or denies it (the call ends as
// rejected). A participant whose call leaves becomes a dropped participant (a 4-byte native block)
// of the remaining members until it joins again; reinviting it has the bridge call that user. When
// the last call leaves, the conference ends (its held callers are rejected, its dropped
// participants forgotten) and the next caller starts a new one.
using System;
using System.Collections.Generic;
using Galdevia.ClientServices;

namespace NativeClientSdk
{
    internal static unsafe class BridgeStandIn
    {
        private const uint ParticipantSize = 688;
        /// <summary>Size of a native pending or dropped participant (CPendingParticipant, CDroppedParticipant).</summary>
        private const uint HeldParticipantSize = 4;

        private sealed class Member
        {
            public ulong Call;
            public ulong Conference;
            public string Id;
            /// <summary>The bridge's 8-byte shared block of the native (active, pending or dropped) participant.</summary>
            public ulong Participant;

            public void* Object
            {
                get { return (void*)(ulong)(uint)*(int*)Participant; }
            }

            /// <summary>The participant as the conference wrappers receive it: its id and shared block.</summary>
            public KeyValuePair<string, IntPtr> Entry
            {
                get { return new KeyValuePair<string, IntPtr>(Id, new IntPtr((long)Participant)); }
            }
        }

        private static readonly object s_lock = new object();
        private static ConferenceState s_state;
        private static readonly List<Member> s_members = new List<Member>();
        private static readonly List<Member> s_pending = new List<Member>();
        private static readonly List<Member> s_dropped = new List<Member>();

        /// <summary>
        /// A started call to the bridge joins the conference (established, a conference call), or,
        /// while the conference is locked, is held as a pending participant: the caller's
        /// conference hears that permission is required, the members' conferences get it pending.
        /// </summary>
        public static void Join(void* call)
        {
            Enter(call, false);
        }

        /// <summary>A call the conference admits without asking (an accepted caller, a reinvited user) joins it.</summary>
        public static void Admit(void* call)
        {
            Enter(call, true);
        }

        private static void Enter(void* call, bool admitted)
        {
            CallState state = CallState.For(call);
            void* conference = (void*)(ulong)(uint)*(int*)state.Conference;
            Member member = new Member { Call = (ulong)call, Conference = (ulong)conference, Id = CallServer.AddressOf((void*)state.Service) };
            List<Member> others;
            Member back = null;
            lock (s_lock)
            {
                if (s_state == null)
                {
                    s_state = new ConferenceState();
                }
                bool muted;
                lock (s_state)
                {
                    admitted |= !s_state.Locked;
                    muted = s_state.AllMuted;
                }
                NativeObjects.Register(conference, s_state);
                others = new List<Member>(s_members);
                member.Participant = (ulong)NewParticipant(admitted ? ParticipantSize : HeldParticipantSize);
                if (!admitted)
                {
                    s_pending.Add(member);
                    state.Phase = CallState.Alerting;
                }
                else
                {
                    ActiveParticipantState participantState = ActiveParticipantState.For(member.Object);
                    participantState.ActiveAudio = true;
                    participantState.Moderator = s_members.Count == 0;
                    participantState.SetAudioMutedByServer(muted);
                    s_members.Add(member);
                    back = Take(s_dropped, m => m.Id == member.Id);
                    state.OnBridge = true;
                    state.Phase = CallState.Established;
                }
            }
            List<KeyValuePair<string, IntPtr>> joined = new List<KeyValuePair<string, IntPtr>> { member.Entry };
            if (!admitted)
            {
                PostConference(conference, wrapper => wrapper.OnPermissionToEnterLockedConferenceRequired());
                Tell(others, wrapper => wrapper.OnPendingParticipantsAdded(joined));
                return;
            }
            CallServer.Post(call, wrapper =>
            {
                wrapper.OnCallEstablished();
                wrapper.OnCallConferenceStatusChanged(true);
            });
            List<KeyValuePair<string, IntPtr>> everyone = new List<KeyValuePair<string, IntPtr>>();
            foreach (Member other in others)
            {
                everyone.Add(other.Entry);
            }
            everyone.Add(member.Entry);
            PostConference(conference, wrapper =>
            {
                wrapper.OnStarted();
                wrapper.OnCapabilitiesChanged();
                wrapper.OnParticipantsAdded(everyone);
            });
            Tell(others, wrapper => wrapper.OnParticipantsAdded(joined));
            if (back != null)
            {
                Tell(others, wrapper => wrapper.OnDroppedParticipantsRemoved(new List<string> { back.Id }));
                Release(back);
            }
        }

        /// <summary>
        /// A member's decision on a pending participant: it is no longer pending on the members'
        /// conferences; accepted, the caller joins; denied, the call ends as rejected.
        /// </summary>
        public static void Decide(void* participant, bool accepted)
        {
            Member held;
            List<Member> members;
            lock (s_lock)
            {
                held = Take(s_pending, m => m.Object == participant);
                members = new List<Member>(s_members);
            }
            if (held == null)
            {
                return;
            }
            Tell(members, wrapper => wrapper.OnPendingParticipantsRemoved(new List<string> { held.Id }));
            Release(held);
            if (accepted)
            {
                Admit((void*)held.Call);
            }
            else
            {
                CallServer.Reject((void*)held.Call, (int)clientsdk.etCallErrorCode.CALLERR_Rejected);
            }
        }

        /// <summary>A member reinvites a dropped participant: the bridge calls that user again.</summary>
        public static void Reinvite(void* participant)
        {
            Member dropped;
            lock (s_lock)
            {
                dropped = s_dropped.Find(m => m.Object == participant);
            }
            if (dropped != null)
            {
                CallServer.CallFromBridge(dropped.Id);
            }
        }

        /// <summary>
        /// A call that ends leaves the bridge: a held caller is no longer pending; an active
        /// participant leaves the others' participants and becomes one of their dropped
        /// participants, or, as the last one, ends the conference.
        /// </summary>
        public static void Leave(void* call)
        {
            Member held;
            Member member;
            Member dropped = null;
            List<Member> others;
            List<Member> rejected = new List<Member>();
            List<Member> forgotten = new List<Member>();
            lock (s_lock)
            {
                held = Take(s_pending, m => m.Call == (ulong)call);
                member = Take(s_members, m => m.Call == (ulong)call);
                others = new List<Member>(s_members);
                if (member != null && others.Count > 0)
                {
                    dropped = new Member { Call = member.Call, Id = member.Id, Participant = (ulong)NewParticipant(HeldParticipantSize) };
                    s_dropped.Add(dropped);
                }
                else if (member != null)
                {
                    s_state = null;
                    rejected.AddRange(s_pending);
                    forgotten.AddRange(s_dropped);
                    s_pending.Clear();
                    s_dropped.Clear();
                }
            }
            if (held != null)
            {
                Tell(others, wrapper => wrapper.OnPendingParticipantsRemoved(new List<string> { held.Id }));
                Release(held);
            }
            if (dropped != null)
            {
                List<KeyValuePair<string, IntPtr>> gone = new List<KeyValuePair<string, IntPtr>> { dropped.Entry };
                Tell(others, wrapper =>
                {
                    wrapper.OnParticipantsRemoved(new List<string> { member.Id });
                    wrapper.OnDroppedParticipantsAdded(gone);
                });
            }
            if (member != null)
            {
                Release(member);
            }
            foreach (Member pending in rejected)
            {
                Release(pending);
                CallServer.Reject((void*)pending.Call, (int)clientsdk.etCallErrorCode.CALLERR_Rejected);
            }
            forgotten.ForEach(Release);
        }

        /// <summary>
        /// Mute all of the bridge's conference: the server mutes (or unmutes) every participant's
        /// audio, reported on each participant's wrapper in every member's conference.
        /// </summary>
        public static void SetAllMuted(ConferenceState state, bool muted)
        {
            List<Member> members;
            lock (s_lock)
            {
                if (state != s_state)
                {
                    return;
                }
                foreach (Member member in s_members)
                {
                    ActiveParticipantState.For(member.Object).SetAudioMutedByServer(muted);
                }
                members = new List<Member>(s_members);
            }
            Tell(members, wrapper => members.ForEach(m => wrapper.OnParticipantChanged(m.Id, participant => participant.OnAudioStatusChanged())));
        }

        /// <summary>
        /// An operation on a participant of the bridge changed it: callback reports the change on
        /// that participant's wrapper in every member's conference.
        /// </summary>
        public static void Report(void* participant, Action<ActiveParticipant> callback)
        {
            Member changed;
            List<Member> members;
            lock (s_lock)
            {
                changed = s_members.Find(m => m.Object == participant);
                members = new List<Member>(s_members);
            }
            if (changed != null)
            {
                Tell(members, wrapper => wrapper.OnParticipantChanged(changed.Id, callback));
            }
        }

        /// <summary>A new native participant block of the size in the bridge's 8-byte shared block; its state goes with it.</summary>
        private static void* NewParticipant(uint size)
        {
            return NativeShared.NewBlock(NativeArena.Allocate(size), block =>
            {
                ActiveParticipantState.Remove((void*)block);
                NativeObjects.Remove((void*)block);
                NativeArena.Free((void*)block);
            });
        }

        /// <summary>
        /// Drops the bridge's share of the participant block (the wrappers keep theirs), after the
        /// callbacks already posted for it have run.
        /// </summary>
        private static void Release(Member member)
        {
            NativeDispatch.Post((void*)member.Call, () =>
            {
                NativeShared.Release((uint)*((int*)member.Participant + 1));
                NativeArena.Free((void*)member.Participant);
            });
        }

        /// <summary>Takes the first entry that matches out of the list (under the lock); null when none.</summary>
        private static Member Take(List<Member> list, Predicate<Member> match)
        {
            Member member = list.Find(match);
            list.Remove(member);
            return member;
        }

        private static void Tell(List<Member> members, Action<Conference> callback)
        {
            foreach (Member member in members)
            {
                PostConference((void*)member.Conference, callback);
            }
        }

        private static void PostConference(void* conference, Action<Conference> callback)
        {
            NativeDispatch.Post(conference, () =>
            {
                foreach (Conference wrapper in NativeListeners.TargetsOf<Conference>(conference))
                {
                    callback(wrapper);
                }
            });
        }
    }
}
