using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// A 24-byte std::string member of a native configuration struct, read in place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal unsafe struct StdStringField
    {
        internal string STLStringToString()
        {
            fixed (StdStringField* p = &this)
            {
                return NativeClientSdk.StdString.Read(p);
            }
        }
    }
}
