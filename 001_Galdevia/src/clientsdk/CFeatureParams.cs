/*
 * An 80-byte native feature parameter block whose copy and destroy steps both run in native code
 * through Module1.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace clientsdk
{
    [StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass, UnsafeValueType]
    internal struct CFeatureParams
    {
        [SpecialName]
        public static unsafe void CopyConstruct(CFeatureParams* A_0, CFeatureParams* A_1)
        {
            // The copy is skipped entirely when the destination is null. The source pointer is
            // passed on without any check.
            if (A_0 != null)
            {
                global::Module1.CopyFeatureParams((void*)A_0, (void*)A_1);
            }
        }

        [SpecialName]
        public static unsafe void Destroy(CFeatureParams* A_0)
        {
            global::Module1.DestroyFeatureParams((void*)A_0);
        }
    }
}
