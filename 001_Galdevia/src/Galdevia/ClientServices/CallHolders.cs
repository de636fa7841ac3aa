namespace Galdevia.ClientServices
{
    // Holders of the call area: typed wrappers over NativeObjectHolder (an 8-byte shared block
    // {object pointer, control block} and an optional 40-byte deleter block, released on the
    // finalizer path only). The constructor takes the native object and the control block word
    // (0 when the object has none).

    /// <summary>
    /// Holds the native call object of a Call.
    /// </summary>
    internal sealed unsafe class NativeCall : NativeObjectHolder
    {
        internal NativeCall(clientsdk.ICall* pCall, uint controlBlock) : base(pCall, controlBlock)
        {
        }

        internal new clientsdk.ICall* op_MemberSelection()
        {
            return (clientsdk.ICall*)base.op_MemberSelection();
        }
    }

    /// <summary>
    /// Holds the native agent service of an AgentService.
    /// </summary>
    internal sealed unsafe class NativeAgentService : NativeObjectHolder
    {
        internal NativeAgentService(clientsdk.IAgentService* pAgentService, uint controlBlock) : base(pAgentService, controlBlock)
        {
        }

        /// <summary>
        /// Holds a share of the service in the caller's 8-byte shared slot and the listener block
        /// through which the service calls its wrapper back (destroyed when the holder lets go).
        /// </summary>
        internal NativeAgentService(void* pShared, void* pListener) : base(pShared, pListener)
        {
        }

        internal new clientsdk.IAgentService* op_MemberSelection()
        {
            return (clientsdk.IAgentService*)base.op_MemberSelection();
        }
    }

    /// <summary>
    /// Holds the native remote participant of a CallLogParticipant.
    /// </summary>
    internal sealed unsafe class RemoteParticipantPointer : NativeObjectHolder
    {
        internal RemoteParticipantPointer(clientsdk.CCallLogRemoteParticipant* pParticipant, uint controlBlock) : base(pParticipant, controlBlock)
        {
        }

        internal new clientsdk.CCallLogRemoteParticipant* op_MemberSelection()
        {
            return (clientsdk.CCallLogRemoteParticipant*)base.op_MemberSelection();
        }
    }
}
