// Stand-in for the native client SDK (the original is not available): the state of native
// pending and dropped conference participants and of native content sharing sessions, read and
// changed by the wrapper's operations on them. Kept in the NativeObjects table, keyed by the
// native block's address.
namespace NativeClientSdk
{
    /// <summary>
    /// A native pending participant (clientsdk.CPendingParticipant block): the moderator's
    /// decision.
    /// </summary>
    internal sealed class PendingParticipantState
    {
        public const int Waiting = 0;
        public const int Accepted = 1;
        public const int Denied = 2;

        public int Decision;

        /// <summary>The state of the participant block, made on first use.</summary>
        public static unsafe PendingParticipantState For(void* participant)
        {
            return NativeObjects.For<PendingParticipantState>(participant);
        }
    }

    /// <summary>
    /// A native dropped participant (clientsdk.CDroppedParticipant block): whether it was invited
    /// back.
    /// </summary>
    internal sealed class DroppedParticipantState
    {
        public bool ReinviteRequested;

        /// <summary>The state of the participant block, made on first use.</summary>
        public static unsafe DroppedParticipantState For(void* participant)
        {
            return NativeObjects.For<DroppedParticipantState>(participant);
        }
    }

    /// <summary>
    /// A native content sharing session (IContentSharing block): its activity state (the
    /// clientsdk.IContentSharing.etActivityState value; 2, stopped, until the session starts) and
    /// the last remote control mouse event sent to the sharer.
    /// </summary>
    internal sealed class ContentSharingState
    {
        public const int Stopped = 2;

        public int ActivityState = Stopped;
        public int MouseEvent;
        public int MouseButton;
        public int MouseX;
        public int MouseY;

        /// <summary>The state of the session block, made on first use.</summary>
        public static unsafe ContentSharingState For(void* contentSharing)
        {
            return NativeObjects.For<ContentSharingState>(contentSharing);
        }
    }
}

namespace NativeClientSdk
{
    /// <summary>
    /// A native conference (the object of a Conference's shared pointer): whether it is locked
    /// and whether the moderator has muted all participants.
    /// </summary>
    internal sealed class ConferenceState
    {
        public bool Locked;
        public bool AllMuted;

        /// <summary>The state of the conference block, made on first use.</summary>
        public static unsafe ConferenceState For(void* conference)
        {
            return NativeObjects.For<ConferenceState>(conference);
        }
    }
}
