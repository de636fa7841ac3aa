using System.Collections.Generic;
using Galdevia.ClientServices;
using NativeClientSdk;

/// <summary>
/// Native helpers of the participant, presence, slide, whiteboard and shared-object holders and
/// wrappers: memory, the holder-teardown steps, the library-sharing listener and whiteboard shape
/// drawing.
/// </summary>
internal static unsafe class NativeMethods
{
    private static readonly object s_shapeLock = new object();
    private static readonly HashSet<ulong> s_finishedShapes = new HashSet<ulong>();

    internal static void Delete(void* block, uint size)
    {
        Module1.delete(block, size);
    }

    internal static void delete(void* block, uint size)
    {
        Module1.delete(block, size);
    }

    /// <summary>Holder teardown, step 1 on the 40-byte deleter block.</summary>
    internal static void RunDeleter(void* deleter)
    {
        Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
    }

    internal static void InvokeDeleter(void* deleter)
    {
        Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
    }

    internal static void DecrementReference(void* deleter)
    {
        Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
    }

    internal static void DetachDeleter(void* deleter)
    {
        Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
    }

    internal static void ClearDeleter(void* deleter)
    {
        Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
    }

    /// <summary>Holder teardown, step 2 on the 40-byte deleter block.</summary>
    internal static void DestroyDeleter(void* deleter)
    {
        Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
    }

    internal static void DeleteThis(void* deleter)
    {
        Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
    }

    /// <summary>Holder teardown, step 3: the control block at +4 of an 8-byte shared block.</summary>
    internal static void ReleaseHandle(uint controlBlock)
    {
        Module1.ReleaseSharedControlBlock(controlBlock);
    }

    internal static void ReleaseControlBlock(uint controlBlock)
    {
        Module1.ReleaseSharedControlBlock(controlBlock);
    }

    internal static void ReleaseReference(void* controlBlock)
    {
        Module1.ReleaseSharedControlBlock((uint)(ulong)controlBlock);
    }

    /// <summary>
    /// The listener block through which the native library sharing calls the wrapper back: 8 bytes,
    /// a GCHandle to a WeakReference&lt;LibrarySharing&gt; at +4, registered with the native object
    /// (the first word of the shared pointer). Freed by DestroyListener.
    /// </summary>
    internal static void* CreateLibrarySharingListener(LibrarySharing librarySharing, void* pLibrarySharing)
    {
        void* listener = NativeListeners.Create(librarySharing);
        if (pLibrarySharing != null)
        {
            NativeListeners.Add((void*)(ulong)*(uint*)pLibrarySharing, listener);
        }
        return listener;
    }

    /// <summary>Unregisters and frees a listener block.</summary>
    internal static void DestroyListener(void* listener)
    {
        NativeListeners.Destroy(listener);
    }

    /// <summary>Marks the shape as drawn to the end.</summary>
    internal static void FinishShapeDrawing(void* shape)
    {
        lock (s_shapeLock)
        {
            s_finishedShapes.Add((ulong)shape);
        }
    }

    internal static bool IsShapeDrawingFinished(void* shape)
    {
        lock (s_shapeLock)
        {
            return s_finishedShapes.Contains((ulong)shape);
        }
    }
}
