/*
 * Backs the native SDK's participant calls with managed state and routes their completions back to
 * managed code. Each getter looks up the ActiveParticipantState for the participant pointer and
 * returns one field. Each action writes fields of that same state and then ends in Complete, so
 * anything a report callback reads from the state already holds the new value. Complete reports to
 * the wrappers first, then takes the handler from the context cell and frees its handle before the
 * handler runs. The remaining classes pass cell cleanup, sized allocation and std deallocation on
 * to Module1 and NativeArena.
 */
using System;
using NativeClientSdk;

namespace Galdevia.ClientServices.WindowsPlatform
{
    /// <summary>
    /// Entry points into the native client SDK used by the participant wrappers and the native
    /// holders: the active participant's getters and actions, the participant context cell, the
    /// native heap, and std deallocation.
    /// </summary>
    internal static unsafe class ClientSDKWin32
    {
        /// <summary>
        /// Operations on a native active participant. The getters read its state; each action
        /// changes the state and then completes: the bridge reports the change on the
        /// participant's wrapper in every member's conference (BridgeStandIn.Report), the handler
        /// held in the context cell is taken, its GCHandle freed and the cell zeroed (the cell
        /// stays with the wrapper, which frees it on its next action), and the handler is called
        /// with no error.
        /// </summary>
        internal static class ActiveParticipantNative
        {
            /// <summary>
            /// The state is looked up again on every call, so getters and actions keep no cached
            /// state of their own. All calls for one participant pointer share whatever For returns
            /// for it.
            /// </summary>
            private static ActiveParticipantState State(void* participant)
            {
                return ActiveParticipantState.For(participant);
            }

            /// <summary>
            /// report is null for actions whose change no wrapper is told about (camera control,
            /// pinning); then only the completion handler runs.
            /// </summary>
            private static void Complete(void* participant, void* pContext, Action<ActiveParticipant> report)
            {
                if (report != null)
                {
                    BridgeStandIn.Report(participant, report);
                }
                // The handler goes into a local before the next line frees the handle, because
                // after the free the cell can no longer give its target. The local reference keeps
                // the delegate alive for the call. A target of another type gives null through as,
                // and then no handler is called, but the handle is still freed.
                ActiveParticipant.ParticipantActionCompletionHandler handler = Module1.ContextCellTarget(pContext) as ActiveParticipant.ParticipantActionCompletionHandler;
                Module1.FreeContextCellHandle(pContext);
                if (handler != null)
                {
                    // A null argument means success; no action in this class passes an error.
                    handler(null);
                }
            }

            /// <summary>IsAudioMutedByServer.</summary>
            internal static bool delegate_df26ce11bb41a4056815e37504d23046(void* participant)
            {
                return State(participant).AudioMutedByServer;
            }

            /// <summary>IsActiveAudioParticipant.</summary>
            internal static bool delegate_9e7052e1d902c83a6c576c4fc41ea388(void* participant)
            {
                return State(participant).ActiveAudio;
            }

            /// <summary>Native media status to ParticipantMediaStatus; unknown values give NoMedia.</summary>
            internal static ParticipantMediaStatus delegate_438b3209c4f8a4197d9d7742cf7db789(int nativeStatus)
            {
                // Only values from NoMedia through BothMuted are cast across. Anything outside,
                // for example one past BothMuted, falls back to NoMedia instead of becoming an
                // undefined enum value.
                if (nativeStatus < (int)ParticipantMediaStatus.NoMedia || nativeStatus > (int)ParticipantMediaStatus.BothMuted)
                {
                    return ParticipantMediaStatus.NoMedia;
                }
                return (ParticipantMediaStatus)nativeStatus;
            }

            /// <summary>The native audio status.</summary>
            internal static int delegate_bcd92184ada8d19f597b2f0516951449(void* participant)
            {
                return State(participant).AudioStatus;
            }

            /// <summary>IsVideoBlockedByServer.</summary>
            internal static bool delegate_d2157dafb6298598fbebfbb887178f4b(void* participant)
            {
                return State(participant).VideoBlockedByServer;
            }

            /// <summary>IsActiveVideoParticipant.</summary>
            internal static bool delegate_332d7b06642f821b6672acc2988c4c20(void* participant)
            {
                return State(participant).ActiveVideo;
            }

