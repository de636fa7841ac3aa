/*
 * Owns one share of a native shared object, plus an optional deleter. The share is a heap block
 * whose first word is the object pointer and whose word at +4 is the control block. Free releases
 * the deleter first, then the control-block use, then the block itself.
 */
namespace Galdevia.ClientServices
{
    /// <summary>
    /// NativeWrapper class holding a shared native object and its deleter.
    /// </summary>
    internal sealed unsafe class SharedObjectNativeWrapper
    {
        #region Data members
        private NativeStd.SharedBlock* m_pShared;
        private NativeStd.NativeDeleter* m_pDeleter;
        #endregion

        /// <summary>
        /// Release all held native resources.
        /// </summary>
        private void Free()
        {
            // The deleter is released, then destroyed and deleted, and the field is nulled so a
            // second Free skips this step.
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
                // A zero control block has no count to drop, but the block is still deleted.
                if (refCount != 0u)
                {
                    Module1.ReleaseSharedControlBlock(refCount);
                }
                Module1.delete(pShared);
            }
            // Nulling the field lets a repeated Free skip the block instead of deleting it twice.
            this.m_pShared = null;
        }

        /// <summary>
        /// Release all held resources when finalizing.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the finalizing call, with disposing false, frees; Dispose(true) leaves native
            // resources held.
            if (!disposing)
            {
                Free();
            }
        }
    }
}
