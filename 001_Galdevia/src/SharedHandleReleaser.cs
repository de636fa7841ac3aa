/*
 * Frees a native shared handle held as a deleter pointer and a shared-block pointer. It uses the
 * same release steps as NativeDownloadHandle but has no accessor for the wrapped object.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using clientsdk;

internal sealed class SharedHandleReleaser
{
    // Fields
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    // Methods
    private unsafe void Release()
    {
    NativeStd.NativeDeleter* deleter;
    NativeStd.SharedBlock* shared;
    
        // The deleter is freed first and then the shared block; both pointers end up null, so
        // calling Release again does nothing.
        if ((m_pDeleter != null))
        {
            Module1.ReleaseDeleter(((NativeStd.NativeDeleterBase*) (m_pDeleter)));
            deleter = m_pDeleter;
            if ((deleter != null))
            {
                Module1.DestroyDeleter(((NativeStd.NativeDeleterBase*) (deleter)));
                Module1.delete(((void*) (deleter)), ((uint) (40)));
            }
            m_pDeleter = null;
        }
        shared = m_pShared;
        if ((shared != null))
        {
            // Reads the int at byte offset 4 of the shared block. When it is zero, the ReleaseSharedControlBlock call is
            // skipped.
            int value = *(int*)((byte*)shared + 4);
            uint count = ((uint) (value));
            if ((count != 0U))
            {
                Module1.ReleaseSharedControlBlock(count);
            }
            // The block is deleted whether or not the value at offset 4 was zero.
            Module1.delete(((void*) (shared)), ((uint) (8)));
        }
        m_pShared = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only the false path releases; with true the native memory stays allocated.
        if (!disposing)
        {
            Release();
        }
    }
}
