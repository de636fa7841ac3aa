using System;
using System.Security;
using System.Linq;

using clientsdk;
using std;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class is used to request operations on Button Layout Customization
    /// </summary>
    public partial class ButtonModuleService
    {
        // Private data members
        private readonly ButtonCustomizationServiceHandle m_pButtonCustomizationService = null;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe ButtonModuleService(void* pServiceSlot)
        {
            m_pButtonCustomizationService = new ButtonCustomizationServiceHandle(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }

        //
        // $InternalACPBegin
        // $ACPLockLevel=LOCK-ACP-MODELS
        //
        /// $Event
        /// $VisibilityLevel=Public
        /// $Description=
        /// $ArgType=Custom
        /// $ArgDescription=
        /// <summary>
        /// This event is raised when the ButtonModuleService is available for upper layer
        /// applications for subscribing to button/cardlayout related events 
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Button customization service available event argument
        /// including return code</param>
        public event EventHandler ButtonModuleServiceAvailable;

        //
        // $InternalACPBegin
        // $ACPLockLevel=LOCK-ACP-MODELS
        //
        /// $Event
        /// $VisibilityLevel=Public
        /// $Description=
        /// $ArgType=Custom
        /// $ArgDescription=
        /// <summary>
        /// This event is raised when the ButtonModuleService becomes unavailable to upper layer
        /// applications, after which they no longer can subscribe to button/cardlayout related events 
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Button customization service unavailable event argument
        /// including return code</param>
        public event EventHandler ButtonModuleServiceUnavailable;

        /// $Event
        /// $VisibilityLevel=Public
        /// $Description=
        /// $ArgType=Custom
        /// $ArgDescription=
        /// <summary>
        /// This event is raised when customized button list/card layout is updated
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Button customization service available event argument
        /// including return code</param>
        public event EventHandler CustomizedButtonListUpdated;

        //
        // $InternalACPBegin
        // $ACPLockLevel=LOCK-ACP-MODELS
        //
        /// $Event
        /// $VisibilityLevel=Public
        /// $Description=
        /// $ArgType=Custom
        /// $ArgDescription=
        /// <summary>
        /// This event is raised when consolidated button list/card layout is updated
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Button customization service available event argument
        /// including return code</param>
        public event EventHandler ConsolidatedButtonListUpdated;


        /// $Delegate
        /// $VisibilityLevel=Public
        /// $Description=Delegate to be used by the clients application to provide
        /// $Description=a completion handler
        /// $Description=for Button Customization related functions
        /// $ArgDescription=Error event argument containing error code, error message and
        /// $ArgDescription=operation context.
        /// <summary>
        /// Delegate definition for a button customization completion handler 
        /// </summary>
        /// <param name="error">Ptr to ButtonCustomizationErrorEventArgs
        /// containing error code
        /// error message, and operation context</param>
        public delegate void ButtonCustomizationCompletionHandler(ButtonCustomizationErrorEventArgs error);


        #region Internal Methods

        /// <summary>
        /// Called when the native service has sent a IS_AVAILABLE_EVENT event.
        /// </summary>
        internal void OnButtonCustomizationServiceAvailable()
        {
            // Copying the event into a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            EventHandler v_ButtonModuleServiceAvailable = this.ButtonModuleServiceAvailable;
            EventArgs efx_1 = EventArgs.Empty;

            // With no subscribers nothing is raised; the native notification is simply dropped and
            // is not queued for later subscribers.
            if (v_ButtonModuleServiceAvailable != null)
                v_ButtonModuleServiceAvailable(this, efx_1);
        }

        //
        // $InternalACPBegin
        // $ACPLockLevel=LOCK-ACP-MODELS
        //
        /// <summary>
        /// Called when the native service has sent a IS_UNAVAILABLE_EVENT event.
        /// </summary>
        internal void OnButtonCustomizationServiceUnavailable()
        {
            // The same local copy is taken as for the available event, so the null check and the
            // invocation see one delegate instance.
            EventHandler v_ButtonModuleServiceUnavailable = this.ButtonModuleServiceUnavailable;
            EventArgs efx_1 = EventArgs.Empty;

            if (v_ButtonModuleServiceUnavailable != null)
                v_ButtonModuleServiceUnavailable(this, efx_1);
        }

        /// <summary>
        /// Called when the native service has sent a CUSTOMIZED_BUTTONLIST_UPDATED event.
        /// </summary>
        internal void OnCustomizedButtonListUpdated()
        {
            // Subscribers get EventArgs.Empty; they have to query the service again to learn the
            // new customized list.
            EventHandler v_CustomizedButtonListUpdated = this.CustomizedButtonListUpdated;
            EventArgs efx_1 = EventArgs.Empty;

            if (v_CustomizedButtonListUpdated != null)
                v_CustomizedButtonListUpdated(this, efx_1);
        }

        //
        // $InternalACPBegin
        // $ACPLockLevel=LOCK-ACP-MODELS
        //
        /// <summary>
        /// Called when the native service has sent a CONSOLIDATED_BUTTONLIST_UPDATED event.
        /// </summary>
        internal void OnConsolidatedButtonListUpdated()
        {
            // EventArgs.Empty carries no list; subscribers read the consolidated layout themselves
            // after this fires.
            EventHandler v_ConsolidatedButtonListUpdated = this.ConsolidatedButtonListUpdated;
            EventArgs efx_1 = EventArgs.Empty;

            if (v_ConsolidatedButtonListUpdated != null)
                v_ConsolidatedButtonListUpdated(this, efx_1);
        }

        /// <summary>
        /// Converts completion handler to native context
        /// </summary>
        /// <param name="completionHandler">Client application callback handler</param>
        /// <returns>Native context pointer representing AppContext for asynchronous operations</returns>
        unsafe private void* ButtonCustomizationCompletionHandlerToContextPointer(ButtonCustomizationCompletionHandler completionHandler)
        {

            // A null handler gives a null context and allocates nothing, so the native call runs
            // without a completion callback.
            if (completionHandler != null)
            {

                // This is a 4-byte native cell that holds the GC handle value as an int; its size
                // must match the 4u passed to every delete of this context.
                void* pCallbackFuncContext = Module1.@new(4u);
                // This flag tracks ownership of the native cell: while it is false, the finally
                // block frees the cell.
                bool bContextHandedOut = false;
                try
                {

                    if (pCallbackFuncContext != null)
                    {

                        // The GCHandle keeps the delegate alive while only native code references
                        // it; it must later be freed exactly once when the context comes back.
                        System.IntPtr Context = (System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(completionHandler));

                        *(int*)pCallbackFuncContext = (int)Context.ToPointer();

                        // Ownership of the cell passes to the caller here, so the finally block
                        // must not delete it.
                        bContextHandedOut = true;
                        return pCallbackFuncContext;

                    }
                    // When the allocation returned null there is nothing to free; the flag is set
                    // only so the finally block skips the delete.
                    bContextHandedOut = true;
                    return null;

                }
                finally
                {
                    // This path is reached only when an exception was thrown after allocation, for
                    // example from GCHandle.Alloc, so the cell does not leak.
                    if (!bContextHandedOut)
                    {
                        Module1.delete(pCallbackFuncContext, 4u);

                    }

                }
            }

            return null;
        }


        /// <summary>
        /// Gets back ButtonCustomizationCompletionHandler from the opaque context 
        /// </summary>
        /// <param name="pContext">Opaque context containing native GC Alloc ButtonCustomizationCompletionHandler pointer</param>
        /// <returns>ButtonCustomizationCompletionHandler satisfying the context specification</returns>
        unsafe private ButtonCustomizationCompletionHandler ButtonCustomizationCompletionHandlerFromContextPointer(void* pContext)
        {
            // A null context means no handler was registered, so null is returned and nothing is
            // freed.
            if (pContext != null)
            {
                // The handler must be read before the handle and the cell are freed; reversing
                // these steps would read from released memory.
                ButtonModuleService.ButtonCustomizationCompletionHandler CompletionHandler = FromButtonCustomizationCompletionHandlerContextPointer(pContext);
                FreeButtonCustomizationCompletionHandlerContextPointer(pContext);
                // The delete size of 4u matches the allocation made when the context was created.
                // After this call the context pointer is invalid, so each context can be resolved
                // only once.
                Module1.delete(pContext, 4u);

                return CompletionHandler;
            }
            return null;
        }
        #endregion
    }
}
