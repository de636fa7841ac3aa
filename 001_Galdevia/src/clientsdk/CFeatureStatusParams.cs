/*
 * A 1200-byte native feature status block whose first field, at offset zero, is the feature type.
 * Destroy passes its address to Module1.DestroyFeatureStatusParams.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    [StructLayout(LayoutKind.Sequential, Size = 1200), NativeCppClass, UnsafeValueType]
    internal struct CFeatureStatusParams
    {
        /// <summary>Feature type, the int at +0.</summary>
        public etFeatureType FeatureType_;

        [SpecialName]
        public static unsafe void Destroy(CFeatureStatusParams* A_0)
        {
            global::Module1.DestroyFeatureStatusParams((void*)A_0);
        }
    }
}
