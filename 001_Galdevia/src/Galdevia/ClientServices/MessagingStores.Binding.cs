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
            return NativeBindings.Get(m_Participants, element, (pObject, controlBlock) => new MessagingParticipant(new ParticipantNativeWrapper((clientsdk.IMessagingParticipant*)pObject, controlBlock)));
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
            return NativeBindings.Get(m_Attachments, element, (pObject, controlBlock) => new Attachment((void*)pObject, controlBlock));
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
            return NativeBindings.Get(m_Messages, element, (pObject, controlBlock) =>
            {
                NativeClientSdk.NativeShared.AddRef(controlBlock);
                return new Message((void*)pObject, controlBlock);
            });
        }
    }

    /// <summary>
    /// The wrappers of native objects held in vectors of 8-byte shared pointers (+0 the object,
    /// +4 its control block), one wrapper per native object.
    /// </summary>
    internal static class NativeBindings
    {
        /// <summary>
        /// The wrapper bound to the native object of one vector element (at the given address),
        /// made by create(object, control block) on first sight and reused afterwards; keyed by
        /// the native object's address.
        /// </summary>
        internal static unsafe T Get<T>(Dictionary<string, T> bindings, int element, Func<uint, uint, T> create)
        {
            uint pObject = *(uint*)(uint)element;
            uint controlBlock = *(uint*)((uint)element + 4u);
            string key = pObject.ToString("X8");
            T binding;
            lock (bindings)
            {
                if (!bindings.TryGetValue(key, out binding))
                {
                    binding = create(pObject, controlBlock);
                    bindings.Add(key, binding);
                }
            }
            return binding;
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
