/*
 * Passes managed completion callbacks to native code as opaque context pointers and raises the
 * Connected and Disconnected events. A callback is packed into a pointer-sized block of unmanaged
 * memory holding a GCHandle to the delegate. It is unpacked and released by the matching
 * FromContextPointer call. Each pointer from ToContextPointer must reach FromContextPointer
 * exactly once, because only that call frees both the handle and the memory.
 */
using System;

namespace Galdevia.ClientServices
{
    public class ConferenceMobileLink
    {
        public event EventHandler<ConferenceMobileLinkConnectedEventArgs> Connected;
        public event EventHandler<BooleanEventArg> Disconnected;

        public delegate void MobileLinkActionCompletionHandler(CallFailureException error);

        /// <summary>
        /// A null handler yields a null context, and FromContextPointer maps a null context back to
        /// a null handler.
        /// </summary>
        internal unsafe void* MobileLinkActionCompletionHandlerToContextPointer(ConferenceMobileLink.MobileLinkActionCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                // The block holds only the GCHandle's IntPtr, so native code gets a stable address
                // that stays valid while the GC moves the delegate.
                IntPtr* pContext = (IntPtr*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(IntPtr));
                bool completed = false;
                try
                {
                    System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(completionHandler);
                    *pContext = System.Runtime.InteropServices.GCHandle.ToIntPtr(handle);
                    completed = true;
                    return pContext;
                }
                finally
                {
                    // If GCHandle.Alloc throws, the block is freed here; on success, completed is
                    // true and the caller owns the block.
                    if (!completed)
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pContext);
                }
            }
            return null;
        }

        internal unsafe ConferenceMobileLink.MobileLinkActionCompletionHandler MobileLinkActionCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                IntPtr* pHandle = (IntPtr*)pContext;
                System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(*pHandle);
                ConferenceMobileLink.MobileLinkActionCompletionHandler completionHandler = (ConferenceMobileLink.MobileLinkActionCompletionHandler)handle.Target;
                // Both the handle and the block are released here, so each context pointer may be
                // passed in only once.
                handle.Free();
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pContext);
                return completionHandler;
            }
            return null;
        }

        protected void raise_Connected(object value0, ConferenceMobileLinkConnectedEventArgs value1)
        {
            // Copying the event to a local first means a handler removed concurrently cannot make
            // the invocation hit null.
            EventHandler<ConferenceMobileLinkConnectedEventArgs> handler = Connected;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }
        protected void raise_Disconnected(object value0, BooleanEventArg value1)
        {
            EventHandler<BooleanEventArg> handler = Disconnected;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        private readonly NativeObjectHolder m_pMobileLink;
    }
}
