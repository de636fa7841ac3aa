using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Context block of a conference action without result: its first pointer-sized slot holds
    /// the GCHandle of the Conference.ConferenceActionCompletionHandler. The block itself is
    /// allocated and freed by Conference.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct ActionContext
    {
        private IntPtr m_handle;

        /// <summary>The completion handler the block refers to, or null.</summary>
        internal static Conference.ConferenceActionCompletionHandler Get(ActionContext* context)
        {
            if (context == null || context->m_handle == IntPtr.Zero)
            {
                return null;
            }
            return GCHandle.FromIntPtr(context->m_handle).Target as Conference.ConferenceActionCompletionHandler;
        }

        /// <summary>Frees the GCHandle held in the block and clears the slot.</summary>
        internal static void Delete(ActionContext* context)
        {
            if (context != null && context->m_handle != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(context->m_handle).Free();
                context->m_handle = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// Context block of a conference action with a string result: its first pointer-sized slot
    /// holds the GCHandle of the Conference.ConferenceActionCompletionHandlerWithStringResult.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct StringResultContext
    {
        private IntPtr m_handle;

        /// <summary>The completion handler the block refers to, or null.</summary>
        internal static Conference.ConferenceActionCompletionHandlerWithStringResult Get(StringResultContext* context)
        {
            if (context == null || context->m_handle == IntPtr.Zero)
            {
                return null;
            }
            return GCHandle.FromIntPtr(context->m_handle).Target as Conference.ConferenceActionCompletionHandlerWithStringResult;
        }

        /// <summary>Frees the GCHandle held in the block and clears the slot.</summary>
        internal static void Delete(StringResultContext* context)
        {
            if (context != null && context->m_handle != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(context->m_handle).Free();
                context->m_handle = IntPtr.Zero;
            }
        }
    }
}
