// Stand-in for the native client SDK's memory: the native heap behind operator new/delete.
// The wrapper code was built for a 32-bit process and keeps native pointers in 32-bit ints
// (and often turns them back into pointers through a signed int), so every native block is
// allocated from one arena mapped below 2 GiB, where such a round trip keeps the address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeClientSdk
{
    /// <summary>
    /// The native heap of the stand-in: zero-filled, 8-byte aligned blocks from memory mapped
    /// below 2 GiB (libc mmap with MAP_32BIT, or a low address hint). Thread-safe.
    /// </summary>
    internal static unsafe class NativeArena
    {
        private const int PROT_READ = 0x1;
        private const int PROT_WRITE = 0x2;
        private const int MAP_PRIVATE = 0x02;
        private const int MAP_ANONYMOUS = 0x20;
        private const int MAP_32BIT = 0x40;
        private const int MAP_NORESERVE = 0x4000;
        private const int MAP_FIXED_NOREPLACE = 0x100000;

        private const ulong Limit = 0x80000000UL;          // addresses must survive (int) casts
        private const ulong ChunkSize = 64UL * 1024 * 1024;
        private const uint Granule = 16;                   // block sizes are rounded to this

        [DllImport("libc", EntryPoint = "mmap", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc", EntryPoint = "munmap", SetLastError = true)]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        private static readonly object s_lock = new object();
        // Live blocks: address -> rounded size.
        private static readonly Dictionary<ulong, uint> s_live = new Dictionary<ulong, uint>();
        // Freed blocks by rounded size, reused first.
        private static readonly Dictionary<uint, Stack<ulong>> s_free = new Dictionary<uint, Stack<ulong>>();
        private static ulong s_next;      // bump pointer in the current chunk
        private static ulong s_end;       // end of the current chunk
        private static ulong s_nextHint = 0x10000000UL;

        /// <summary>Allocates a zero-filled, 8-byte aligned block below 2 GiB.</summary>
        public static void* Allocate(uint size)
        {
            uint rounded = size == 0 ? Granule : (uint)(((ulong)size + Granule - 1) / Granule * Granule);
            lock (s_lock)
            {
                ulong address;
                Stack<ulong> stack;
                if (s_free.TryGetValue(rounded, out stack) && stack.Count > 0)
                {
                    address = stack.Pop();
                }
                else
                {
                    if (s_next + rounded > s_end)
                    {
                        MapChunk(Math.Max(ChunkSize, ((ulong)rounded + 0xFFFF) & ~0xFFFFUL));
                    }
                    address = s_next;
                    s_next += rounded;
                }
                s_live[address] = rounded;
                byte* p = (byte*)address;
                for (uint i = 0; i < rounded; i += 8)
                {
                    *(ulong*)(p + i) = 0;
                }
                return p;
            }
        }

        /// <summary>
        /// Frees a block that Allocate returned, and the stand-in state registered for it.
        /// A null pointer, an address the arena did not hand out, or a second free does nothing.
        /// </summary>
        public static void Free(void* block)
        {
            if (block == null)
            {
                return;
            }
            ulong address = (ulong)block;
            lock (s_lock)
            {
                uint rounded;
                if (!s_live.TryGetValue(address, out rounded))
                {
                    return;
                }
                s_live.Remove(address);
                // The state goes before the address can be handed out again.
                NativeObjects.Remove(block);
                Stack<ulong> stack;
                if (!s_free.TryGetValue(rounded, out stack))
                {
                    stack = new Stack<ulong>();
                    s_free[rounded] = stack;
                }
                stack.Push(address);
            }
        }

        /// <summary>True when the pointer is the start of a live arena block.</summary>
        public static bool IsBlock(void* block)
        {
            lock (s_lock)
            {
                return s_live.ContainsKey((ulong)block);
            }
        }

        /// <summary>The usable size of a live block (its size rounded up), 0 for other addresses.</summary>
        public static uint SizeOf(void* block)
        {
            lock (s_lock)
            {
                uint rounded;
                return s_live.TryGetValue((ulong)block, out rounded) ? rounded : 0u;
            }
        }

        private static void MapChunk(ulong length)
        {
            IntPtr failed = new IntPtr(-1);
            if (RuntimeInformation.ProcessArchitecture == Architecture.X64)
            {
                IntPtr p = mmap(IntPtr.Zero, new UIntPtr(length), PROT_READ | PROT_WRITE,
                    MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_32BIT, -1, IntPtr.Zero);
                if (p != failed && p != IntPtr.Zero && (ulong)p.ToInt64() + length <= Limit)
                {
                    Use((ulong)p.ToInt64(), length);
                    return;
                }
                if (p != failed)
                {
                    munmap(p, new UIntPtr(length));
                }
            }
            for (ulong hint = s_nextHint; hint + length <= Limit; hint += ChunkSize)
            {
                IntPtr p = mmap(new IntPtr((long)hint), new UIntPtr(length), PROT_READ | PROT_WRITE,
                    MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
                if (p == failed || p == IntPtr.Zero)
                {
                    continue;
                }
                ulong got = (ulong)p.ToInt64();
                if (got + length <= Limit)
                {
                    s_nextHint = got + length;
                    Use(got, length);
                    return;
                }
                munmap(p, new UIntPtr(length));
            }
            throw new OutOfMemoryException("native arena: no address space left below 2 GiB");
        }

        private static void Use(ulong start, ulong length)
        {
            s_next = (start + 15) & ~15UL;
            s_end = start + length;
        }
    }
}
