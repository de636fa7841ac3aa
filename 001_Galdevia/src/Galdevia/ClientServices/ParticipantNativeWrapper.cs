using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// NativeWrapper class ParticipantNativeWrapper for clientsdk::IMessagingParticipant*.
    /// </summary>
    internal sealed unsafe class ParticipantNativeWrapper
    {
        #region Data members
        private NativeStd.SharedBlock* m_pShared;
        private NativeStd.NativeDeleter* m_pDeleter;
        #endregion

        /// <summary>
        /// Takes one share of the native participant: a new 8-byte shared block {participant,
        /// control block}, with one more use of the control block. No listener, so no deleter.
        /// </summary>
        internal ParticipantNativeWrapper(clientsdk.IMessagingParticipant* pParticipant, uint controlBlock)
        {
            NativeClientSdk.NativeShared.AddRef(controlBlock);
            m_pShared = (NativeStd.SharedBlock*)Module1.@new(8u);
            m_pShared->m_pObject = (int)pParticipant;
            m_pShared->m_pRep = controlBlock;
        }

        /// <summary>
        /// Release all held native resources.
        /// </summary>
        private void Free()
        {
            NativeStd.NativeDeleter* pDeleter = this.m_pDeleter;
            if (pDeleter != null)
            {
                Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)pDeleter);
                NativeStd.NativeDeleter* temp = this.m_pDeleter;
                if (temp != null)
                {
                    Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)temp);
                    Module1.delete(temp);
                }
                this.m_pDeleter = null;
            }

            NativeStd.SharedBlock* pShared = this.m_pShared;
            if (pShared != null)
            {
                // Release shared_ptr reference count block
                uint refCount = *(uint*)((byte*)pShared + 4);
                if (refCount != 0u)
                {
                    Module1.ReleaseSharedControlBlock(refCount);
                }
                // The shared_ptr holder itself is freed whether or not a count was released.
                Module1.delete(pShared);
            }
            this.m_pShared = null;
        }

        /// <summary>
        /// Release all held resources when finalizing.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Native memory is freed only on the finalizer path, where disposing is false. An
            // explicit dispose with true leaves native resources held.
            if (!disposing)
            {
                Free();
            }
        }

        /// <summary>
        /// Provides the C++ member dereference operator.
        /// It's used internally by the framework.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal clientsdk.IMessagingParticipant* op_MemberSelection()
        {
            // Dereferences m_pShared without a null check, so calling this after Free has run
            // dereferences null.
            clientsdk.IMessagingParticipant* participant = (clientsdk.IMessagingParticipant*)*(int*)this.m_pShared;
            GC.KeepAlive(this);
            return participant;
        }
    }
}
