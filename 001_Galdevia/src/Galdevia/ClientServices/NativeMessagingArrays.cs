using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Native vector of messaging participants, each element an 8-byte shared pointer
    /// (+0 the IMessagingParticipant, +4 its control block): begin, end and capacity as 32-bit
    /// pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeParticipantArray
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>
    /// Native vector of message attachments, laid out as NativeParticipantArray: 8-byte shared
    /// pointers between begin (+0) and end (+4).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeAttachmentArray
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }
}
