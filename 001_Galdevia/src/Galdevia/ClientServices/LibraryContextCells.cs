/*
 * Declares nine empty value types marked as native C++ classes, so that pointers to the native
 * 4-byte context cells keep a distinct type for each cell kind while managed code never reads
 * their contents directly.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Galdevia.ClientServices
{
    // The 4-byte context cells of LibraryManager and ExchangeService operations: each holds the
    // GCHandle of the operation's completion handler as a 32-bit int.

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct egn
    {
    }

    /// <summary>
    /// Size = 4 fixes each cell at one 32-bit word although no field is declared; without it an
    /// empty struct would be laid out as one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ego
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct egp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct egq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct egr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct egs
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct egt
    {
    }

    /// <summary>
    /// ejt and eju keep the same 4-byte layout as the eg-named cells; only the type differs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ejt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct eju
    {
    }
}
