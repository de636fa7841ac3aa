using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    // Native service and object interfaces the holders hand out through op_MemberSelection. The
    // wrapper code only passes them on as pointers; what it shows of each is the vtable word at
    // +0 (4 bytes in the 32-bit layout).

    /// <summary>Native button customization service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IButtonCustomizationService
    {
    }

    /// <summary>Native call feature service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ICallFeatureService
    {
    }

    /// <summary>Native call log service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ICallLogService
    {
    }

    /// <summary>Native download service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IDownloadService
    {
    }

    /// <summary>Native Exchange calendar service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IExchangeService
    {
    }

    /// <summary>Native chat export service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IExportService
    {
    }

    /// <summary>Native library sharing of a collaboration.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ILibrarySharing
    {
    }

    /// <summary>Native messaging service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IMessageService
    {
    }

    /// <summary>Native messaging participant.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IMessagingParticipant
    {
    }

    /// <summary>Native other-phone service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IOtherPhoneService
    {
    }

    /// <summary>Native conference participant.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IParticipant
    {
    }

    /// <summary>Native presence service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IPresenceService
    {
    }

    /// <summary>Native slide of a slider.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ISliderSlide
    {
    }

    /// <summary>Native visual voice mail service.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IVisualVoiceMailService
    {
    }

    /// <summary>Native whiteboard surface.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IWhiteboardSurface
    {
    }

    /// <summary>Native export service object the ExportService wrapper keeps a pointer to.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct cdk
    {
    }

    /// <summary>Native conference an export status callback names; the wrapper makes a Conference of it.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct beo_t
    {
    }
}
