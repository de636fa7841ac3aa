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

    /// <summary>
    /// Native vector of messages, laid out as NativeParticipantArray: 8-byte shared pointers
    /// (+0 the message, +4 its control block) between begin (+0) and end (+4).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeMessageArray
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>
    /// Native vector of conversations, laid out as NativeParticipantArray: 8-byte shared pointers
    /// (+0 the conversation, +4 its control block) between begin (+0) and end (+4).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeConversationArray
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>
    /// Native vector of address validation responses, each a 12-byte std::vector of std::string
    /// (the valid addresses of the response), between begin (+0) and end (+4).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeAddressValidationArray
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }
}
