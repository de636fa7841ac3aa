using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    //-----------------------------------------------------------------
    /// <summary>
    /// The pending participant.
    /// </summary>
    public class PendingParticipant : Galdevia.ClientServices.Participant
    {
        /// <summary>
        /// Handle owning the native pending participant. Every native call goes through it.
        /// </summary>
        private readonly PendingParticipantHandle m_pParticipant;

        //-----------------------------------------------------------------
        /// <summary>
        /// Wraps the native pending participant held by the 8-byte shared block pParticipant (one
        /// more share is taken); id is the caller's id in the conference.
        /// </summary>
        internal unsafe PendingParticipant(void* pParticipant, string id) : base(id)
        {
            m_pParticipant = new PendingParticipantHandle(pParticipant);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// The participant action completion handler.
        /// </summary>
        public delegate void ParticipantActionCompletionHandler(CallFailureException error);

        //-----------------------------------------------------------------
        /// <summary>
        /// Occurs when accepted.
        /// </summary>
        public event EventHandler Accepted;
        //-----------------------------------------------------------------
        /// <summary>
        /// The raise_ accepted.
        /// </summary>
        protected void raise_Accepted(Object value0, EventArgs value1)
        {
            // The delegate is copied first, so a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            EventHandler tempEventHandler1 = Accepted;
            if (tempEventHandler1 != null) tempEventHandler1( value0, value1 );
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// Occurs when cancelled.
        /// </summary>
        public event EventHandler<PendingParticipantCancelledEventArgs> Cancelled;
        //-----------------------------------------------------------------
        /// <summary>
        /// The raise_ cancelled.
        /// </summary>
        protected void raise_Cancelled(Object value0, PendingParticipantCancelledEventArgs value1)
        {
            // The handler is copied before the null check for the same reason as in
            // raise_Accepted.
            EventHandler<PendingParticipantCancelledEventArgs> tempEventHandler1 = Cancelled;
            if (tempEventHandler1 != null) tempEventHandler1( value0, value1 );
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// Occurs when denied.
        /// </summary>
        public event EventHandler Denied;
        //-----------------------------------------------------------------
        /// <summary>
        /// The raise_ denied.
        /// </summary>
        protected void raise_Denied(Object value0, EventArgs value1)
        {
            // The handler is copied before the null check for the same reason as in
            // raise_Accepted.
            EventHandler tempEventHandler1 = Denied;
            if (tempEventHandler1 != null) tempEventHandler1( value0, value1 );
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// The accept.
        /// </summary>
        /// <param name="completionHandler">
        /// The completion handler.
        /// </param>
        public unsafe void Accept(Galdevia.ClientServices.PendingParticipant.ParticipantActionCompletionHandler completionHandler)
        {
            clientsdk.CPendingParticipant* participant = this.m_pParticipant.op_MemberSelection();
            // The context carries the completion handler into the native call. It is null when no
            // handler was given.
            void* context = this.ParticipantActionCompletionHandlerToContextPointer(completionHandler);
            Module1.AcceptPendingParticipant(participant, context);
            // Keeps this object, and with it the handle owning the native participant, from being
            // finalized while the native call runs.
            GC.KeepAlive(this);
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// The deny.
        /// </summary>
        /// <param name="completionHandler">
        /// The completion handler.
        /// </param>
        public unsafe void Deny(Galdevia.ClientServices.PendingParticipant.ParticipantActionCompletionHandler completionHandler)
        {
            clientsdk.CPendingParticipant* participant = this.m_pParticipant.op_MemberSelection();
            // The context is built the same way as in Accept. It is null when no handler was
            // given.
            void* context = this.ParticipantActionCompletionHandlerToContextPointer(completionHandler);
            Module1.DenyPendingParticipant(participant, context);
            // Keeps the handle owning the native participant reachable until the native call has
            // returned.
            GC.KeepAlive(this);
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// The participant action completion handler to context pointer.
        /// </summary>
        /// <param name="completionHandler">
        /// The completion handler.
        /// </param>
        /// <returns>
        /// The native context pointer, or null when no handler is given.
        /// </returns>
        private unsafe void* ParticipantActionCompletionHandlerToContextPointer(Galdevia.ClientServices.PendingParticipant.ParticipantActionCompletionHandler completionHandler)
        {
            // With a null handler, no native block or GCHandle is allocated, and null is returned.
            if (completionHandler != null)
            {
                // The four-byte block holds exactly one value: the pointer taken from the
                // handler's GCHandle.
                NativeParticipantContext* pContext = (NativeParticipantContext*)Module1.@new(4u);
                bool bCompleted = false;
                NativeParticipantContext* pResult;
                try
                {
                    // A failed native allocation yields null, the same result as passing no
                    // handler.
                    if (pContext != null)
                    {
                        // The GCHandle keeps the delegate from being collected while only native
                        // memory refers to it.
                        IntPtr handle = (IntPtr)GCHandle.Alloc(completionHandler);
                        *(void**)pContext = handle.ToPointer();
                        pResult = pContext;
                    }
                    else
                    {
                        pResult = null;
                    }
                    bCompleted = true;
                }
                finally
                {
                    // If allocating the GCHandle throws, bCompleted is still false, and the native
                    // block is deleted before the exception leaves.
                    if (!bCompleted) Module1.delete((void*)pContext, 4u);
                }
                GC.KeepAlive(this);
                return (void*)pResult;
            }
            GC.KeepAlive(this);
            return null;
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// The participant action completion handler from context pointer.
        /// </summary>
        /// <param name="pContext">
        /// The context pointer.
        /// </param>
        /// <returns>
        /// The <see cref="ParticipantActionCompletionHandler"/>.
        /// </returns>
        private unsafe ParticipantActionCompletionHandler ParticipantActionCompletionHandlerFromContextPointer(void* pContext)
        {
            // A null context means no handler was supplied, so null is returned.
            if (pContext != null)
            {
                // The handler is taken out before the context is released and its block deleted.
                // Reversing this order would read freed memory.
                ParticipantActionCompletionHandler completionHandler = Module1.AppContext_GetParticipantActionHandler((NativeParticipantContext*)pContext);
                Module1.AppContext_FreeParticipantActionHandle((NativeParticipantContext*)pContext);
                // After this the pointer is dangling, so each context may be passed here at most
                // once.
                Module1.delete(pContext, 4u);
                GC.KeepAlive(this);
                return completionHandler;
            }
            return null;
        }
    }
}
