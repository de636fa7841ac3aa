using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    public partial class Conversation
    {
        /// <summary>
        /// Binds a conversation to its native object (shared block +0 object, +4 control block),
        /// which calls it back through a listener. The participant and message stores start
        /// empty; the composing handlers list starts empty and doubles as the lock of
        /// ComposingParticipantsChanged.
        /// </summary>
        internal unsafe Conversation(void* pConversation, uint controlBlock)
        {
            m_pConversation = new NativeConversation(pConversation, controlBlock, this);
            m_pParticipantStore = new MessagingParticipantStore();
            m_pMessageStore = new MessagingMessageStore();
            m_ComposingHandlersList = new List<EventHandler<MessagingParticipantListEventArgs>>();
        }

        /// <summary>
        /// The managed participants of a native participant vector, each native participant
        /// bound once to one MessagingParticipant by the participant store.
        /// </summary>
        private unsafe List<MessagingParticipant> BuildParticipantList(NativeParticipantArray* participants)
        {
            List<MessagingParticipant> list = m_pParticipantStore.ConvertParticipants(participants);
            GC.KeepAlive(this);
            return list;
        }

        /// <summary>
        /// Adds or removes a ComposingParticipantsChanged handler under the list's lock; a null
        /// handler is ignored, and removing removes one occurrence.
        /// </summary>
        private void ModifyComposingParticipantsHandlers(bool add, EventHandler<MessagingParticipantListEventArgs> handler)
        {
            if (handler == null)
            {
                return;
            }

            lock (m_ComposingHandlersList)
            {
                if (add)
                {
                    m_ComposingHandlersList.Add(handler);
                }
                else
                {
                    m_ComposingHandlersList.Remove(handler);
                }
            }
        }
    }
}
