using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeStd
{
    /// <summary>
    /// Native std::string, 24 bytes in the 32-bit layout: a 16-byte inline buffer or (capacity
    /// 16 and up) a pointer to the characters at +0, the length at +16, the capacity at +20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct NativeString
    {
    }
}
