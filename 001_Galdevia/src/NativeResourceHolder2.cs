/*
 * Holds a native deleter and a native shared block and frees them in ReleaseNative: the deleter is
 * released, destroyed and deleted, then the block's second word, if nonzero, goes to
 * ReleaseSharedControlBlock before the block is deleted. Each field ends up null, so a repeated
 * call frees nothing.
 */
using System.Runtime.ExceptionServices;
using Galdevia.ClientServices;

internal sealed class NativeResourceHolder2
{
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    private unsafe void ReleaseNative()
    {
        NativeStd.NativeDeleter* temp8 = m_pDeleter;
        if (temp8 != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)temp8);

            NativeStd.NativeDeleter* temp9 = m_pDeleter;
            if (temp9 != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)temp9);
                Module1.delete(temp9, 40U);
            }

            m_pDeleter = null;
        }

        NativeStd.SharedBlock* tempShared = m_pShared;

        if (tempShared != null)
        {
            // A nonzero second word of the counter is passed to ReleaseSharedControlBlock before the block is freed.
            uint temp11 = *((uint*)tempShared + 1);
            if (temp11 != 0)
            {
                Module1.ReleaseSharedControlBlock(temp11);
            }

            Module1.delete(tempShared, 8U);
        }

        m_pShared = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Native memory is freed only when disposing is false; a call with true does nothing.
        if (!disposing)
        {
            ReleaseNative();
        }
    }
}
