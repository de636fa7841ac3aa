using System;
using System.Runtime.InteropServices;
using NativeClientSdk;

namespace Galdevia.ClientServices.Solution
{
    /// <summary>
    /// The contexts passed with data transfer and download operations. A context is a native
    /// block of the contexter type TContexter whose first 32-bit word is a GCHandle to the
    /// managed success handler; the completion callback reads the handler, then deletes the
    /// context.
    /// </summary>
    internal static unsafe class ContextWrapper<THost> where THost : unmanaged
    {
        /// <summary>A new context holding the handler (a null handler gives a null context).</summary>
        internal static void* CreateManagedConnection<TContexter>(Delegate successHandler) where TContexter : unmanaged
        {
            if (successHandler == null)
            {
                return null;
            }
            void* context = NativeArena.Allocate((uint)sizeof(TContexter));
            *(int*)context = GCHandle.ToIntPtr(GCHandle.Alloc(successHandler)).ToInt32();
            return context;
        }

        /// <summary>The success handler of the context, or null for a null or released context.</summary>
        internal static THandler GetSuccessHandler<THandler, TContexter>(void* pContext)
            where THandler : class
            where TContexter : unmanaged
        {
            if (pContext == null || *(int*)pContext == 0)
            {
                return null;
            }
            return GCHandle.FromIntPtr(new IntPtr(*(int*)pContext)).Target as THandler;
        }

        /// <summary>Frees the handle of the context and the context itself.</summary>
        internal static void DeleteManagedConnection<TContexter>(void* pContext) where TContexter : unmanaged
        {
            if (pContext == null)
            {
                return;
            }
            int handle = *(int*)pContext;
            if (handle != 0)
            {
                GCHandle.FromIntPtr(new IntPtr(handle)).Free();
                *(int*)pContext = 0;
            }
            NativeArena.Free(pContext);
        }
    }
}
