using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeStd
{
    /// <summary>
    /// The 40-byte deleter block of the holders: a callable run once when the holder lets go of
    /// its native object (Module1.ReleaseDeleter), destroyed (Module1.DestroyDeleter) before the block is deleted.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal unsafe struct NativeDeleter
    {
    }

    /// <summary>
    /// The deleter block seen through its base, as the teardown steps take it (same 40 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal unsafe struct NativeDeleterBase
    {
    }
}
