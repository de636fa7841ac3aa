using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns a native shared pointer to a whiteboard surface plus its deleter. Native memory is released
/// only from the finalizer.
/// </summary>
internal sealed class WhiteboardSurfaceSharedPointer
{
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    ~WhiteboardSurfaceSharedPointer()
    {
        Dispose(false);
    }

    private unsafe void Release()
    {
        NativeStd.NativeDeleter* deleter = m_pDeleter;
        if (deleter != null)
        {
            // The deleter is handled through Module1.ReleaseDeleter and Module1.DestroyDeleter before its 40-byte block
            // is freed. The field is reread after ReleaseDeleter, and nulled whether or not the block was
            // freed.
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
            deleter = m_pDeleter;
            if (deleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete(deleter, 40u);
            }
            m_pDeleter = null;
        }
        NativeStd.SharedBlock* shared = m_pShared;
        if (shared != null)
        {
            // A nonzero value at offset 4 is passed to Module1.ReleaseSharedControlBlock before the 8-byte block is
            // freed.
            uint handle = *(uint*)((byte*)shared + 4);
            if (handle != 0u)
            {
                Module1.ReleaseSharedControlBlock(handle);
            }
            Module1.delete(shared, 8u);
        }
        m_pShared = null;
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Release runs only on the finalizer path, where disposing is false.
        if (!disposing)
        {
            Release();
        }
    }

    internal unsafe clientsdk.IWhiteboardSurface* GetSurface()
    {
        // Reads the first slot of the shared block. This would dereference null if called after
        // Release has run.
        clientsdk.IWhiteboardSurface* surface = (clientsdk.IWhiteboardSurface*)*(int*)m_pShared;
        GC.KeepAlive(this);
        return surface;
    }
}
