/*
 * An eight-byte native shared pointer. Destroy reinterprets its address as a SharedBlock and hands
 * it to Module1.DestroySharedBlock.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct NativeSharedPointer
    {
        [SpecialName]
        public static unsafe void Destroy(NativeSharedPointer* A_0)
        {
            Module1.DestroySharedBlock((NativeStd.SharedBlock*)A_0);
        }
    }
}
