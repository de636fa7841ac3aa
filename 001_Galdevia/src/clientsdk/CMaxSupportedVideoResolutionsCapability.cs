using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native capability listing the maximum supported video resolutions: the 8-byte capability
    /// record, then at +8 a vector of 4-byte CVideoResolutionPreference values (begin, end,
    /// capacity as 32-bit addresses).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    [NativeCppClass]
    internal struct CMaxSupportedVideoResolutionsCapability
    {
        [FieldOffset(8)] public ResolutionVector m_MaxSupportedVideoResolutions;

        [StructLayout(LayoutKind.Sequential, Size = 12)]
        [NativeCppClass]
        internal struct ResolutionVector
        {
        }
    }
}
