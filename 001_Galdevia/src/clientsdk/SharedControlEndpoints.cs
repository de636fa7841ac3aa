using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native endpoint that this client can control: a word at 0, then six 24-byte strings at
    /// 4, 28, 52, 76, 100 and 124. Endpoint lists step by 172 bytes
    /// (SharedControlService.NativeControllableEndpointSize).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 172)]
    [NativeCppClass]
    internal struct CControllableEndpoint
    {
    }

    /// <summary>
    /// Native endpoint that controls this client: a word at 0, then four 24-byte strings at 4,
    /// 28, 52 and 76.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 100)]
    [NativeCppClass]
    internal struct CControllingEndpoint
    {
    }
}
