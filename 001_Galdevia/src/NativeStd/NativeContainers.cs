using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeStd
{
    // Native std containers the callbacks pass, in the 32-bit layout: a vector is three words
    // {first, last, end of storage}, a map two words {head node, size}. The pointer words are
    // 32-bit ints, turned into pointers by the accessors.

    /// <summary>Vector of strings (the auto callback list): begin_ and end_ bound the 24-byte strings.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal unsafe struct NativeCertificateVector
    {
        private int m_first;
        private int m_last;
        private int m_end;

        internal NativeString* begin_ => (NativeString*)m_first;

        internal NativeString* end_ => (NativeString*)m_last;
    }

    /// <summary>Vector of controllable endpoints: first element at +0, end at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeEndpointList
    {
    }

    /// <summary>Vector of conference participants: m_pFirst up to m_pLast.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal unsafe struct NativeParticipantList
    {
        private int m_first;
        private int m_last;
        private int m_end;

        internal clientsdk.CParticipantData* m_pFirst => (clientsdk.CParticipantData*)m_first;

        internal clientsdk.CParticipantData* m_pLast => (clientsdk.CParticipantData*)m_last;
    }

    /// <summary>Map of the contact search data.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeSearchDataMap
    {
    }

    /// <summary>Vector of 36-byte video channels: first element at +0, end at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeVideoChannelArray
    {
    }

    /// <summary>The receive video resolution preferences of a call (not read by the wrapper).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeVideoPreferenceList
    {
    }
}
