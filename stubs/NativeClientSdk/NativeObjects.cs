// Stand-in for the native client SDK's objects: the state a native object keeps behind the
// fields the wrapper reads. The blocks themselves live in the NativeArena, laid out as the
// wrapper reads them; what the stand-in needs beyond that is kept here, keyed by the address.
using System.Collections.Concurrent;

namespace NativeClientSdk
{
    /// <summary>Managed table of the stand-in's state, keyed by native block address.</summary>
    internal static unsafe class NativeObjects
    {
        private static readonly ConcurrentDictionary<ulong, object> s_state = new ConcurrentDictionary<ulong, object>();

        /// <summary>Registers (or replaces) the state kept for a native block.</summary>
        public static void Register(void* block, object state)
        {
            s_state[(ulong)block] = state;
        }

        /// <summary>The state registered for a block, or null if there is none of type T.</summary>
        public static T Get<T>(void* block) where T : class
        {
            object state;
            return s_state.TryGetValue((ulong)block, out state) ? state as T : null;
        }

        /// <summary>The state of type T registered for a block, made and registered on first use.</summary>
        public static T For<T>(void* block) where T : class, new()
        {
            lock (typeof(T))
            {
                T state = Get<T>(block);
                if (state == null)
                {
                    state = new T();
                    Register(block, state);
                }
                return state;
            }
        }

        /// <summary>Drops the state of a block; true when there was any.</summary>
        public static bool Remove(void* block)
        {
            object state;
            return s_state.TryRemove((ulong)block, out state);
        }
    }
}
