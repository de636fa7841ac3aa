// Stand-in for the native client SDK (the original is not available): the state of a native
// active participant of a conference, read and changed by the participant operations (which the
// bridge, BridgeStandIn.cs, reports to the conferences).
using System.Collections.Generic;

namespace NativeClientSdk
{
    /// <summary>
    /// What a native active participant (clientsdk.CActiveParticipant block) reports, keyed by the
    /// block's address. The conference stand-in fills it; the participant operations change it.
    /// Media statuses are native values in the order of ParticipantMediaStatus (0 no media,
    /// 1 send only, 2 receive only, 3 send and receive, 4 send blocked by server, 5 self muted,
    /// 6 both muted); ConnectionStatus is the native etParticipantConnectionStatus value.
    /// </summary>
    internal sealed class ActiveParticipantState
    {
        /// <summary>Native media statuses: no media, send and receive, send blocked by the server.</summary>
        public const int NoMedia = 0;
        public const int SendReceive = 3;
        public const int SendBlockedByServer = 4;

        private static readonly object s_lock = new object();
        private static readonly Dictionary<ulong, ActiveParticipantState> s_states = new Dictionary<ulong, ActiveParticipantState>();

        public bool AudioMutedByServer;
        public bool ActiveAudio;
        public bool VideoBlockedByServer;
        public bool ActiveVideo;
        public bool ApplicationSharingActive;
        public bool Moderator;
        public bool Presenter;
        public bool Lecturer;
        public bool Restricted;
        public bool PreviouslyNotVisibleInParticipantList;
        public bool CameraRemoteControllable;
        public bool HandRaised;
        public int ConnectionStatus;
        public int AudioStatus;
        public int VideoStatus;
        public int LastCameraControl;
        public float PinnedX;
        public float PinnedY;

        /// <summary>The server mutes (unmutes) the audio: the audio status is blocked by the server (sent and received).</summary>
        public void SetAudioMutedByServer(bool muted)
        {
            AudioMutedByServer = muted;
            AudioStatus = muted ? SendBlockedByServer : SendReceive;
        }

        /// <summary>The server blocks (unblocks) the video: the video status is blocked by the server (else its media).</summary>
        public void SetVideoBlockedByServer(bool blocked)
        {
            VideoBlockedByServer = blocked;
            VideoStatus = blocked ? SendBlockedByServer : ActiveVideo ? SendReceive : NoMedia;
        }

        /// <summary>The state of the participant block, made empty on first use.</summary>
        public static unsafe ActiveParticipantState For(void* participant)
        {
            lock (s_lock)
            {
                ActiveParticipantState state;
                if (!s_states.TryGetValue((ulong)participant, out state))
                {
                    state = new ActiveParticipantState();
                    s_states.Add((ulong)participant, state);
                }
                return state;
            }
        }

        /// <summary>Forgets the state of a participant block that is freed.</summary>
        public static unsafe void Remove(void* participant)
        {
            lock (s_lock)
            {
                s_states.Remove((ulong)participant);
            }
        }
    }
}