            /// <summary>The native video status.</summary>
            internal static int delegate_fe6534a974a1777e90b7a05a40c80a44(void* participant)
            {
                return State(participant).VideoStatus;
            }

            /// <summary>ConnectionStatus.</summary>
            internal static clientsdk.etParticipantConnectionStatus delegate_0f0ce73caa3b3acf7e7f2d64218d792b(void* participant)
            {
                // The stored int is cast with no range check, so whatever number the state holds
                // is returned as it is.
                return (clientsdk.etParticipantConnectionStatus)State(participant).ConnectionStatus;
            }

            /// <summary>IsApplicationSharingActive.</summary>
            internal static bool delegate_f33f13f91ebd0bff1c9992dfc20a1f5b(void* participant)
            {
                return State(participant).ApplicationSharingActive;
            }

            /// <summary>IsModerator.</summary>
            internal static bool delegate_16e6a244f1a120ac2c61b66b0785b8c2(void* participant)
            {
                return State(participant).Moderator;
            }

            /// <summary>IsPresenter.</summary>
            internal static bool delegate_d10d705a9a47d7a431cb7b6e4285a8c5(void* participant)
            {
                return State(participant).Presenter;
            }

            /// <summary>IsLecturer.</summary>
            internal static bool delegate_fd7b2c9ebabe08f96832c353121b65c0(void* participant)
            {
                return State(participant).Lecturer;
            }

            /// <summary>IsRestrictedParticipant.</summary>
            internal static bool delegate_feeb778038f01b19b6ab60b667af059d(void* participant)
            {
                return State(participant).Restricted;
            }

            /// <summary>WasPreviouslyNotVisibleInParticipantList.</summary>
            internal static bool delegate_ada648aca8cd56712ea55cf08ecf9888(void* participant)
            {
                return State(participant).PreviouslyNotVisibleInParticipantList;
            }

            /// <summary>BlockVideo.</summary>
            internal static void delegate_491140e376381b111e1aa1826e4eb745(void* participant, void* pContext)
            {
                State(participant).SetVideoBlockedByServer(true);
                // Block and unblock send the same report with no argument, so a wrapper learns the
                // direction only from the flag written on the line above.
                Complete(participant, pContext, p => p.OnVideoStatusChanged());
            }

            /// <summary>UnblockVideo.</summary>
            internal static void delegate_90da9364febaef3f17e2c4270dff6e68(void* participant, void* pContext)
            {
                State(participant).SetVideoBlockedByServer(false);
                Complete(participant, pContext, p => p.OnVideoStatusChanged());
            }

            /// <summary>Mute.</summary>
            internal static void delegate_9c9929d2e2b410daefe4b38ec7d24f24(void* participant, void* pContext)
            {
                State(participant).SetAudioMutedByServer(true);
                Complete(participant, pContext, p => p.OnAudioStatusChanged());
            }

            /// <summary>Unmute.</summary>
            internal static void delegate_5ef07fef4061fad5b281601a8aa1fec3(void* participant, void* pContext)
            {
                State(participant).SetAudioMutedByServer(false);
                Complete(participant, pContext, p => p.OnAudioStatusChanged());
            }

            /// <summary>AssignAsModerator.</summary>
            internal static void delegate_55d9c88f15ab8676386669b3aff0c5a5(void* participant, void* pContext)
            {
                State(participant).Moderator = true;
                // Role actions store the new value and also pass it to the report, so the wrapper
                // does not have to read it back.
                Complete(participant, pContext, p => p.OnModeratorRoleChanged(true));
            }

            /// <summary>UnassignAsModerator.</summary>
            internal static void delegate_2f025f78ac3b42bd287731cd7109efcb(void* participant, void* pContext)
            {
                State(participant).Moderator = false;
                Complete(participant, pContext, p => p.OnModeratorRoleChanged(false));
            }

            /// <summary>AssignAsPresenter.</summary>
            internal static void delegate_929fc46f096c589099075137de590166(void* participant, void* pContext)
            {
                State(participant).Presenter = true;
                Complete(participant, pContext, p => p.OnPresenterRoleChanged(true));
            }

            /// <summary>UnassignAsPresenter.</summary>
            internal static void delegate_fd7178d8b2419a47741c8513f5188e36(void* participant, void* pContext)
            {
                State(participant).Presenter = false;
                Complete(participant, pContext, p => p.OnPresenterRoleChanged(false));
            }

