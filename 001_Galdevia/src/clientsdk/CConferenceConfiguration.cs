using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native conference configuration, 176 bytes (user configuration + 1280): seven 24-byte
    /// strings at 0, 24 ... 144, four flag bytes at 168..171 and two 16-bit intervals at 172 and
    /// 174, as the native copy routine lays them out.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 176)]
    [NativeCppClass]
    internal unsafe struct CConferenceConfiguration
    {
        [FieldOffset(0)] public ConfigurationString conferenceFactoryUri;
        [FieldOffset(24)] public ConfigurationString conferencePortalUri;
        [FieldOffset(48)] public ConfigurationString conferenceModeratorCode;
        [FieldOffset(72)] public ConfigurationString conferenceParticipantCode;
        [FieldOffset(96)] public ConfigurationString conferenceModeratorUrl;
        [FieldOffset(120)] public ConfigurationString conferenceParticipantUrl;
        [FieldOffset(144)] public ConfigurationString conferenceVirtualRoomId;
        [FieldOffset(168)] public byte isUccpEnabled;
        [FieldOffset(169)] public byte isUccpAdhocEnabled;
        [FieldOffset(170)] public byte isUccpPinUriEnabled;
        [FieldOffset(171)] public byte isEnhancedConferencingEnabled;
        [FieldOffset(172)] public ushort initialReconnectInterval;
        [FieldOffset(174)] public ushort maxReconnectInterval;

        /// <summary>
        /// A 24-byte std::string member of the configuration, read in place.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [NativeCppClass]
        internal struct ConfigurationString
        {
            internal string STLStringToString()
            {
                fixed (ConfigurationString* p = &this)
                {
                    return NativeClientSdk.StdString.Read(p);
                }
            }
        }
    }
}
