using System;
using System.Runtime.InteropServices;
using NativeClientSdk;

namespace Ipc.Cam
{
    /// <summary>
    /// Native conference operations on dropped participants.
    /// </summary>
    internal static unsafe class Call
    {
        /// <summary>
        /// Asks the conference to invite the dropped participant again: records the request on
        /// the native participant, has the bridge call that user (BridgeStandIn.Reinvite) and
        /// completes it. The context is the block DroppedParticipant
        /// made (a GCHandle of the completion handler in its first slot): the handler is taken
        /// out, the handle and the block are freed, and the handler is called with no error.
        /// </summary>
        internal static void CAMParticipantReInitiateParty(void* participant, void* context)
        {
            DroppedParticipantState state = DroppedParticipantState.For(participant);
            lock (state)
            {
                state.ReinviteRequested = true;
            }
            BridgeStandIn.Reinvite(participant);
            if (context == null)
            {
                return;
            }
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)context));
            Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler handler = handle.Target as Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler;
            handle.Free();
            Marshal.FreeHGlobal((IntPtr)context);
            if (handler != null)
            {
                handler(null);
            }
        }
    }
}
