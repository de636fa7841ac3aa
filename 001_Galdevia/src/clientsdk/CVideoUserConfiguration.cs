using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native video user configuration, 4 bytes (user configuration + 1868): the enabled media
    /// transport preference; a fresh one holds 1 (all transports).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CVideoUserConfiguration
    {
        public etMediaTransportPreference enabledPreference;
    }
}
