namespace Galdevia.ClientServices
{
    // Holders of the native objects behind the messaging and presence wrappers: typed wrappers
    // over NativeObjectHolder, which keeps the 8-byte shared block in the native arena (+0 the
    // object, +4 the control block, both 32-bit) and frees it when finalized, a non-zero control
    // block released first; a listener block registered here is destroyed before that.

    /// <summary>
    /// Native conversation of a Conversation, with the listener block through which it calls
    /// the Conversation back; the listener is registered here and destroyed with the holder.
    /// </summary>
    internal sealed unsafe class NativeConversation : NativeObjectHolder
    {
        internal NativeConversation(void* pConversation, uint controlBlock, Conversation conversation) : base(pConversation, controlBlock, Listen(pConversation, conversation))
        {
        }
    }

    /// <summary>
    /// Native message of a Message, with the listener block through which it calls the Message
    /// back; the listener is registered here and destroyed with the holder.
    /// </summary>
    internal sealed unsafe class MessageNativeWrapper : NativeObjectHolder
    {
        internal MessageNativeWrapper(void* pMessage, uint controlBlock, Message message) : base(pMessage, controlBlock, Listen(pMessage, message))
        {
        }
    }

    /// <summary>
    /// Native attachment of an Attachment.
    /// </summary>
    internal sealed unsafe class AttachmentNativeWrapper : NativeObjectHolder
    {
        internal AttachmentNativeWrapper(void* pAttachment, uint controlBlock) : base(pAttachment, controlBlock)
        {
        }
    }

    /// <summary>
    /// Native delivery details of a MessageDeliveryDetails.
    /// </summary>
    internal sealed unsafe class MessageDeliveryDetailsNativeWrapper : NativeObjectHolder
    {
        internal MessageDeliveryDetailsNativeWrapper(clientsdk.CMessagingMessageDeliveryDetails* pDetails, uint controlBlock) : base(pDetails, controlBlock)
        {
        }

        internal new clientsdk.CMessagingMessageDeliveryDetails* op_MemberSelection()
        {
            return (clientsdk.CMessagingMessageDeliveryDetails*)base.op_MemberSelection();
        }
    }

    /// <summary>
    /// Native access control list of a PresenceAccessControlList.
    /// </summary>
    internal sealed unsafe class IPresenceServicePointer : NativeObjectHolder
    {
        internal IPresenceServicePointer(clientsdk.CPresenceAccessControlList* pList, uint controlBlock) : base(pList, controlBlock)
        {
        }

        internal new clientsdk.CPresenceAccessControlList* op_MemberSelection()
        {
            return (clientsdk.CPresenceAccessControlList*)base.op_MemberSelection();
        }
    }

    /// <summary>
    /// Native result of leaving a conversation, behind a LeaveConversationResponse.
    /// </summary>
    internal sealed unsafe class LeaveConversationResult : NativeObjectHolder
    {
        internal LeaveConversationResult(void* pResult, uint controlBlock) : base(pResult, controlBlock)
        {
        }
    }
}
