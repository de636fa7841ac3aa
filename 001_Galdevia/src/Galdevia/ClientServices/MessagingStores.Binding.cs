using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    partial class MessagingParticipantStore
    {
        /// <summary>
        /// The MessagingParticipant bound to the native participant of one vector element (an
        /// 8-byte shared pointer at the given address: +0 the object, +4 its control block). A
        /// native participant seen for the first time gets a new wrapper, which then stands for it
        /// in every later list; the store is keyed by the native object's address.
        /// </summary>
        private unsafe MessagingParticipant GetBindingForNative(int element)
        {
            uint pObject = *(uint*)(uint)element;
            uint controlBlock = *(uint*)((uint)element + 4u);
            string key = pObject.ToString("X8");
            MessagingParticipant participant;
            lock (m_Participants)
            {
                if (!m_Participants.TryGetValue(key, out participant))
                {
                    participant = new MessagingParticipant(new ParticipantNativeWrapper((clientsdk.IMessagingParticipant*)pObject, controlBlock));
                    m_Participants.Add(key, participant);
                }
            }
            return participant;
        }
    }

    internal partial class MessagingAttachmentStore
    {
        /// <summary>
        /// The Attachment bound to the native attachment of one vector element (an 8-byte shared
        /// pointer at the given address), made on first sight and reused afterwards; keyed by the
        /// native object's address.
        /// </summary>
        private unsafe Attachment GetBindingForNative(int element)
        {
            uint pObject = *(uint*)(uint)element;
            uint controlBlock = *(uint*)((uint)element + 4u);
            string key = pObject.ToString("X8");
            Attachment attachment;
            lock (m_Attachments)
            {
                if (!m_Attachments.TryGetValue(key, out attachment))
                {
                    attachment = new Attachment((void*)pObject, controlBlock);
                    m_Attachments.Add(key, attachment);
                }
            }
            return attachment;
        }
    }

    /// <summary>
    /// Keeps the Message wrappers of a conversation, one for each native message.
    /// </summary>
    internal sealed class MessagingMessageStore
    {
        private readonly Dictionary<string, Message> m_Messages;

        internal MessagingMessageStore()
        {
            m_Messages = new Dictionary<string, Message>();
        }

        /// <summary>
        /// The Message bound to the native message of one vector element (an 8-byte shared
        /// pointer at the given address), made on first sight, with a share of its own, and
        /// reused afterwards.
        /// </summary>
        internal unsafe Message GetBindingForNative(int element)
        {
            uint pObject = *(uint*)(uint)element;
            uint controlBlock = *(uint*)((uint)element + 4u);
            string key = pObject.ToString("X8");
            Message message;
            lock (m_Messages)
            {
                if (!m_Messages.TryGetValue(key, out message))
                {
                    NativeClientSdk.NativeShared.AddRef(controlBlock);
                    message = new Message((void*)pObject, controlBlock);
                    m_Messages.Add(key, message);
                }
            }
            return message;
        }
    }

    /// <summary>
    /// An attachment of a message, bound to its native attachment object.
    /// </summary>
    public class Attachment
    {
        private readonly AttachmentNativeWrapper m_pAttachment;

        internal unsafe Attachment(void* pAttachment, uint controlBlock)
        {
            m_pAttachment = new AttachmentNativeWrapper(pAttachment, controlBlock);
        }
    }
}
