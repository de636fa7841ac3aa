using System;
using System.Collections.Generic;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class Conversation
    {
        /// <summary>
        /// The participants of the conversation (the native conversation's participant vector
        /// at +4), each native participant bound once to one MessagingParticipant.
        /// </summary>
        public unsafe List<MessagingParticipant> ActiveParticipants
        {
            get
            {
                byte* pConversation = (byte*)m_pConversation.op_MemberSelection();
                List<MessagingParticipant> list = BuildParticipantList((NativeParticipantArray*)(pConversation + 4));
                GC.KeepAlive(this);
                return list;
            }
        }

        /// <summary>
        /// Adds participants by address. The completion handler gets the participants that were
        /// added (OnAddParticipantAddressesSuccess).
        /// </summary>
        public unsafe void AddParticipantAddresses(List<string> addresses, AddParticipantAddressesCompletionHandler completionHandler)
        {
            void* pAddresses = Module1.@new(12u);
            try
            {
                MessagingServer.WriteStringVector(pAddresses, addresses);
                void* pAppContext = NativeModule.AppContext_Push(completionHandler);
                MessagingServer.AddParticipantAddresses(m_pConversation.op_MemberSelection(), pAddresses, pAppContext);
            }
            finally
            {
                MessagingServer.DestroyStringVector(pAddresses);
                Module1.delete(pAddresses, 12u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Starts the conversation with its participants; the completion handler is called back
        /// when it has started (OnStartSuccess).
        /// </summary>
        public unsafe void Start(CompletionHandler completionHandler)
        {
            void* pAppContext = NativeModule.AppContext_Push(completionHandler);
            MessagingServer.StartConversation(m_pConversation.op_MemberSelection(), pAppContext);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A new, empty message of this conversation, bound through the message store so that
        /// MessagesAdded reports the same Message once it is sent.
        /// </summary>
        public unsafe Message CreateMessage()
        {
            void* pMessage = MessagingServer.CreateMessage(m_pConversation.op_MemberSelection());
            try
            {
                return m_pMessageStore.GetBindingForNative((int)(long)pMessage);
            }
            finally
            {
                NativeShared.Reset(pMessage);
                Module1.delete(pMessage, 8u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The native message vector becomes a managed list before raising, each native message
        /// bound once to one Message by the message store.
        /// </summary>
        internal unsafe void OnMessagingConversationMessagesAdded(NativeMessageArray* vAddedMessages)
        {
            EventHandler<MessageListEventArgs> handler;
            MessageListEventArgs args;
            List<Message> messages = new List<Message>();
            for (int element = vAddedMessages->_Myfirst; element != vAddedMessages->_Mylast; element += 8)
            {
                messages.Add(m_pMessageStore.GetBindingForNative(element));
            }
            args = new MessageListEventArgs(messages);
            handler = MessagesAdded;
            if (handler != null)
            {
                handler(this, args);
            }

            System.GC.KeepAlive(this);
        }
    }
}
