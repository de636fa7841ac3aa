using System;

namespace Galdevia.ClientServices
{
    public partial class Call
    {
        /// <summary>
        /// Transfers the call to the address. The handler stays pending until
        /// OnCallTransferSuccessful or OnCallTransferFailed takes it; progress reaches it in
        /// between. The flag is passed on to the native transfer unchanged.
        /// </summary>
        public unsafe void Transfer(String remoteAddress, bool completeTransfer, TransferStatusHandler transferStatusHandler)
        {
            StartTransfer(remoteAddress, false, completeTransfer, transferStatusHandler);
        }

        /// <summary>
        /// Transfers the call to the voicemail of the address, with the same pending handler as
        /// Transfer.
        /// </summary>
        public unsafe void TransferToVoicemail(String remoteAddress, bool completeTransfer, TransferStatusHandler transferStatusHandler)
        {
            StartTransfer(remoteAddress, true, completeTransfer, transferStatusHandler);
        }

        private unsafe void StartTransfer(String remoteAddress, bool toVoicemail, bool completeTransfer, TransferStatusHandler transferStatusHandler)
        {
            System.Threading.Monitor.Enter(m_SyncLock);
            m_TransferHandler = transferStatusHandler ?? m_DefaultTransferStatusHandler;
            System.Threading.Monitor.Exit(m_SyncLock);

            Module1.CallTransfer(m_pCall.op_MemberSelection(), remoteAddress, toVoicemail, completeTransfer);
            GC.KeepAlive(this);
        }
    }
}
