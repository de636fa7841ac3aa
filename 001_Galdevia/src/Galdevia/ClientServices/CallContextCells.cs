using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    // Completion-handler context cells of the call area: a native cell whose first word holds the
    // GCHandle of the managed completion handler (see the ...ToContextPointer helpers of Call and
    // CallFeatureService, and the matching readers in Module1.Calls.cs).

    /// <summary>Cell holding a Call.ReadAudioDetailsCompletionHandler (pointer-sized).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct AudioContextPointer
    {
    }

    /// <summary>Cell holding a Call.ReadVideoDetailsCompletionHandler (pointer-sized).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct VideoContextPointer
    {
    }

    /// <summary>Cell holding a Call.CallCompletionHandler (pointer-sized).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CallContextPointer
    {
    }

    /// <summary>4-byte cell holding a CallFeatureService.AutodialUpdateCompletionHandler.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct AutodialUpdateContext
    {
    }

    /// <summary>4-byte cell holding a CallFeatureService.FeatureCompletionHandler.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct FeatureCompletionContext
    {
    }

    /// <summary>4-byte cell holding a CallFeatureService.FeatureLabelCompletionHandler.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct FeatureLabelCompletionContext
    {
    }

    /// <summary>4-byte cell holding a CallFeatureService.ServiceObservingCompletionHandler.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ServiceObservingCompletionContext
    {
    }
}
