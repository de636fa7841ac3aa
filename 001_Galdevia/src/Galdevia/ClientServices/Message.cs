using System;

using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Message object on which attributes and actions can be applied based on the user's policy.
    /// The message object can be used by the UCCAPI to send messages, view incoming messages,
    /// receive messages, and update messages information.
    /// </summary>
    public partial class Message
    {
        /// <summary>
        /// Completion handler called when the Send or SetBody is sucsessful. 
        /// If failure occurs during these calls,  failure callback will be called 
        /// with an error code of type eResultCode.
        /// </summary>
        public delegate void CompletionHandler(MessagingFailureEventArgs error);

        /// <summary>
        /// Completion handler called when the message InReplyTo function 
        /// is successful. If a failure occurs during this call, failure 
        /// callback will be called with an error code of type eResultCode.
        /// </summary>
        public delegate void MessageCompletionHandler(Message message, MessagingFailureEventArgs error);

        /// <summary>
        /// Completion handler called when the message GetMessageDeliveryDetails function 
        /// is successful. If a failure occurs during this call, failure 
        /// callback will be called with an error code of type eResultCode.
        /// </summary>
        public delegate void MessageDeliveryDetailsCompletionHandler(MessageDeliveryDetails deliveryDetails, MessagingFailureEventArgs error);

        /// <summary>
        /// This event indicates that the body text of the message has changed.
        /// </summary>
        public event EventHandler BodyChanged;
        
        /// <summary>
        /// This event indicates that the message being replied to has been updated. This event can also 
        /// be because the InReplyTo message is set to null due to removal of the original message.
        /// </summary>
        public event EventHandler InReplyToChanged;

        /// <summary>
        /// This event indicates that the change occurred to the last modified time of the message.
        /// </summary>
        public event EventHandler<MessageTimeEventArgs> LastModifiedDateChanged;
        
        /// <summary>
        /// This event indicates that a change occurred to the attachment status of the message.
        /// </summary>
        public event EventHandler HasAttachmentStatusChanged;

        /// <summary>
        /// This event indicates that a change occurred to the unread attachment status of the message.
        /// </summary>
        public event EventHandler HasUnreadAttachmentStatusChanged;

        /// <summary>
        /// This event indicates that a change occured to the 'do not forward' status of the message.
        /// </summary>
        public event EventHandler DoNotForwardStatusChanged;

        /// <summary>
        /// This event indicates that the read status of this message has changed.
        /// </summary>
        public event EventHandler ReadStateChanged;

        /// <summary>
        /// This event indicates that the delivery status of this message has changed.
        /// </summary>  
        public event EventHandler DeliveryStateChanged;

        /// <summary>
        /// This event indicates that the messaging status has changed.
        /// </summary>  
        public event EventHandler StatusChanged;

        /// <summary>
        /// This event indicates that the Importance level of this message has changed.
        /// </summary>  
        public event EventHandler ImportanceChanged;

        /// <summary>
        /// This event indicates that the capability of this message has changed.  The capabilities returned 
        /// may be considered valid only once this event has been raised.
        /// </summary>  
        public event EventHandler CapabilitiesChanged;

        private readonly MessageNativeWrapper m_pMessage;
        private MessagingParticipantStore m_ParticipantStore;
        private MessagingAttachmentStore m_AttachmentStore;

        /// <summary>
        /// Binds a message to its native object (+0 object, +4 control block), which calls it
        /// back through a listener; its participant and attachment stores start empty.
        /// </summary>
        internal unsafe Message(void* pMessage, uint controlBlock)
        {
            m_pMessage = new MessageNativeWrapper(pMessage, controlBlock, this);
            m_ParticipantStore = new MessagingParticipantStore();
            m_AttachmentStore = new MessagingAttachmentStore();
        }

        /// <summary>
        /// The raise_ methods read the event field twice, so a handler removed on another thread
        /// between the check and the call can cause a null invocation.
        /// </summary>
        protected void raise_BodyChanged(object value0, EventArgs value1)
        {
            if (BodyChanged != null) { BodyChanged(value0, value1); }
        }

        protected void raise_InReplyToChanged(object value0, EventArgs value1)
        {
            if (InReplyToChanged != null) { InReplyToChanged(value0, value1); }
        }

        protected void raise_LastModifiedDateChanged(object value0, MessageTimeEventArgs value1)
        {
            if (LastModifiedDateChanged != null) { LastModifiedDateChanged(value0, value1); }
        }

        protected void raise_HasAttachmentStatusChanged(object value0, EventArgs value1)
        {
            if (HasAttachmentStatusChanged != null) { HasAttachmentStatusChanged(value0, value1); }
        }
        
        protected void raise_HasUnreadAttachmentStatusChanged(object value0, EventArgs value1)
        {
            if (HasUnreadAttachmentStatusChanged != null) { HasUnreadAttachmentStatusChanged(value0, value1); }
        }

        protected void raise_DoNotForwardStatusChanged(object value0, EventArgs value1)
        {
            if (DoNotForwardStatusChanged != null) { DoNotForwardStatusChanged(value0, value1); }
        }

        protected void raise_ReadStateChanged(object value0, EventArgs value1)
        {
            if (ReadStateChanged != null) { ReadStateChanged(value0, value1); }
        }

        /// <summary>
        /// Raises Delivery State Changed Events
        /// </summary>
        protected void raise_DeliveryStateChanged(object value0, EventArgs value1)
        {
            if (DeliveryStateChanged != null) { DeliveryStateChanged(value0, value1); }
        }

        protected void raise_StatusChanged(object value0, EventArgs value1)
        {
            if (StatusChanged != null) { StatusChanged(value0, value1); }
        }

        protected void raise_ImportanceChanged(object value0, EventArgs value1)
        {
            if (ImportanceChanged != null) { ImportanceChanged(value0, value1); }
        }

        protected void raise_CapabilitiesChanged(object value0, EventArgs value1)
        {
            if (CapabilitiesChanged != null) { CapabilitiesChanged(value0, value1); }
        }

        /// <summary>
        /// Called natively to indicate a successful Send operation.
        /// </summary>
        internal unsafe void OnSendSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        /// Called natively indicating a successful SetBody operation.
        /// </summary>
        internal unsafe void OnSetBodySuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        ///  This is called from native code when the SetInReplyTo operation
        ///  has succeeded in the stack.
        /// </summary>
        internal unsafe void OnMessagingMessageSetInReplyToSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        ///  This is called from native code when the SetDoNotforward
        ///  has succeeded in the stack.
        /// </summary>
        internal unsafe void OnMessagingMessageSetDoNotForwardSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        ///  This is called from native code when the Message SetImportance 
        ///  operation has succeeded in the stack.
        /// </summary>
        internal unsafe void OnMessagingMessageSetMessageImportanceSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        ///  This is called from native code when the SetMessageSensitivity
        ///  operation has succeeded in the stack.
        /// </summary>
        internal unsafe void OnMessagingMessageSensitivityUpdateSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        /// This notification is accepted from native code and deliberately raises no managed event.
        /// </summary>
        internal void OnMessagingMessageTypeChanged(clientsdk.CMessagingMessageType.etType type)
        {
        }

        /// <summary>
        /// This is called from the native code to indicate the CDateTime object 
        /// has been updated in the stack for the message.
        /// </summary>
        internal unsafe void OnMessagingMessageLastModifiedDateChanged(clientsdk.CDateTime* newBody)
        {
            // The handler is copied once, so an unsubscribe on another thread cannot null it
            // between the check and the call.
            EventHandler<MessageTimeEventArgs> eventHandler = LastModifiedDateChanged;
            // The date is converted even when no handler is subscribed, so the native pointer is
            // read on every notification.
            MessageTimeEventArgs e = new MessageTimeEventArgs(this, CSTLCToNETConverterUtilityFunctions.CDateTimeToDateTime(newBody));
            if (eventHandler != null) { eventHandler(this, e); }

            // Keeps this message alive until the native callback returns.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The new body text is not converted or passed on, so handlers must read the body
        /// themselves.
        /// </summary>
        internal unsafe void OnMessagingMessageBodyChanged(NativeStd.NativeString* body)
        {
            EventHandler eventHandler = BodyChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }

        /// <summary>
        /// Coalesced, private, read-flag and sensitivity notifications are received but are not
        /// surfaced as events.
        /// </summary>
        internal void OnMessagingMessageIsCoalescedStatusChanged([MarshalAs(UnmanagedType.U1)] bool isCoalesced)
        {
        }

        /// <summary>
        /// Called to indicate that the status of the attachment in 
        /// the message has changed
        /// </summary>
        internal void OnMessagingMessageHasAttachmentStatusChanged([MarshalAs(UnmanagedType.U1)] bool hasAttachment)
        {
            EventHandler eventHandler = HasAttachmentStatusChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }

        /// <summary>
        /// Called to indicate that the status of the unread attached in message 
        /// has changed.
        /// </summary>
        internal void OnMessagingMessageHasUnreadAttachmentStatusChanged([MarshalAs(UnmanagedType.U1)] bool hasUnviewedAttachment)
        {
            EventHandler eventHandler = HasUnreadAttachmentStatusChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }

        internal void OnMessagingMessageIsPrivateStatusChanged([MarshalAs(UnmanagedType.U1)] bool isPrivate)
        {
        }

        /// <summary>
        /// This is called to indicate that the status of the Do not Forward attribute 
        /// has changed.
        /// </summary>
        internal void OnMessagingMessageDoNotForwardStatusChanged([MarshalAs(UnmanagedType.U1)] bool DoNotForward)
        {
            EventHandler eventHandler = DoNotForwardStatusChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }

        /// <summary>
        /// This is called to indicate that the status of the message read flag has changed.
        /// </summary>
        internal void OnMessagingMessageIsReadStatusChanged([MarshalAs(UnmanagedType.U1)] bool isRead)
        {
        }

        /// <summary>
        ///  Called to indicate that the status of the message has changed
        /// </summary>
        internal void OnMessagingMessageResourceStatusChanged(clientsdk.CMessagingResourceStatus.etResourceStatus messagingStatus)
        {
            // The native status is discarded here; GetStatus is the mapping used when the status
            // is read.
            EventHandler eventHandler = StatusChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }


        /// <summary>
        /// This is called to indicate that the importance level of the message has changed.
        /// </summary>
        internal void OnMessagingMessageImportanceChanged(clientsdk.CMessagingImportance.etImportance importanceLevel)
        {
            EventHandler eventHandler = ImportanceChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }

        /// <summary>
        /// This is called to indicate that the sensitivity level of the message has changed.
        /// </summary>
        internal void OnMessagingMessageSensitivityChanged(clientsdk.CMessagingSensitivityLevel.etLevel sensitivityLevel)
        {
        }

        /// <summary>
        ///  This is called to indicate that capabilities on the message have changed
        /// </summary>
        internal void OnMessagingMessageCapabilitiesChanged()
        {
            EventHandler eventHandler = CapabilitiesChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }

        /// <summary>
        /// This is called to indicate that the read state of the message
        /// has changed.
        /// </summary>
        internal void OnMessagingMessageReadStateChanged(clientsdk.CMessageReadState.etMessageReadState eReadState)
        {
            // The native read state is not forwarded, and subscribers must query ReadState
            // themselves.
            EventHandler eventHandler = ReadStateChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }

        /// <summary>
        /// This is called to indicate that the delivery state of the message
        /// has changed.
        /// </summary>
        internal void OnMessagingMessageDeliveryStateChanged(clientsdk.CMessagingMessageDeliveryState.etMessageDeliveryState eDeliveryState)
        {
            EventHandler eventHandler = DeliveryStateChanged;
            EventArgs e = System.EventArgs.Empty;
            if (eventHandler != null) { eventHandler(this, e); }
        }
        /// <summary>
        /// Gets the Messaging Reason Type
        /// </summary>
        private MessagingReasonType MessagingReasonTypeFromNative(clientsdk.etMessagingReasonType eReasonType)
        {
            switch (eReasonType)
            {
                case clientsdk.etMessagingReasonType.etMessagingReasonTypeNone:
                    return MessagingReasonType.None;
                case clientsdk.etMessagingReasonType.etMessagingReasonTypeManual:
                    return MessagingReasonType.Manual;
                case clientsdk.etMessagingReasonType.etMessagingReasonTypeAuto:
                    return MessagingReasonType.Auto;
                case clientsdk.etMessagingReasonType.etMessagingReasonTypeForced:
                    return MessagingReasonType.Forced;
                default:
                    return MessagingReasonType.None;
            }
        }


        /// <summary>
        ///  This is called to get the current message status.
        /// </summary>
        private MessageStatus GetStatus(clientsdk.CMessagingResourceStatus.etResourceStatus status)
        {
            // Translation, Stored, Delivered and Archived all collapse to Sent, so callers cannot
            // tell these stages apart. Unlisted values become Undefined.
            switch (status)
            {
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceUnsent:
                    return MessageStatus.Unsent;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceSending:
                    return MessageStatus.Sending;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceRemoving:
                    return MessageStatus.Removing;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceError:
                    return MessageStatus.Error;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceSent:
                    return MessageStatus.Sent;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceTranslation:
                    return MessageStatus.Sent;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceStored:
                    return MessageStatus.Sent;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceDelivered:
                    return MessageStatus.Sent;
                case clientsdk.CMessagingResourceStatus.etResourceStatus.etResourceArchived:
                    return MessageStatus.Sent;
                default:
                    return MessageStatus.Undefined;
            }
        }

        /// <summary>
        /// This is called to get the current message delivery state.
        /// </summary>
        private MessageDeliveryState GetDeliveryState(clientsdk.CMessagingMessageDeliveryState.etMessageDeliveryState eState)
        {
            // Only Unsent, Sent and TransientNDR are mapped here, and every other native state
            // becomes Undefined.
            switch (eState)
            {
                case clientsdk.CMessagingMessageDeliveryState.etMessageDeliveryState.etMessageDeliveryStateUnsent:
                    return MessageDeliveryState.Unsent;
                case clientsdk.CMessagingMessageDeliveryState.etMessageDeliveryState.etMessageDeliveryStateSent:
                    return MessageDeliveryState.Sent;
                case clientsdk.CMessagingMessageDeliveryState.etMessageDeliveryState.etMessageDeliveryStateTransientNDR:
                    return MessageDeliveryState.TransientNDR;
                default:
                    return MessageDeliveryState.Undefined;
            }
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        private unsafe void HandleOnOperationSuccess(void* pContext)
        {
            if (pContext != null)
            {
                CompletionHandler completionHandler = GCHandleHelpers.CompletionHandlerFromPointer(pContext);
                MessagingFailureEventArgs e = null;
                // A null error argument signals success to the caller's completion handler.
                completionHandler.Invoke(e);

                // The order is fixed: the handler is resolved and invoked first, then the GCHandle
                // is released, and only then is the native context memory deleted. Deleting
                // earlier would invalidate the pointer still in use.
                GCHandleHelpers.ReleasePointerFromGCHandle(pContext);

                // Once all of the Actions have been done using the pointer, remember to free the memory.
                Module1.delete(pContext);
            }

            GC.KeepAlive(this);
        }
    }
}
