namespace Galdevia.ClientServices
{
    /// <summary>
    /// NativeWrapper class holding a shared native object and its deleter.
    /// </summary>
    internal sealed unsafe class SharedObjectNativeWrapper
    {
        #region Data members
        private std.SharedObjectPtr* m_pShared;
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

            std.SharedObjectPtr* pShared = this.m_pShared;
            if (pShared != null)
            {
                // Release shared_ptr reference count block
                uint refCount = *(uint*)((byte*)pShared + 4);
                if (refCount != 0u)
                {
                    clientsdk.imported_std_shared_ptr_release(refCount);
                }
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
            // Frees native memory only when called with false, that is, from finalization.
            if (!disposing)
            {
                Free();
            }
        }
    }
}
