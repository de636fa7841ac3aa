// Stand-in for the conference server behind the meet-me bridge (the original is not available):
// the calls to the bridge address (CallServerSettings.BridgeAddress) form one conference. The
// native conference of each bridge call shares the bridge's ConferenceState (lock, mute all); each
// caller is an active participant (a native block of 688 bytes, the size the wrapper reads, with
// its ActiveParticipantState), reported to the conference wrappers of every bridge call as it
// joins and leaves. While the conference is locked, new callers are refused. When the last call
// leaves, the conference ends and the next caller starts a new one.
using System;
using System.Collections.Generic;
using Galdevia.ClientServices;

namespace NativeClientSdk
{
    internal static unsafe class BridgeStandIn
    {
        private const uint ParticipantSize = 688;
        /// <summary>Native media statuses (ParticipantMediaStatus): send and receive, blocked by the server.</summary>
        private const int SendReceive = 3;
        private const int SendBlockedByServer = 4;

        private sealed class Member
        {
            public ulong Call;
            public ulong Conference;
            public string Id;
            public ulong Participant;
        }

        private static readonly object s_lock = new object();
        private static ConferenceState s_state;
        private static readonly List<Member> s_members = new List<Member>();

        /// <summary>
        /// A started call to the bridge joins the conference (established, a conference call), or,
        /// while the conference is locked, is refused.
        /// </summary>
        public static void Join(void* call)
        {
            CallState state = CallState.For(call);
            void* conference = (void*)(ulong)(uint)*(int*)state.Conference;
            Member member = null;
            List<Member> others = null;
            bool refused;
            lock (s_lock)
            {
                if (s_state == null)
                {
                    s_state = new ConferenceState();
                }
                lock (s_state)
                {
                    refused = s_state.Locked;
                }
                if (!refused)
                {
                    void* participant = NativeArena.Allocate(ParticipantSize);
                    void* shared = NativeShared.NewBlock(participant, block =>
                    {
                        ActiveParticipantState.Remove((void*)block);
                        NativeArena.Free((void*)block);
                    });
                    ActiveParticipantState participantState = ActiveParticipantState.For(participant);
                    participantState.ActiveAudio = true;
                    participantState.Moderator = s_members.Count == 0;
                    lock (s_state)
                    {
                        participantState.AudioMutedByServer = s_state.AllMuted;
                    }
                    participantState.AudioStatus = participantState.AudioMutedByServer ? SendBlockedByServer : SendReceive;
                    NativeObjects.Register(conference, s_state);
                    others = new List<Member>(s_members);
                    member = new Member { Call = (ulong)call, Conference = (ulong)conference, Id = CallServer.AddressOf((void*)state.Service), Participant = (ulong)shared };
                    s_members.Add(member);
                    state.OnBridge = true;
                    state.Phase = CallState.Established;
                }
            }
            if (refused)
            {
                CallServer.Fail(call, (int)clientsdk.etCallErrorCode.CALLERR_Rejected);
                CallLogStandIn.Record(state);
                CallServer.Finish(call);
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
                everyone.Add(new KeyValuePair<string, IntPtr>(other.Id, new IntPtr((long)other.Participant)));
            }
            everyone.Add(new KeyValuePair<string, IntPtr>(member.Id, new IntPtr((long)member.Participant)));
            PostConference(conference, wrapper =>
            {
                wrapper.OnStarted();
                wrapper.OnCapabilitiesChanged();
                wrapper.OnParticipantsAdded(everyone);
            });
            List<KeyValuePair<string, IntPtr>> joined = new List<KeyValuePair<string, IntPtr>> { everyone[everyone.Count - 1] };
            foreach (Member other in others)
            {
                PostConference((void*)other.Conference, wrapper => wrapper.OnParticipantsAdded(joined));
            }
        }

        /// <summary>A bridge call that ends leaves the conference; the others are told.</summary>
        public static void Leave(void* call)
        {
            Member member;
            List<Member> others;
            lock (s_lock)
            {
                member = s_members.Find(m => m.Call == (ulong)call);
                if (member == null)
                {
                    return;
                }
                s_members.Remove(member);
                others = new List<Member>(s_members);
                if (s_members.Count == 0)
                {
                    s_state = null;
                }
            }
            List<string> left = new List<string> { member.Id };
            foreach (Member other in others)
            {
                PostConference((void*)other.Conference, wrapper => wrapper.OnParticipantsRemoved(left));
            }
            NativeDispatch.Post(call, () =>
            {
                NativeShared.Release((uint)*((int*)member.Participant + 1));
                NativeArena.Free((void*)member.Participant);
            });
        }

        /// <summary>Mute all of the bridge's conference: the server mutes (or unmutes) every participant's audio.</summary>
        public static void SetAllMuted(ConferenceState state, bool muted)
        {
            lock (s_lock)
            {
                if (state != s_state)
                {
                    return;
                }
                foreach (Member member in s_members)
                {
                    ActiveParticipantState participant = ActiveParticipantState.For((void*)(ulong)(uint)*(int*)member.Participant);
                    participant.AudioMutedByServer = muted;
                    participant.AudioStatus = muted ? SendBlockedByServer : SendReceive;
                }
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
