using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// NativeWrapper class ParticipantNativeWrapper for clientsdk::IMessagingParticipant*.
    /// </summary>
    internal sealed unsafe class ParticipantNativeWrapper
    {
        #region Data members
        private std.ParticipantSharedPtr* m_pShared;
        private std.NativeDeleter* m_pDeleter;
        #endregion

        /// <summary>
        /// Release all held native resources.
        /// </summary>
        private void Free()
        {
            std.NativeDeleter* pDeleter = this.m_pDeleter;
            if (pDeleter != null)
            {
                clientsdk.imported_std_deleter_release((std.RefCountBase*)pDeleter);
                std.NativeDeleter* temp = this.m_pDeleter;
                if (temp != null)
                {
                    clientsdk.imported_std_deleter_destroy((std.RefCountBase*)temp);
                    clientsdk.imported_CSTLC_void_delete(temp);
                }
                this.m_pDeleter = null;
            }

            std.ParticipantSharedPtr* pShared = this.m_pShared;
            if (pShared != null)
            {
                // Release shared_ptr reference count block
                uint refCount = *(uint*)((byte*)pShared + 4);
                if (refCount != 0u)
                {
                    clientsdk.imported_std_shared_ptr_release(refCount);
                }
                // The shared_ptr holder itself is freed whether or not a count was released.
                clientsdk.imported_CSTLC_void_delete(pShared);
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
            clientsdk.IMessagingParticipant* participant = *(clientsdk.IMessagingParticipant**)(this.m_pShared);
            GC.KeepAlive(this);
            return participant;
        }
    }
}
