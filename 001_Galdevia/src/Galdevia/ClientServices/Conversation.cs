/*
 * Connects one native messaging conversation to managed callers by turning native callbacks into
 * .NET events and completion delegates. The ...Success methods run when an operation finishes:
 * each reads the caller's delegate out of an opaque app context, pops that context and invokes the
 * delegate with a null error. The ...Changed, ...Added and ...Removed methods convert the native
 * arguments they use, such as participant arrays, CDateTime values and native strings, and then
 * raise the matching public event. Composing-participant handlers are kept in a locked list
 * instead of an event field. GetStatus maps native resource states onto ConversationStatus.
 */
using System;
using System.Collections.Generic;
using NativeStd;
namespace Galdevia.ClientServices
{
    /// <summary>
    /// Represents a messaging conversation.
    /// </summary>
    public partial class Conversation
    {
        #region Events

        /// <summary>
        /// Occurs when the capabilities of the conversation are changed.
        /// </summary>
        public event EventHandler ConversationCapabilitiesChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.IsActive"/> property changes.
        /// </summary>
        public event EventHandler ActiveStatusChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.IsClosed"/> property changes.
        /// </summary>
        public event EventHandler ClosedStatusChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.IsMultiParty"/> property changes.
        /// </summary>
        public event EventHandler MultiPartyStatusChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.ComposingParticipants"/> property changes.
        /// </summary>
        public virtual event EventHandler<MessagingParticipantListEventArgs> ComposingParticipantsChanged
        {
            // Subscribing calls ModifyComposingParticipantsHandlers with true. The handler
            // therefore ends up in the list that
            // OnMessagingConversationComposingParticipantsChanged walks, rather than in a delegate
            // field, so the usual event invocation does not apply to this event.
            add
            {
                ModifyComposingParticipantsHandlers(true, value);
            }
            // Unsubscribing passes false to the same method. The raise path only sees whatever
            // that method leaves in m_ComposingHandlersList.
            remove
            {
                ModifyComposingParticipantsHandlers(false, value);
            }
        }

        /// <summary>
        /// Occurs when the value of the last access time of the conversation changes.
        /// </summary>
        public event EventHandler<ConversationTimeEventArgs> LastAccessTimeChanged;

        /// <summary>
        /// Occurs when the value of the last update time of the conversation changes.
        /// </summary>
        public event EventHandler<ConversationTimeEventArgs> LastUpdateTimeChanged;

        /// <summary>
        /// Occurs when the value of the last entry time of the conversation changes.
        /// </summary>
        public event EventHandler<ConversationTimeEventArgs> LastEntryTimeChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.Status"/> property changes.
        /// </summary>
        public event EventHandler StatusChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.TotalMessageCount"/> property changes.
        /// </summary>
        public event EventHandler TotalMessageCountChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.UnreadMessageCount"/> property changes.
        /// </summary>
        public event EventHandler TotalUnreadMessageCountChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.AttachmentCount"/> property changes.
        /// </summary>
        public event EventHandler TotalAttachmentCountChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.UnviewedAttachmentCount"/> property changes.
        /// </summary>
        public event EventHandler TotalUnreadAttachmentCountChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.Sensitivity"/> property changes.
        /// </summary>
        public event EventHandler SensitivityChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Conversation.Subject"/> property changes.
        /// </summary>
        public event EventHandler SubjectChanged;

        /// <summary>
        /// Occurs when the value of a preview text of the conversation changes.
        /// </summary>
        public event EventHandler<StringEventArgs> PreviewTextChanged;

        /// <summary>
        /// Occurs when a message or messages are added to the conversation.
        /// </summary>
        public event EventHandler<MessageListEventArgs> MessagesAdded;

        /// <summary>
        /// Occurs when a message or messages are deleted from the conversation.
        /// </summary>
        public event EventHandler<MessageListEventArgs> MessagesDeleted;

        /// <summary>
        /// Occurs when a participant or participants are added to the conversation.
        /// </summary>
        public event EventHandler<MessagingParticipantListEventArgs> ParticipantsAdded;

        /// <summary>
        /// Occurs when a participant or participants are removed from the conversation.
        /// </summary>
        public event EventHandler<MessagingParticipantListEventArgs> ParticipantsRemoved;

        #endregion

