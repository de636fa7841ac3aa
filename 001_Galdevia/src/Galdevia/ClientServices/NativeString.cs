using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Native std::string as the wrapper code of this namespace names it: 24 bytes in the 32-bit
    /// layout (16-byte inline buffer or pointer at +0, length at +16, capacity at +20).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct NativeString
    {
    }
}
