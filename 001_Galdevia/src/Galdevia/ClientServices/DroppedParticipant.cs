/*
 * Wraps a native dropped participant so it can be invited back: Reinvite passes the native
 * participant and an optional completion handler to the native call layer. The handler crosses
 * into native code as an unmanaged pointer-sized block holding a GCHandle to the delegate.
 * ParticipantActionCompletionHandlerToContextPointer creates that block, and
 * ParticipantActionCompletionHandlerFromContextPointer releases it and turns it back into the
 * delegate.
 */
namespace Galdevia.ClientServices {
    public class DroppedParticipant : global::Galdevia.ClientServices.Participant {
        private readonly global::DroppedParticipantHandle m_pParticipant;

        /// <summary>
        /// Wraps the native dropped participant of the 8-byte shared block pParticipant, taking a
        /// share of its own; id is the id the participant had in the conference.
        /// </summary>
        internal unsafe DroppedParticipant(void* pParticipant, string id) : base(id) {
            this.m_pParticipant = new global::DroppedParticipantHandle(pParticipant);
        }
        
        /// <summary>
        /// A null handler sends a null context. KeepAlive keeps this object, and so its handle,
        /// reachable until the native call has returned.
        /// </summary>
        public unsafe void Reinvite(global::Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler completionHandler) {
            global::Ipc.Cam.Call.CAMParticipantReInitiateParty(this.m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// The GCHandle keeps the delegate alive while only native code refers to it; the block and
        /// handle stay allocated until the pointer is passed to
        /// ParticipantActionCompletionHandlerFromContextPointer.
        /// </summary>
        private unsafe void* ParticipantActionCompletionHandlerToContextPointer(global::Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler completionHandler) {
            if ((completionHandler != null)) {
                void* pContext = global::System.Runtime.InteropServices.Marshal.AllocHGlobal((global::System.IntPtr)sizeof(void*)).ToPointer();
                // Set just before each return, so the finally block frees the unmanaged memory
                // only when an exception, such as one from GCHandle.Alloc, escapes first.
                bool handedOver = false;
                try {
                    if ((pContext != null)) {
                        global::System.IntPtr contextHandle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(completionHandler));
                        *((void**)(pContext)) = contextHandle.ToPointer();
                        void* result = pContext;
                        handedOver = true;
                        global::System.GC.KeepAlive(this);
                        return result;
                    }
                    void* emptyResult = null;
                    handedOver = true;
                    global::System.GC.KeepAlive(this);
                    return emptyResult;
                }
                finally {
                    if ((handedOver == false)) {
                        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(((global::System.IntPtr)(pContext)));
                    }
                }
            }
            global::System.GC.KeepAlive(this);
            return default(void*);
        }
        
        /// <summary>
        /// Frees both the GCHandle and the unmanaged block, so each context pointer may be consumed
        /// only once; a null pointer yields a null handler.
        /// </summary>
        private unsafe global::Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler ParticipantActionCompletionHandlerFromContextPointer(void* pContext) {
            if ((pContext != null)) {
                global::Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler del = ((global::Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler)(global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*((void**)(pContext)))).Target));
                global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(*((void**)(pContext)))).Free();
                global::System.Runtime.InteropServices.Marshal.FreeHGlobal(((global::System.IntPtr)(pContext)));
                global::System.GC.KeepAlive(this);
                return del;
            }
            return default(global::Galdevia.ClientServices.DroppedParticipant.ParticipantActionCompletionHandler);
        }
        
        public delegate void ParticipantActionCompletionHandler(global::Galdevia.ClientServices.CallFailureException error);
    }
}
