using NativeClientSdk;

namespace clientsdk
{
    /// <summary>
    /// Native entry points of the messaging and export wrappers (called as
    /// clientsdk.MessagingNative.X, C# having no functions at namespace level).
    /// </summary>
    internal static unsafe class MessagingNative
    {
        /// <summary>
        /// Operator new of the export service's context blocks: a zero-filled block in the low
        /// arena.
        /// </summary>
        internal static void* operator_new(uint size)
        {
            return NativeArena.Allocate(size);
        }

        /// <summary>
        /// Operator delete of a block from operator_new; a null block is ignored.
        /// </summary>
        internal static void operator_delete(void* block, uint size)
        {
            if (block != null)
            {
                NativeArena.Free(block);
            }
        }

        /// <summary>
        /// The delivery state the native delivery details report; unsent when the stand-in keeps
        /// no state for them.
        /// </summary>
        internal static CMessagingMessageDeliveryState.etMessageDeliveryState imported_deliveryState_getter(CMessagingMessageDeliveryDetails* details)
        {
            MessageDeliveryDetailsState state = NativeObjects.Get<MessageDeliveryDetailsState>(details);
            return (CMessagingMessageDeliveryState.etMessageDeliveryState)(state != null ? state.DeliveryState : 0);
        }

        /// <summary>
        /// The read state the native delivery details report; unknown when the stand-in keeps no
        /// state for them.
        /// </summary>
        internal static CMessageReadState.etMessageReadState imported_readState_getter(CMessagingMessageDeliveryDetails* details)
        {
            MessageDeliveryDetailsState state = NativeObjects.Get<MessageDeliveryDetailsState>(details);
            return (CMessageReadState.etMessageReadState)(state != null ? state.ReadState : 0);
        }

        /// <summary>
        /// Frees the context of a participant picture retrieval: the GCHandle to the completion
        /// handler and the 4-byte cell holding it.
        /// </summary>
        internal static void imported_CSTLCToNET_MessagingParticipantRetrievePicture_Delete(void* pAppContext)
        {
            global::Module1.DeleteContextCell(pAppContext);
        }
    }
}
