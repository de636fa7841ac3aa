// Stand-in for the native client SDK's std::string objects, in the 24-byte layout of the
// 32-bit C++ library the wrapper was built against (the layout its string readers use):
//   +0  16-byte inline buffer, or (capacity >= 16) a 4-byte pointer to the characters
//   +16 length (4 bytes), +20 capacity (4 bytes); characters are UTF-8, NUL-terminated.
using System.Text;

namespace NativeClientSdk
{
    /// <summary>std::string blocks in the arena (24 bytes each).</summary>
    internal static unsafe class StdString
    {
        public const uint Size = 24;
        private const uint InlineCapacity = 15;

        /// <summary>A new 24-byte std::string block holding the value.</summary>
        public static void* Create(string value)
        {
            void* block = NativeArena.Allocate(Size);
            Write(block, value);
            return block;
        }

        /// <summary>
        /// Fills a 24-byte std::string in place with the value (null stands for empty). A heap
        /// buffer the string held before is freed.
        /// </summary>
        public static void Write(void* dest, string value)
        {
            Destroy(dest);
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            uint length = (uint)bytes.Length;
            byte* data;
            if (length <= InlineCapacity)
            {
                data = (byte*)dest;
                *(uint*)((byte*)dest + 20) = InlineCapacity;
            }
            else
            {
                data = (byte*)NativeArena.Allocate(length + 1);
                *(int*)dest = (int)(long)data;
                *(uint*)((byte*)dest + 20) = length;
            }
            for (uint i = 0; i < length; i++)
            {
                data[i] = bytes[i];
            }
            data[length] = 0;
            *(uint*)((byte*)dest + 16) = length;
        }

        /// <summary>The value of a std::string (null for a null pointer).</summary>
        public static string Read(void* src)
        {
            if (src == null)
            {
                return null;
            }
            uint length = *(uint*)((byte*)src + 16);
            if (length == 0)
            {
                return string.Empty;
            }
            return new string((sbyte*)Data(src), 0, (int)length, Encoding.UTF8);
        }

        /// <summary>The characters of a std::string (c_str()).</summary>
        public static sbyte* Data(void* src)
        {
            uint capacity = *(uint*)((byte*)src + 20);
            return capacity > InlineCapacity ? (sbyte*)(long)*(int*)src : (sbyte*)src;
        }

        /// <summary>
        /// Frees the heap buffer of a std::string and leaves it empty (the destructor, followed by
        /// the empty state; the 24-byte block itself is not freed).
        /// </summary>
        public static void Destroy(void* str)
        {
            if (str == null)
            {
                return;
            }
            uint capacity = *(uint*)((byte*)str + 20);
            if (capacity > InlineCapacity)
            {
                void* heap = (void*)(long)*(int*)str;
                if (NativeArena.IsBlock(heap))
                {
                    NativeArena.Free(heap);
                }
            }
            for (int i = 0; i < 16; i += 4)
            {
                *(int*)((byte*)str + i) = 0;
            }
            *(uint*)((byte*)str + 16) = 0;
            *(uint*)((byte*)str + 20) = InlineCapacity;
        }

        /// <summary>Copy-constructs dest (24 bytes) from src.</summary>
        public static void Copy(void* dest, void* src)
        {
            Write(dest, Read(src));
        }
    }
}
