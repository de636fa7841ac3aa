using System;
using clientsdk;
using std;



namespace Galdevia.ClientServices
{
    /// <summary>
    /// An VisualVoiceMailMessage object represents a VisualVoiceMail for a given VisualVoiceMessageProvider object. A VisualVoiceMailmessage object
    /// is the aggregation of VisualVoiceMailMessageMetaData, VisualVoiceMailMessageCapabilities and VisualVoiceMailMessageProgressInformation
    /// </summary>
    public partial class VisualVoiceMailMessage
    {
        /// <summary>
        /// This delegate definition is used in asynchronous operations when completion handlers
        /// are used. It contains a parameter for returning operation results to the caller
        /// when these operations are completed.
        /// </summary>
        /// <param name="message">Modified Message object</param>
        /// <param name="error">Details of operation result</param>
        public delegate void CompletionHandler(VisualVoiceMailMessage message, VisualVoiceMailFailureEventArgs error);

        // Private data members
        private readonly VisualVoiceMailMessagePtr m_pMessage = null;

        /// <summary>
        /// This event is raised when the local read status of the message has changed.
        /// </summary>
        public event EventHandler VisualVoiceMailMessageReadStatusChanged;

        /// <summary>
        /// This event is raised when the location of the message has changed.
        /// </summary>
        public event EventHandler VisualVoiceMailMessageLocationChanged;

        /// <summary>
        /// This event is raised when the capabilities of the message have changed.
        /// </summary>
        public event EventHandler VisualVoiceMailMessageCapabilitiesChanged;

        /// <summary>
        /// This event is raised when the file status of the message has changed.
        /// </summary>
        public event EventHandler VisualVoiceMailMessageFileStatusChanged;


        /// <summary>
        /// Called when the native VisualVoiceMailMessage has sent a
        /// VISUAL_VOICEMAIL_MESSAGE_READSTATUS_CHANGED event.
        /// </summary>
        /// <param name="bIsRead">Specifies current local read status</param>
        internal void OnVisualVoiceMailMessageReadStatusChanged(bool bIsRead)
        {
            // A local copy guards against a handler being removed between the check and the call.
            // The read status is not forwarded; subscribers receive EventArgs.Empty.
            EventHandler v_VisualVoiceMailMessageReadStatusChanged = this.VisualVoiceMailMessageReadStatusChanged;
            EventArgs efx_1 = EventArgs.Empty;

            if (v_VisualVoiceMailMessageReadStatusChanged != null)
                v_VisualVoiceMailMessageReadStatusChanged(this, efx_1);
        }
        //
        // $InternalACPBegin
        // $ACPLockLevel=LOCK-ACP-MODELS
        // The native code converts enum IVisualVoiceMailMessage::etCapability to VisualVoiceMailMessageCapability
        //
        /// <summary>
        /// Called when the native VisualVoiceMailMessage has sent a
        /// VISUAL_VOICEMAIL_MESSAGE_CAPABILITIES_CHANGED event.
        /// </summary>
        internal void OnVisualVoiceMailMessageCapabilitiesChanged()
        {
            EventHandler v_VisualVoiceMailMessageCapabilitiesChanged = this.VisualVoiceMailMessageCapabilitiesChanged;
            EventArgs efx_1 = EventArgs.Empty;

            if (v_VisualVoiceMailMessageCapabilitiesChanged != null)
                v_VisualVoiceMailMessageCapabilitiesChanged(this, efx_1);
        }
        //
        // $InternalACPBegin
        // $ACPLockLevel=LOCK-ACP-MODELS
        // The native code converts enum IVisualVoiceMailMessage::etStatus to VisualVoiceMailMessageFileStatus
        //
        /// <summary>
        /// Called when the native VisualVoiceMailMessage has sent a
        /// VISUAL_VOICEMAIL_MESSAGE_FILESTATUS_CHANGED event.
        /// </summary>
        /// <param name="eFileStatus">Specifies the new VisualVoiceMailMessageFileStatus</param>
        internal void OnVisualVoiceMailMessageFileStatusChanged(IVisualVoiceMailMessage.etStatus eFileStatus)
        {
            // The new file status passed in is not forwarded to subscribers, who receive
            // EventArgs.Empty and must read the status from the message.
            EventHandler v_VisualVoiceMailMessageFileStatusChanged = this.VisualVoiceMailMessageFileStatusChanged;
            EventArgs efx_1 = EventArgs.Empty;

            if (v_VisualVoiceMailMessageFileStatusChanged != null)
                v_VisualVoiceMailMessageFileStatusChanged(this, efx_1);
        }

