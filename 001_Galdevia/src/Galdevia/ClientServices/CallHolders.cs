using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    // Holders of the call area, in the shape of the other holders: an 8-byte shared block
    // {object pointer, control block} and an optional 40-byte deleter block, released on the
    // finalizer path only. The constructor takes the native object and the control block word
    // (0 when the object has none).

    /// <summary>
    /// Holds the native call object of a Call.
    /// </summary>
    internal sealed class NativeCall
    {
        private unsafe NativeStd.SharedBlock* m_pShared;
        private unsafe NativeStd.NativeDeleter* m_pDeleter;

        internal unsafe NativeCall(clientsdk.ICall* pCall, uint controlBlock)
        {
            m_pShared = (NativeStd.SharedBlock*)Module1.@new(8u);
            *(int*)m_pShared = (int)pCall;
            *((uint*)m_pShared + 1) = controlBlock;
            m_pDeleter = null;
        }

        ~NativeCall()
        {
            Dispose(false);
        }

        private unsafe void Release()
        {
            NativeStd.NativeDeleter* deleter = m_pDeleter;
            if (deleter != null)
            {
                Module1.jpr((NativeStd.NativeDeleterBase*)deleter);
                Module1.jqm((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete(deleter, 40u);
                m_pDeleter = null;
            }
            NativeStd.SharedBlock* shared = m_pShared;
            if (shared != null)
            {
                uint controlBlock = *((uint*)shared + 1);
                if (controlBlock != 0)
                {
                    Module1.jxo(controlBlock);
                }
                Module1.delete(shared, 8u);
            }
            m_pShared = null;
        }

        internal unsafe clientsdk.ICall* op_MemberSelection()
        {
            clientsdk.ICall* result = (clientsdk.ICall*)(*(int*)m_pShared);
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                Release();
            }
        }
    }

    /// <summary>
    /// Holds the native agent service of an AgentService.
    /// </summary>
    internal sealed class NativeAgentService
    {
        private unsafe NativeStd.SharedBlock* m_pShared;
        private unsafe NativeStd.NativeDeleter* m_pDeleter;

        internal unsafe NativeAgentService(clientsdk.IAgentService* pAgentService, uint controlBlock)
        {
            m_pShared = (NativeStd.SharedBlock*)Module1.@new(8u);
            *(int*)m_pShared = (int)pAgentService;
            *((uint*)m_pShared + 1) = controlBlock;
            m_pDeleter = null;
        }

        /// <summary>
        /// Holds a share of the service in the caller's 8-byte shared slot and the listener block
        /// through which the service calls its wrapper back (destroyed when the holder lets go).
        /// </summary>
internal unsafe NativeAgentService(void* pShared, void* pListener)
        {
            m_pShared = Module1.CopySharedBlock(pShared);
            m_pDeleter = Module1.NewListenerDeleter(pListener);
        }

        ~NativeAgentService()
        {
            Dispose(false);
        }

        private unsafe void Release()
        {
            NativeStd.NativeDeleter* deleter = m_pDeleter;
            if (deleter != null)
            {
                Module1.jpr((NativeStd.NativeDeleterBase*)deleter);
                Module1.jqm((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete(deleter, 40u);
                m_pDeleter = null;
            }
            NativeStd.SharedBlock* shared = m_pShared;
            if (shared != null)
            {
                uint controlBlock = *((uint*)shared + 1);
                if (controlBlock != 0)
                {
                    Module1.jxo(controlBlock);
                }
                Module1.delete(shared, 8u);
            }
            m_pShared = null;
        }

        internal unsafe clientsdk.IAgentService* op_MemberSelection()
        {
            clientsdk.IAgentService* result = (clientsdk.IAgentService*)(*(int*)m_pShared);
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                Release();
            }
        }
    }

    /// <summary>
    /// Holds the native remote participant of a CallLogParticipant.
    /// </summary>
    internal sealed class RemoteParticipantPointer
    {
        private unsafe NativeStd.SharedBlock* m_pShared;
        private unsafe NativeStd.NativeDeleter* m_pDeleter;

        internal unsafe RemoteParticipantPointer(clientsdk.CCallLogRemoteParticipant* pParticipant, uint controlBlock)
        {
            m_pShared = (NativeStd.SharedBlock*)Module1.@new(8u);
            *(int*)m_pShared = (int)pParticipant;
            *((uint*)m_pShared + 1) = controlBlock;
            m_pDeleter = null;
        }

        ~RemoteParticipantPointer()
        {
            Dispose(false);
        }

        private unsafe void Release()
        {
            NativeStd.NativeDeleter* deleter = m_pDeleter;
            if (deleter != null)
            {
                Module1.jpr((NativeStd.NativeDeleterBase*)deleter);
                Module1.jqm((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete(deleter, 40u);
                m_pDeleter = null;
            }
            NativeStd.SharedBlock* shared = m_pShared;
            if (shared != null)
            {
                uint controlBlock = *((uint*)shared + 1);
                if (controlBlock != 0)
                {
                    Module1.jxo(controlBlock);
                }
                Module1.delete(shared, 8u);
            }
            m_pShared = null;
        }

        internal unsafe clientsdk.CCallLogRemoteParticipant* op_MemberSelection()
        {
            clientsdk.CCallLogRemoteParticipant* result = (clientsdk.CCallLogRemoteParticipant*)(*(int*)m_pShared);
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                Release();
            }
        }
    }
}