            /// <summary>ControlRemoteCamera.</summary>
            internal static void delegate_c709f5bc82c22ea90b11da45f78863f8(void* participant, clientsdk.etCameraControl command, void* pContext)
            {
                // The command is kept as its int value. With a null report no wrapper is notified;
                // only the completion handler runs.
                State(participant).LastCameraControl = (int)command;
                Complete(participant, pContext, null);
            }

            /// <summary>isCameraRemoteControllable.</summary>
            internal static bool delegate_cd2c553a31be29e8ffb7b89a3ecb3c29(void* participant)
            {
                return State(participant).CameraRemoteControllable;
            }

            /// <summary>AssignAsLecturer.</summary>
            internal static void delegate_cc89faa2bdb7d03d9772e00b43b95b42(void* participant, void* pContext)
            {
                State(participant).Lecturer = true;
                Complete(participant, pContext, p => p.OnLecturerRoleChanged(true));
            }

            /// <summary>UnassignAsLecturer.</summary>
            internal static void delegate_82a2e9ee323ed20d394c9dd43f868a00(void* participant, void* pContext)
            {
                State(participant).Lecturer = false;
                Complete(participant, pContext, p => p.OnLecturerRoleChanged(false));
            }

            /// <summary>LowerHand; with unmuteAudio the server mute is lifted too.</summary>
            internal static void delegate_ae4a90d6586cb760b18791bbe8ab5d34(void* participant, bool unmuteAudio, void* pContext)
            {
                ActiveParticipantState state = State(participant);
                state.HandRaised = false;
                // The mute flag changes only when unmuteAudio is set; with false the server mute
                // stays as it was.
                if (unmuteAudio)
                {
                    state.SetAudioMutedByServer(false);
                }
                Complete(participant, pContext, p =>
                {
                    p.OnHandLowered();
                    // unmuteAudio is captured by the lambda, so the reports match the state change
                    // above: false gives one report (hand lowered), true gives two.
                    if (unmuteAudio)
                    {
                        p.OnAudioStatusChanged();
                    }
                });
            }

            /// <summary>IsHandRaised.</summary>
            internal static bool delegate_8a7e24095b224abd530b0c7bf49b97e5(void* participant)
            {
                return State(participant).HandRaised;
            }

            /// <summary>PinVideo.</summary>
            internal static void delegate_b278d25ad1a2813cc5993e292e37a906(void* participant, float x, float y, void* pContext)
            {
                ActiveParticipantState state = State(participant);
                // The coordinates are stored as given, with no range check, and no wrapper is
                // notified.
                state.PinnedX = x;
                state.PinnedY = y;
                Complete(participant, pContext, null);
            }
        }

        /// <summary>
        /// Entry point that releases participant context cells outside an action completion.
        /// </summary>
        internal static class ParticipantNative
        {
            /// <summary>
            /// Destroys the GCHandle a 4-byte participant context cell holds (a zeroed cell holds
            /// none); the cell itself is freed by MemoryNative_v2.delete_.
            /// </summary>
            internal static void delegate_2a32a5cb528df00edc9d0d054afbf6ab(void* pContext)
            {
                // This must run while the cell is still allocated, since the handle is read from
                // the cell's memory; if the cell were freed first, the handle could no longer be
                // reached.
                Module1.FreeContextCellHandle(pContext);
            }
        }

        /// <summary>
        /// Native heap entry points that take sizes as int.
        /// </summary>
        internal static class MemoryNative_v2
        {
            internal static void* new_(int size)
            {
                // The int is reinterpreted as uint: sizes of zero or more pass unchanged, for
                // example 24 stays 24.
                return Module1.@new((uint)size);
            }

            internal static void delete_(void* block, int size)
            {
                // The size must match the one given to new_ for this block, because it is passed
                // straight on to Module1.delete.
                Module1.delete(block, (uint)size);
            }
        }

        internal static class InternalsNative
        {
            /// <summary>Frees storage the std containers allocated; the 32-bit word is its address.</summary>
            internal static void _std_Deallocate(uint storage)
            {
                // The 32-bit address is zero-extended through ulong before it becomes a pointer,
                // so an address such as 0x1000 keeps its value with 64-bit pointers too.
                NativeArena.Free((void*)(ulong)storage);
            }
        }
    }
}
