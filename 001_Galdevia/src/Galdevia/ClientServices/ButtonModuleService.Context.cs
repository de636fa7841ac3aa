using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class ButtonModuleService
    {
        /// <summary>
        /// Reads the completion handler whose GCHandle the context cell holds (as a 32-bit int).
        /// </summary>
        private unsafe ButtonCustomizationCompletionHandler FromButtonCustomizationCompletionHandlerContextPointer(void* pContext)
        {
            IntPtr handleValue = new IntPtr(*(int*)pContext);
            if (handleValue == IntPtr.Zero)
            {
                return null;
            }
            return (ButtonCustomizationCompletionHandler)GCHandle.FromIntPtr(handleValue).Target;
        }

        /// <summary>
        /// Frees the GCHandle the context cell holds and clears the cell; the cell itself is
        /// deleted by the caller.
        /// </summary>
        private unsafe void FreeButtonCustomizationCompletionHandlerContextPointer(void* pContext)
        {
            IntPtr handleValue = new IntPtr(*(int*)pContext);
            if (handleValue != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(handleValue).Free();
            }
            *(int*)pContext = 0;
        }
    }
}
