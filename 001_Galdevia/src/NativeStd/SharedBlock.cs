using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeStd
{
    /// <summary>
    /// The 8-byte shared block the holders own: word 0 the native object pointer, word 1 (+4)
    /// the control block whose use count keeps the object alive (32-bit layout).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal unsafe struct SharedBlock
    {
        /// <summary>The object pointer, a 32-bit word.</summary>
        internal int m_pObject;

        /// <summary>The control block's address, a 32-bit word (0 when empty).</summary>
        internal uint m_pRep;
    }
}
