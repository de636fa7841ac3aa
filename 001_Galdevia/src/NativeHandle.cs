/*
 * A four-byte native handle whose Destroy frees its slot by passing the struct's address to
 * Module1.FreeHandleSlot as an int pointer.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
internal struct NativeHandle
{
    [SpecialName]
    public static unsafe void Destroy(NativeHandle* A_0)
    {
        Module1.FreeHandleSlot((int*)A_0);
    }
}
