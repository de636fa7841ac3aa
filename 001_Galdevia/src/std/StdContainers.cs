using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    // Native std values under the names the wrapper code gives them, in the 32-bit layout: a
    // string is 24 bytes (see NativeStd.NativeString), a vector three words {first, last, end}.

    /// <summary>std::string (24 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct StlString
    {
    }

    /// <summary>The character storage of a std::string, at its start (24 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct StlStringStorage
    {
    }

    /// <summary>Vector of bytes (a picture).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct ByteVector
    {
    }

    /// <summary>Vector of bytes (data retrieved from a URL).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct RetrievedByteVector
    {
    }

    /// <summary>Vector of Exchange calendars: first element at +0, end at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct ExchangeCalendarVector
    {
    }

    /// <summary>Vector of Exchange meetings: first element at +0, end at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct ExchangeMeetingVector
    {
    }

    // Shared pointers of the client glue (Galdevia/ClientServices/Module1.cs), two 32-bit words
    // {object, control block} like NativeStd.SharedBlock; kept as their own names because that
    // file overloads its release and delete functions on them.

    /// <summary>Shared pointer of the client (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ClientSharedPtr
    {
    }

    /// <summary>Shared pointer (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ceq
    {
    }

    /// <summary>Shared pointer (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct MessageSharedPtr
    {
    }
}
