// Stand-in for the native client SDK's shared ownership objects: the std::shared_ptr
// control blocks, the 8-byte shared blocks {T* obj; ctrl* rep} the wrapper's holders own, and
// the 40-byte deleter blocks (a std::function-sized callable) the holders release first.
// Layouts (32-bit): control block +0 vtable word (0 here), +4 use count, +8 weak count;
// deleter block +0..+35 storage, +36 the callable's impl word (0 when empty).
using System;
using System.Threading;

namespace NativeClientSdk
{
    /// <summary>Shared-pointer control blocks and the 8-byte shared blocks over them.</summary>
    internal static unsafe class NativeShared
    {
        public const uint ControlSize = 12;

        private sealed class ControlState
        {
            public void* Object;
            public Action<IntPtr> Destroy;
        }

        /// <summary>
        /// A new control block owning obj with one use. When the last use is released, destroy
        /// runs (or, without one, obj is freed from the arena).
        /// </summary>
        public static uint NewControl(void* obj, Action<IntPtr> destroy = null)
        {
            byte* ctrl = (byte*)NativeArena.Allocate(ControlSize);
            *(int*)(ctrl + 4) = 1;
            *(int*)(ctrl + 8) = 1;
            NativeObjects.Register(ctrl, new ControlState { Object = obj, Destroy = destroy });
            return (uint)(long)ctrl;
        }

        /// <summary>Fills an 8-byte slot {obj, new control block}; a null obj gives an empty slot.</summary>
        public static void Write(void* slot, void* obj, Action<IntPtr> destroy = null)
        {
            *(int*)slot = (int)(long)obj;
            *(int*)((byte*)slot + 4) = obj == null ? 0 : (int)NewControl(obj, destroy);
        }

        /// <summary>A new 8-byte shared block {obj, new control block}.</summary>
        public static void* NewBlock(void* obj, Action<IntPtr> destroy = null)
        {
            void* block = NativeArena.Allocate(8);
            Write(block, obj, destroy);
            return block;
        }

        /// <summary>Copies the 8-byte slot src into dest and takes one more use of its control block.</summary>
        public static void Copy(void* dest, void* src)
        {
            uint ctrl = (uint)*(int*)((byte*)src + 4);
            AddRef(ctrl);
            *(int*)dest = *(int*)src;
            *(int*)((byte*)dest + 4) = (int)ctrl;
        }

        /// <summary>A new 8-byte shared block sharing the object of the slot src.</summary>
        public static void* CopyBlock(void* src)
        {
            void* block = NativeArena.Allocate(8);
            Copy(block, src);
            return block;
        }

        /// <summary>Takes one more use of a control block (0 does nothing).</summary>
        public static void AddRef(uint ctrl)
        {
            if (ctrl != 0 && NativeArena.IsBlock((void*)(long)ctrl))
            {
                Interlocked.Increment(ref *(int*)((long)ctrl + 4));
            }
        }

        /// <summary>The use count of a control block.</summary>
        public static int UseCount(uint ctrl)
        {
            return ctrl == 0 ? 0 : Volatile.Read(ref *(int*)((long)ctrl + 4));
        }

        /// <summary>
        /// Releases one use of a control block: the last use destroys the object, and the
        /// control block is freed with its last weak reference.
        /// </summary>
        public static void Release(uint ctrl)
        {
            byte* p = (byte*)(long)ctrl;
            if (ctrl == 0 || !NativeArena.IsBlock(p))
            {
                // Not a control block of the arena: nothing the stand-in owns.
                return;
            }
            if (Interlocked.Decrement(ref *(int*)(p + 4)) != 0)
            {
                return;
            }
            ControlState state = NativeObjects.Get<ControlState>(p);
            if (state != null)
            {
                if (state.Destroy != null)
                {
                    state.Destroy(new IntPtr(state.Object));
                }
                else
                {
                    NativeArena.Free(state.Object);
                }
            }
            if (Interlocked.Decrement(ref *(int*)(p + 8)) == 0)
            {
                NativeArena.Free(p);
            }
        }

        /// <summary>Releases the slot's control block and empties the slot (the shared_ptr destructor).</summary>
        public static void Reset(void* slot)
        {
            uint ctrl = (uint)*(int*)((byte*)slot + 4);
            *(int*)slot = 0;
            *(int*)((byte*)slot + 4) = 0;
            Release(ctrl);
        }
    }

    /// <summary>
    /// The 40-byte deleter blocks of the holders: a callable run once when the holder lets go
    /// of its native object (release), then destroyed (destroy) before the block is deleted.
    /// </summary>
    internal static unsafe class NativeDeleters
    {
        public const uint Size = 40;

        private sealed class DeleterState
        {
            public Action Callable;
        }

        /// <summary>A new 40-byte deleter block that runs onRelease when released (null: empty).</summary>
        public static void* Create(Action onRelease)
        {
            byte* block = (byte*)NativeArena.Allocate(Size);
            if (onRelease != null)
            {
                NativeObjects.Register(block, new DeleterState { Callable = onRelease });
                *(int*)(block + 36) = (int)(long)block;
            }
            return block;
        }

        /// <summary>Runs the deleter's callable (once; an empty deleter does nothing).</summary>
        public static void Release(void* deleter)
        {
            if (deleter == null)
            {
                return;
            }
            DeleterState state = NativeObjects.Get<DeleterState>(deleter);
            Action callable = state == null ? null : Interlocked.Exchange(ref state.Callable, null);
            if (callable != null)
            {
                callable();
            }
        }

        /// <summary>Destroys the deleter's callable and leaves the block empty.</summary>
        public static void Destroy(void* deleter)
        {
            if (deleter == null)
            {
                return;
            }
            NativeObjects.Remove(deleter);
            *(int*)((byte*)deleter + 36) = 0;
        }
    }
}
