/*
 * Models an 8-byte, two-word native handle that is moved rather than shared: MoveFrom copies both
 * words to a destination and zeroes the source, so only the destination holds the storage word,
 * and ReleaseResources frees that storage when it is nonzero.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Galdevia.ClientServices.WindowsPlatform;

namespace NativeStd
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal unsafe struct MoveOnlyHandle
    {
        /// <summary>The first word; the second, m_Id, is the owned storage (read by Contact.Init).</summary>
        public uint m_Object;
        public uint m_Id;

        [SpecialName]
        public static void MoveFrom(MoveOnlyHandle *destination, MoveOnlyHandle *source)
        {
            // A null destination leaves the source untouched, so the source keeps its storage.
            if (destination != null)
            {
                *(int *)destination = 0;
                *(int *)((byte *)destination + 4) = 0;
                *(int *)destination = *(int *)source;
                *(int *)((byte *)destination + 4) = *(int *)((byte *)source + 4);
                *(int *)source = 0;
                *(int *)((byte *)source + 4) = 0;
            }
        }

        [SpecialName]
        public static void ReleaseResources(MoveOnlyHandle *handle)
        {
            uint storage = (uint)(*(int *)((byte *)handle + 4));
            // Zero means nothing is held, as after a move has cleared the source.
            if (storage != 0U)
            {
                ClientSDKWin32.InternalsNative._std_Deallocate(storage);
            }
        }
    }

}
