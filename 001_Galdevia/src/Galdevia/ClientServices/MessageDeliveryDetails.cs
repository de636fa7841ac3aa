using System;


namespace Galdevia.ClientServices
{
    /// <summary>
    /// The MessageDeliveryDetails class describes the state of delivery down to 
    /// the recipient level.  For a given message there may be multiple recipients so 
    /// multiple MessageDeliveryDetails objects may exist.  This type is used in callbacks 
    /// from the call to GetMessageDeliveryDetails.
    /// </summary>
    public class MessageDeliveryDetails
    {
        private readonly MessageDeliveryDetailsNativeWrapper m_pNativeMessageDeliveryDetails;

        internal unsafe MessageDeliveryDetails(clientsdk.CMessagingMessageDeliveryDetails* pDetails, uint controlBlock)
        {
            m_pNativeMessageDeliveryDetails = new MessageDeliveryDetailsNativeWrapper(pDetails, controlBlock);
        }
        
        /// <summary>
        /// Message Delivery State
        /// </summary>
        public unsafe MessageDeliveryState DeliveryState
        {
            // The native state is cast directly, so this relies on both enums having the same
            // numeric values. An unknown native value passes through as an unnamed
            // MessageDeliveryState.
            get 
            { 
                clientsdk.CMessagingMessageDeliveryState.etMessageDeliveryState state = clientsdk.MessagingNative.imported_deliveryState_getter(m_pNativeMessageDeliveryDetails.op_MemberSelection()); 
                // Keeps the wrapper alive until the native getter returns, so finalization cannot
                // free the native object during the call.
                GC.KeepAlive(this); 
                return (MessageDeliveryState)state; 
            }
        }

        /// <summary>
        /// The ReadState property returns an enumerated value that describes the delivery state 
        /// of this message to the recipient tied to this MessageDeliveryDetails object.
        /// The DeliveryState property of the Message provide an overview of the message’s state down 
        /// to the recipient level, while the MessageDeliveryDetails provide a detailed look.   
        /// A message may have multiple MessageDeliveryDetails objects in effect at a given point 
        /// in time.  Unlike the DeliveryState property of a message, this property describes 
        /// the state of the message as delivered to this particular recipient.
        /// </summary>
        public unsafe MessageReadState ReadState
        {
            get
            {
                // A direct cast, the same as DeliveryState, so MessageReadState must match the
                // native numbering.
                clientsdk.CMessageReadState.etMessageReadState state = clientsdk.MessagingNative.imported_readState_getter(m_pNativeMessageDeliveryDetails.op_MemberSelection());
                GC.KeepAlive(this);
                return (MessageReadState)state;
            }
        }

        /// <summary>
        /// Gets the state of the recipient's message from the message that is 
        /// associated with the participant.
        /// </summary>
        internal static RecipientMessageState GetRecipientMessageState(clientsdk.CMessagingRecipientMessageState.etRecipientMessageState eState)
        {
            switch (eState)
            {
                case clientsdk.CMessagingRecipientMessageState.etRecipientMessageState.etRecipientMessageStateUnknown:
                    return RecipientMessageState.Unknown;
                case clientsdk.CMessagingRecipientMessageState.etRecipientMessageState.etRecipientMessageStateDelivered:
                    return RecipientMessageState.Delivered;
                case clientsdk.CMessagingRecipientMessageState.etRecipientMessageState.etRecipientMessageStateNotDelivered:
                    return RecipientMessageState.NotDelivered;
                default:
                    return RecipientMessageState.Unknown;
            }
        }
    }
}