        /// <summary>
        /// Event is triggered when, as the result of a message sounds fetch, the media server has updated the message's filename.
        /// </summary>
        internal unsafe void OnVisualVoiceMailMessageFileDownloadSucceeded(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }


        private unsafe void HandleOnOperationSuccess(void* pAppContext)
        {
            // A null context means the caller registered no completion handler, so success is not
            // reported.
            if (pAppContext != null)
            {

                CompletionHandler CompletionHandler;

                // The handler is resolved before its context is freed; after the free the pointer
                // must not be used again.
                CompletionHandler = CompletionHandlerFromContextPointer(pAppContext);
                FreeCompletionHandlerContextPointer(pAppContext);
                // A null error argument signals success to the completion handler.
                CompletionHandler(this, null);
            }

        }




        #region Public methods
        /// <summary>
        /// Determines whether two specified Object instances are equal.
        /// </summary>
        /// <param name="obj">The object to compare to this instance.</param>        
        /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(Object obj)
        {
            // An exact type match is required, so a derived type never equals a base instance.
            if ((null == obj) || (this.GetType() != obj.GetType()))
            {
                return false;
            }
            else
            {
                VisualVoiceMailMessage vvmmessage = obj as VisualVoiceMailMessage;
                // Identity rests only on the caller address and the received date; two messages
                // with the same sender and timestamp compare equal.
                return (Object.Equals(this.CallerAddress, vvmmessage.CallerAddress)
                    && Object.Equals(this.ReceivedDate, vvmmessage.ReceivedDate));
            }
        }
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            int nHashCode1 = (CallerAddress == null) ? 0 : CallerAddress.GetHashCode();
            // A default DateTime hashes to 0 so that it is consistent with the null-address case;
            // either way, equal objects still produce equal hashes.
            int nHashCode2 = ReceivedDate == new DateTime() ? 0 : ReceivedDate.GetHashCode();

            return nHashCode1 ^ nHashCode2;
        }
        #endregion
    }
}

/// <summary>
/// Holds the shared native message object and its deleter.
/// </summary>
internal sealed unsafe class VisualVoiceMailMessagePtr
{
    private NativeStd.SharedBlock* m_pShared;
    private NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Runs and frees the deleter, then frees the shared block.
    /// </summary>
    private void Release()
    {
        // The deleter runs before the shared block is released, and both are freed with the exact
        // sizes they were allocated with (40 and 8 bytes).
        if (m_pDeleter != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)m_pDeleter);
            NativeStd.NativeDeleter* pDeleter = m_pDeleter;
            if (pDeleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)pDeleter);
                Module1.delete((void*)pDeleter, 40u);
            }
            // Nulling the pointers makes a repeated Release a no-op.
            m_pDeleter = null;
        }

        NativeStd.SharedBlock* pShared = m_pShared;
        if (pShared != null)
        {
            // The shared handle is the uint at offset 4 of the 8-byte block; a value of zero means
            // there is no handle to release.
            uint unSharedHandle = *(uint*)((byte*)pShared + 4);
            if (unSharedHandle != 0u)
            {
                Module1.ReleaseSharedControlBlock(unSharedHandle);
            }
            Module1.delete((void*)pShared, 8u);
        }
        m_pShared = null;
    }

    ~VisualVoiceMailMessagePtr()
    {
        Dispose(false);
    }

    protected void Dispose(bool bDisposing)
    {
        // Release runs only on the finalizer path (bDisposing false), so nothing is freed before
        // finalization.
        if (!bDisposing)
        {
            Release();
        }
    }
}
