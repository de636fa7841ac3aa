using System;

sealed class ButtonCustomizationServiceHandle
{
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Holds a share of the service in the caller's 8-byte shared slot and the listener block
    /// through which the service calls its wrapper back (destroyed when the holder lets go).
    /// </summary>
    internal unsafe ButtonCustomizationServiceHandle(void* pShared, void* pListener)
    {
        m_pShared = Module1.CopySharedBlock(pShared);
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }

    ~ButtonCustomizationServiceHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// The deleter is released before the shared block. Each pointer is set to null afterwards, so
    /// a second call finds both null and does nothing.
    /// </summary>
    private unsafe void Release()
    {
        if (this.m_pDeleter != null)
        {
            NativeStd.NativeDeleter* pDeleter = this.m_pDeleter;
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)pDeleter);
            if (pDeleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)pDeleter);
                Module1.delete((void*)pDeleter, 40u);
            }
            this.m_pDeleter = null;
        }
        if (this.m_pShared != null)
        {
            // Reads the 32-bit value at byte offset 4 of the shared block. Zero means there is
            // nothing to hand to ReleaseSharedControlBlock.
            uint controlBlock = *(uint*)((byte*)this.m_pShared + 4);
            if (controlBlock != 0u)
            {
                Module1.ReleaseSharedControlBlock(controlBlock);
            }
            // The block is freed as 8 bytes: the service pointer at offset 0, read by
            // op_MemberSelection, and the value at offset 4.
            Module1.delete((void*)this.m_pShared, 8u);
        }
        this.m_pShared = null;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            this.Release();
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe clientsdk.IButtonCustomizationService* op_MemberSelection()
    {
        // m_pShared must be non-null here, and the returned service pointer is not checked.
        // KeepAlive keeps the handle reachable until the read has finished.
        clientsdk.IButtonCustomizationService* result = (clientsdk.IButtonCustomizationService*)*(int*)this.m_pShared;
        System.GC.KeepAlive(this);
        return result;
    }
}