        /// <summary>
        /// Add a participant or participants to the messaging conversation.
        /// </summary>
        /// <param name="sender">The sender of the response</param>
        /// <param name="participantList">The participant or participants that were added to the messaging conversation</param>
        /// <param name="error">Error information including any exceptions raised by the operation</param>
        public delegate void AddParticipantAddressesCompletionHandler(Conversation sender, List<MessagingParticipant> participantList, MessagingFailureEventArgs error);

        /// <summary>
        /// Represents the response returned when an operation calls back asynchronously.
        /// </summary>
        /// <param name="error">Error information including any exceptions raised by the operation</param>
        public delegate void CompletionHandler(MessagingFailureEventArgs error);

        /// <summary>
        /// A start completion carries nothing beyond the app context, so it uses the shared success
        /// path: fetch the CompletionHandler, pop the context, and call the handler with a null
        /// error.
        /// </summary>
        internal unsafe void OnStartSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        /// Performs the same steps as HandleOnOperationSuccess, written inline. With a null context
        /// no handler is called, but the object is still kept alive until the end of the method.
        /// </summary>
        internal unsafe void OnLeaveSuccess(void* pAppContext)
        {
            if (pAppContext != null)
            {
                CompletionHandler completionHandler;
                // The delegate is read from the context before AppContext_Pop runs on it.
                // Reversing these two calls would mean fetching from a context that has already
                // been popped.
                completionHandler = NativeModule.AppContext_GetCompletionHandler(pAppContext);
                NativeModule.AppContext_Pop(pAppContext);
                // Passing null as the error tells the caller that leaving the conversation
                // succeeded.
                completionHandler(null);
            }

            // Keeps this Conversation reachable until the callback has finished, so the garbage
            // collector cannot reclaim it while native code is still calling into it.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// This completion also returns the added participants, so it uses the participant-specific
        /// handler getter and pop call. The native array is converted with BuildParticipantList and
        /// passed along with this conversation and a null error. With a null context the array is
        /// never converted.
        /// </summary>
        internal unsafe void OnAddParticipantAddressesSuccess(NativeParticipantArray* vAddedParticipants, void* pAppContext)
        {
            if (pAppContext != null)
            {
                AddParticipantAddressesCompletionHandler completionHandler;
                completionHandler = NativeModule.AppContext_GetAddParticipantAddressesHandler(pAppContext);
                NativeModule.AppContext_PopAddParticipantAddresses(pAppContext);
                completionHandler(this, BuildParticipantList(vAddedParticipants), null);
            }
        }

        /// <summary>
        /// The removed-participant array is not read here. The caller's CompletionHandler receives
        /// only a null error, just as for the operations below.
        /// </summary>
        internal unsafe void OnRemoveParticipantAddressesSuccess(NativeParticipantArray* vRemovedParticipants, void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        /// Completions for setting the subject, type and sensitivity, marking all content read and
        /// removing a message all carry only the app context. They all share
        /// HandleOnOperationSuccess.
        /// </summary>
        internal unsafe void OnSetSubjectSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        internal unsafe void OnSetTypeSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        internal unsafe void OnSetSensitivitySuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        internal unsafe void OnMarkAllContentAsReadSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        internal unsafe void OnRemoveMessageSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        /// The event is raised with EventArgs.Empty, so the new capabilities are not carried in the
        /// arguments.
        /// </summary>
        internal void OnConversationCapabilitiesChanged()
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            // The event is copied to a local before the null check. A subscriber removed between
            // the check and the call therefore cannot leave a null delegate to invoke.
            handler = ConversationCapabilitiesChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// The isActive flag is not forwarded; handlers receive EventArgs.Empty. The closed and
        /// multi-party callbacks below drop their flag in the same way.
        /// </summary>
        internal void OnMessagingConversationActiveStatusChanged(bool isActive)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = ActiveStatusChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnMessagingConversationClosedStatusChanged(bool isClosed)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = ClosedStatusChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnMessagingConversationMultiPartyStatusChanged(bool isMultiParty)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = MultiPartyStatusChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Unlike the other change callbacks, this one raises the handlers stored in
        /// m_ComposingHandlersList, in list order, while holding a lock on that list.
        /// </summary>
        internal unsafe void OnMessagingConversationComposingParticipantsChanged(NativeParticipantArray* vComposingParticipants)
        {
            lock (m_ComposingHandlersList)
            {
                MessagingParticipantListEventArgs args;
                // The native array is converted once, and the same args object is shared by every
                // handler in the list.
                args = new MessagingParticipantListEventArgs(BuildParticipantList(vComposingParticipants));
                // Uses the list's struct enumerator. With an empty list no handler runs, but the
                // participant array has already been converted above.
                List<EventHandler<MessagingParticipantListEventArgs>>.Enumerator enumerator = m_ComposingHandlersList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    enumerator.Current(this, args);
                }
            }

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Converts the native CDateTime with NativeModule.CDateTimeToDateTime and passes it, with
        /// this conversation, in ConversationTimeEventArgs. The conversion runs even when nobody is
        /// subscribed. The updated-time and latest-entry callbacks below do the same for their own
        /// events.
        /// </summary>
        internal unsafe void OnMessagingConversationLastAccessedTimeChanged(clientsdk.CDateTime* time)
        {
            EventHandler<ConversationTimeEventArgs> handler;
            ConversationTimeEventArgs args;
            System.DateTime dateTime;
            dateTime = NativeModule.CDateTimeToDateTime(time);
            args = new ConversationTimeEventArgs(this, dateTime);
            handler = LastAccessTimeChanged;
            if (handler != null)
            {
                handler(this, args);
            }

            System.GC.KeepAlive(this);
        }

        internal unsafe void OnMessagingConversationLastUpdatedTimeChanged(clientsdk.CDateTime* time)
        {
            EventHandler<ConversationTimeEventArgs> handler;
            ConversationTimeEventArgs args;
            System.DateTime dateTime;
            dateTime = NativeModule.CDateTimeToDateTime(time);
            args = new ConversationTimeEventArgs(this, dateTime);
            handler = LastUpdateTimeChanged;
            if (handler != null)
            {
                handler(this, args);
            }

            System.GC.KeepAlive(this);
        }

        internal unsafe void OnMessagingConversationLatestEntryTimeChanged(clientsdk.CDateTime* time)
        {
            EventHandler<ConversationTimeEventArgs> handler;
            ConversationTimeEventArgs args;
            System.DateTime dateTime;
            dateTime = NativeModule.CDateTimeToDateTime(time);
            args = new ConversationTimeEventArgs(this, dateTime);
            // The native "latest entry" callback raises the event named LastEntryTimeChanged.
            handler = LastEntryTimeChanged;
            if (handler != null)
            {
                handler(this, args);
            }

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// eStatus is not passed on, and GetStatus is not called here; subscribers get
        /// EventArgs.Empty.
        /// </summary>
        internal void OnMessagingConversationStatusChanged(clientsdk.CMessagingResourceStatus.etResourceStatus eStatus)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = StatusChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Of the change callbacks, this is the only one that converts a native string and hands it
        /// on, using NativeModule.STLStringToString to fill StringEventArgs. The conversion happens
        /// before the subscriber check.
        /// </summary>
        internal unsafe void OnMessagingConversationPreviewTextChanged(NativeString* previewText)
        {
            EventHandler<StringEventArgs> handler;
            StringEventArgs args;
            args = new StringEventArgs(NativeModule.STLStringToString(previewText));
            handler = PreviewTextChanged;
            if (handler != null)
            {
                handler(this, args);
            }

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The count callbacks do not pass the new count on. The int parameter is ignored and
        /// subscribers receive EventArgs.Empty.
        /// </summary>
        internal void OnMessagingConversationTotalMessageCountChanged(int totalMsgCount)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = TotalMessageCountChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnMessagingConversationTotalAttachmentCountChanged(int totalAttachmentCount)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = TotalAttachmentCountChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnMessagingConversationTotalUnreadMessageCountChanged(int totalUnreadMsgCount)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = TotalUnreadMessageCountChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Changes to the unviewed attachment count are raised through the event named
        /// TotalUnreadAttachmentCountChanged.
        /// </summary>
        internal void OnMessagingConversationTotalUnviewedAttachmentCountChanged(int totalUnviewedAttachmentCount)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = TotalUnreadAttachmentCountChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnMessagingConversationSensitivityChanged(clientsdk.CMessagingSensitivityLevel.etLevel sensitivity)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = SensitivityChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// The new subject pointer is not read; only SubjectChanged is raised, with empty args.
        /// </summary>
        internal unsafe void OnMessagingConversationSubjectChanged(NativeString* subject)
        {
            EventHandler handler;
            EventArgs args;
            args = EventArgs.Empty;
            handler = SubjectChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Setting the last access time and clearing local attachment data both complete through
        /// the shared success path.
        /// </summary>
        internal unsafe void OnMessagingConversationSetLastAccessTimeSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        internal unsafe void OnMessagingConversationClearLocalAttachmentDataSuccess(void* pAppContext)
        {
            HandleOnOperationSuccess(pAppContext);
        }

        /// <summary>
        /// Converts the native participant array with BuildParticipantList before checking for
        /// subscribers, then raises ParticipantsAdded with the resulting list. The removal callback
        /// below follows the same pattern for ParticipantsRemoved.
        /// </summary>
        internal unsafe void OnMessagingConversationParticipantsAdded(NativeParticipantArray* vAddedParticipants)
        {
            EventHandler<MessagingParticipantListEventArgs> handler;
            MessagingParticipantListEventArgs args;
            args = new MessagingParticipantListEventArgs(BuildParticipantList(vAddedParticipants));
            handler = ParticipantsAdded;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal unsafe void OnMessagingConversationParticipantsRemoved(NativeParticipantArray* vRemovedParticipants)
        {
            EventHandler<MessagingParticipantListEventArgs> handler;
            MessagingParticipantListEventArgs args;
            args = new MessagingParticipantListEventArgs(BuildParticipantList(vRemovedParticipants));
            handler = ParticipantsRemoved;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// The native conversation object this wrapper refers to. It is readonly, so it stays fixed
        /// for the life of the instance.
        /// </summary>
        private readonly NativeConversation m_pConversation;

        private MessagingParticipantStore m_pParticipantStore;

        private MessagingMessageStore m_pMessageStore;

        private DataRetrievalImpl<Message, MessagingFailureEventArgs> m_pMessagesDataRetrieval;

        /// <summary>
        /// Holds the handlers for ComposingParticipantsChanged. The list also serves as the lock
        /// object while those handlers are raised.
        /// </summary>
        private List<EventHandler<MessagingParticipantListEventArgs>> m_ComposingHandlersList;

        /// <summary>
        /// Exposes the message store to other types in this assembly, without a setter.
        /// </summary>
        internal MessagingMessageStore MessageStore
        {
            get
            {
                return m_pMessageStore;
            }
        }

        /// <summary>
        /// Maps the native resource status to ConversationStatus. Read, Forwarded and Replied all
        /// collapse to Sent; for example, eyForwarded yields ConversationStatus.Sent. Unsent,
        /// sending, removing, error, leaving and left map to their namesakes. Any value not listed
        /// falls through to Undefined.
        /// </summary>
        private ConversationStatus GetStatus(clientsdk.CMessagingResourceStatus.etResourceStatus status)
        {
            switch (status)
            {
            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyUnsent:
                {
                    return ConversationStatus.Unsent;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eySending:
                {
                    return ConversationStatus.Sending;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyRemoving:
                {
                    return ConversationStatus.Removing;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyError:
                {
                    return ConversationStatus.Error;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyRead:
                {
                    return ConversationStatus.Sent;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyForwarded:
                {
                    return ConversationStatus.Sent;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyReplied:
                {
                    return ConversationStatus.Sent;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyLeaving:
                {
                    return ConversationStatus.Leaving;
                }

            case clientsdk.CMessagingResourceStatus.etResourceStatus.eyLeft:
                {
                    return ConversationStatus.Left;
                }

            default:
                return ConversationStatus.Undefined;
            }
        }

        /// <summary>
        /// This is the shared success path for operations whose completion carries only the app
        /// context. It reads the CompletionHandler out of the context, pops the context, then
        /// invokes the handler with a null error. With a null context nothing is invoked.
        /// </summary>
        private unsafe void HandleOnOperationSuccess(void* pAppContext)
        {
            if (pAppContext != null)
            {
                CompletionHandler completionHandler;
                completionHandler = NativeModule.AppContext_GetCompletionHandler(pAppContext);
                NativeModule.AppContext_Pop(pAppContext);
                completionHandler(null);
            }

            // Runs whether or not a handler was found, keeping this object reachable through the
            // whole native callback.
            System.GC.KeepAlive(this);
        }
    }
}
