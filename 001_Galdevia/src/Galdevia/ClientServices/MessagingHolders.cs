using System;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Holders of the native objects behind the messaging and presence wrappers. Each keeps an
    /// 8-byte shared block in the native arena (+0 the object, +4 the control block, both 32-bit),
    /// as every holder of the library does, and frees it when finalized; a non-zero control block
    /// is released first.
    /// </summary>
    internal abstract unsafe class MessagingNativeHolder
    {
        private void* m_pShared;

        protected MessagingNativeHolder(void* pObject, uint controlBlock)
        {
            m_pShared = NativeArena.Allocate(8u);
            *(uint*)m_pShared = (uint)(ulong)pObject;
            *(uint*)((byte*)m_pShared + 4) = controlBlock;
        }

        ~MessagingNativeHolder()
        {
            void* shared = m_pShared;
            if (shared != null)
            {
                uint controlBlock = *(uint*)((byte*)shared + 4);
                if (controlBlock != 0u)
                {
                    Module1.jxo(controlBlock);
                }
                NativeArena.Free(shared);
                m_pShared = null;
            }
        }

        /// <summary>
        /// The native object; null once the holder has been finalized.
        /// </summary>
        protected void* Object
        {
            get
            {
                void* shared = m_pShared;
                void* result = (shared != null) ? (void*)(*(uint*)shared) : null;
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// Native conversation of a Conversation, with the listener block through which it calls
    /// the Conversation back; the listener is registered here and destroyed with the holder.
    /// </summary>
    internal sealed unsafe class NativeConversation : MessagingNativeHolder
    {
        private void* m_pListener;

        internal NativeConversation(void* pConversation, uint controlBlock, Conversation conversation) : base(pConversation, controlBlock)
        {
            m_pListener = NativeListeners.Create(conversation);
            NativeListeners.Add(pConversation, m_pListener);
        }

        ~NativeConversation()
        {
            NativeListeners.Destroy(m_pListener);
            m_pListener = null;
        }

        internal void* op_MemberSelection()
        {
            return Object;
        }
    }

    /// <summary>
    /// Native message of a Message, with the listener block through which it calls the Message
    /// back; the listener is registered here and destroyed with the holder.
    /// </summary>
    internal sealed unsafe class MessageNativeWrapper : MessagingNativeHolder
    {
        private void* m_pListener;

        internal MessageNativeWrapper(void* pMessage, uint controlBlock, Message message) : base(pMessage, controlBlock)
        {
            m_pListener = NativeListeners.Create(message);
            NativeListeners.Add(pMessage, m_pListener);
        }

        ~MessageNativeWrapper()
        {
            NativeListeners.Destroy(m_pListener);
            m_pListener = null;
        }

        internal void* op_MemberSelection()
        {
            return Object;
        }
    }

    /// <summary>
    /// Native attachment of an Attachment.
    /// </summary>
    internal sealed unsafe class AttachmentNativeWrapper : MessagingNativeHolder
    {
        internal AttachmentNativeWrapper(void* pAttachment, uint controlBlock) : base(pAttachment, controlBlock)
        {
        }

        internal void* op_MemberSelection()
        {
            return Object;
        }
    }

    /// <summary>
    /// Native delivery details of a MessageDeliveryDetails.
    /// </summary>
    internal sealed unsafe class MessageDeliveryDetailsNativeWrapper : MessagingNativeHolder
    {
        internal MessageDeliveryDetailsNativeWrapper(clientsdk.CMessagingMessageDeliveryDetails* pDetails, uint controlBlock) : base(pDetails, controlBlock)
        {
        }

        internal clientsdk.CMessagingMessageDeliveryDetails* op_MemberSelection()
        {
            return (clientsdk.CMessagingMessageDeliveryDetails*)Object;
        }
    }

    /// <summary>
    /// Native access control list of a PresenceAccessControlList.
    /// </summary>
    internal sealed unsafe class IPresenceServicePointer : MessagingNativeHolder
    {
        internal IPresenceServicePointer(clientsdk.CPresenceAccessControlList* pList, uint controlBlock) : base(pList, controlBlock)
        {
        }

        internal clientsdk.CPresenceAccessControlList* op_MemberSelection()
        {
            return (clientsdk.CPresenceAccessControlList*)Object;
        }
    }

    /// <summary>
    /// Native result of leaving a conversation, behind a LeaveConversationResponse.
    /// </summary>
    internal sealed unsafe class LeaveConversationResult : MessagingNativeHolder
    {
        internal LeaveConversationResult(void* pResult, uint controlBlock) : base(pResult, controlBlock)
        {
        }

        internal void* op_MemberSelection()
        {
            return Object;
        }
    }
}
