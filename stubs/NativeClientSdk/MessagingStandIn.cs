// Stand-in for the native client SDK (the original is not available): the state of native
// messaging objects that the wrapper reaches through calls rather than through fields.
namespace NativeClientSdk
{
    /// <summary>
    /// What a native message delivery details block (clientsdk.CMessagingMessageDeliveryDetails)
    /// reports, registered for the block with NativeObjects. States are native values:
    /// delivery 0 unsent, 1 sent, 2 delivered, 3 transient NDR; read 0 unknown, 1 not read,
    /// 2 partially read, 3 read.
    /// </summary>
    internal sealed class MessageDeliveryDetailsState
    {
        public int DeliveryState;
        public int ReadState;
    }
}
