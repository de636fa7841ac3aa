// Stand-in for the native client SDK (the original is not available): the listener blocks through
// which native objects call their managed wrappers back.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeClientSdk
{
    /// <summary>
    /// A listener block is 8 bytes in the arena: +0 the vtable word (0 here), +4 a GCHandle, stored
    /// as a 32-bit int, to a WeakReference to the wrapper; the layout the Module1 trampolines read.
    /// A native object keeps the listeners registered with it; the stand-in raises a callback by
    /// taking each listener's wrapper and calling its internal On... method.
    /// </summary>
    internal static unsafe class NativeListeners
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<ulong, List<ulong>> s_byObject = new Dictionary<ulong, List<ulong>>();

        /// <summary>A new listener block for the wrapper.</summary>
        public static void* Create<T>(T wrapper) where T : class
        {
            void* listener = NativeArena.Allocate(8u);
            *(int*)listener = 0;
            *(int*)((byte*)listener + 4) = GCHandle.ToIntPtr(GCHandle.Alloc(new WeakReference<T>(wrapper))).ToInt32();
            return listener;
        }

        /// <summary>The wrapper of a listener block, or null once it is gone or the block is freed.</summary>
        public static T Target<T>(void* listener) where T : class
        {
            if (listener == null)
            {
                return null;
            }
            int handle = *(int*)((byte*)listener + 4);
            if (handle == 0)
            {
                return null;
            }
            WeakReference<T> reference = GCHandle.FromIntPtr(new IntPtr(handle)).Target as WeakReference<T>;
            T wrapper;
            if (reference != null && reference.TryGetTarget(out wrapper))
            {
                return wrapper;
            }
            return null;
        }

        /// <summary>Registers the listener with the native object.</summary>
        public static void Add(void* nativeObject, void* listener)
        {
            lock (s_lock)
            {
                List<ulong> listeners;
                if (!s_byObject.TryGetValue((ulong)nativeObject, out listeners))
                {
                    listeners = new List<ulong>();
                    s_byObject.Add((ulong)nativeObject, listeners);
                }
                if (!listeners.Contains((ulong)listener))
                {
                    listeners.Add((ulong)listener);
                }
            }
        }

        /// <summary>Removes the listener from every native object it is registered with.</summary>
        public static void Remove(void* listener)
        {
            lock (s_lock)
            {
                List<ulong> emptied = new List<ulong>();
                foreach (KeyValuePair<ulong, List<ulong>> entry in s_byObject)
                {
                    entry.Value.Remove((ulong)listener);
                    if (entry.Value.Count == 0)
                    {
                        emptied.Add(entry.Key);
                    }
                }
                foreach (ulong key in emptied)
                {
                    s_byObject.Remove(key);
                }
            }
        }

        /// <summary>Unregisters every listener of a native object that is freed (the blocks stay their owners').</summary>
        public static void RemoveObject(void* nativeObject)
        {
            lock (s_lock)
            {
                s_byObject.Remove((ulong)nativeObject);
            }
        }

        /// <summary>The live wrappers of type T registered with the native object.</summary>
        public static List<T> TargetsOf<T>(void* nativeObject) where T : class
        {
            List<ulong> listeners;
            lock (s_lock)
            {
                if (!s_byObject.TryGetValue((ulong)nativeObject, out listeners))
                {
                    return new List<T>();
                }
                listeners = new List<ulong>(listeners);
            }
            List<T> wrappers = new List<T>();
            foreach (ulong listener in listeners)
            {
                T wrapper = Target<T>((void*)listener);
                if (wrapper != null)
                {
                    wrappers.Add(wrapper);
                }
            }
            return wrappers;
        }

        /// <summary>Unregisters the listener, frees its GCHandle and its block.</summary>
        public static void Destroy(void* listener)
        {
            if (listener == null)
            {
                return;
            }
            Remove(listener);
            int handle = *(int*)((byte*)listener + 4);
            if (handle != 0)
            {
                GCHandle.FromIntPtr(new IntPtr(handle)).Free();
                *(int*)((byte*)listener + 4) = 0;
            }
            NativeArena.Free(listener);
        }
    }
}
