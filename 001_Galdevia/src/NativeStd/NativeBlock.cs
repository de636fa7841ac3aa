using System.Runtime;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;

namespace NativeStd
{
    /// <summary>
    /// The sequential layout and fixed 12-byte size give this struct the same size as the native
    /// class it stands for.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal unsafe struct NativeBlock
    {
        /// <summary>
        /// Copies the block at source into the block at destination.
        /// Nothing is done when destination is null.
        /// </summary>
        /// <param name="destination">The block to copy into.</param>
        /// <param name="source">The block to copy from.</param>
        [SpecialName]
        public static void CopyFrom(NativeBlock* destination, NativeBlock* source)
        {
            // Only destination is checked for null; source is passed on as given.
            if (destination != null)
            {
                Module1.InitMap(destination, source);
            }
        }

        /// <summary>
        /// Releases the native resources held by the block.
        /// </summary>
        [SpecialName]
        public static void Release(NativeBlock* block)
        {
            // The block is passed on without a null check.
            Module1.DestroyMap(block);
        }
    }
}
