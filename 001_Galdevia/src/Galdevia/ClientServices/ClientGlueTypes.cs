using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>A 32-bit slot holding a GCHandle to a User.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    internal struct cis { }

    /// <summary>A 32-bit slot holding a GCHandle to a Client.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    internal struct cil { }

    /// <summary>
    /// The native data of a Client (24 bytes): the Client's GCHandle slot (cil) at +0, the user
    /// map (std.UserMap) at +4, the shared pointer to the native client (std.ClientPointerHolder) at +12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
    internal struct ClientData { }

    /// <summary>Native closure types of the user-creation glue (Module1.OnUserCreated).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
    internal struct mj
    {
        [StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
        internal struct __l2
        {
            /// <summary>The closure of the create-user completion; its captures travel apart.</summary>
            [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
            internal struct cin { }
        }
    }
}
