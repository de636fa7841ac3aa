using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This represents a service that is used to export media-related content to an external service (such as to an email address).
    /// </summary>
    /// <seealso cref="Conference" />
    public class ExportService
    {
        /// <summary>
        /// This is the type of callback method that is provided to the <c>ExportChatWithCompletion</c> method. This allows information about the completion of chat transcript export to be indicated with a simple method call.
        /// </summary>
        /// <seealso cref="ExportService.ExportChatWithCompletion" />
        /// <param name="argument">Indicates the final status and context of the export event.</param>
        public delegate void ExportChatCompletionHandler(ExportChatEventArgs argument);

        /// <summary>
        /// Native callback for one chat export status change. It raises ExportChatStatusChanged for
        /// every status, and it also runs the completion handler when the status is final.
        /// </summary>
        internal unsafe void OnExportChatStatusChanged(clientsdk.beo_t* pConference, clientsdk.etExportStatus eExportStatus, void* pContext)
        {
            global::System.EventHandler<ExportChatEventArgs> eventHandler;

            // Both event and completion arguments carry the conference the export belongs to.
            Conference conference = new Conference(pConference);

            ExportChatEventArgs args = new ExportChatEventArgs(conference, (ExportStatus)eExportStatus);

            // Copying the event to a local first means a subscriber removed on another thread
            // cannot make the null check and the invocation disagree.
            eventHandler = ExportChatStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(this, args);
            }

            // Only Completed, Error, Aborted and Rejected end an export. The context pointer is
            // consumed only in these cases, because reading it frees the GCHandle and the native
            // block.
            switch ((clientsdk.etExportStatus)eExportStatus)
            {
                case clientsdk.etExportStatus.ets_Completed:
                case clientsdk.etExportStatus.ets_Error:
                case clientsdk.etExportStatus.ets_Aborted:
                case clientsdk.etExportStatus.ets_Rejected:
                    {
                        // The completion handler gets its own args instance, separate from the one
                        // handed to event subscribers.
                        ExportChatEventArgs completionHandlerArgs = new ExportChatEventArgs(conference, (ExportStatus)eExportStatus);

                        ExportChatCompletionHandler completionHandler = ChatExportCompletionHandlerFromContextPointer(pContext);
                        if (completionHandler != null)
                        {
                            completionHandler(completionHandlerArgs);
                        }
                    }
                    break;
            }

            // Keeps this instance reachable until the native callback has finished using it.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// This represents the type of event that is raised by the <c>ExportService</c> when the export status changes.
        /// </summary>
        /// <seealso cref="ExportChatEventArgs" />
        /// <seealso cref="ExportService" />
        public event global::System.EventHandler<ExportChatEventArgs> ExportChatStatusChanged;

        /// <summary>
        /// Packs a completion handler into a one-pointer native block for native code to carry as
        /// context. Returns null when the handler is null or allocation fails. Each non-null result
        /// must be passed exactly once to ChatExportCompletionHandlerFromContextPointer, or the
        /// handle and the block leak.
        /// </summary>
        private unsafe void* ChatExportCompletionHandlerToContextPointer(ExportChatCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                // The block holds a single pointer: the GCHandle that keeps the delegate alive
                // while only native code refers to it.
                void** pContext = (void**)clientsdk.MessagingNative.operator_new((uint)sizeof(void*));
                bool succeeded = false;
                void* result;
                try
                {
                    if (pContext != null)
                    {
                        System.IntPtr completionHandlerObject = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(completionHandler));
                        *pContext = completionHandlerObject.ToPointer();

                        result = pContext;
                    }
                    else
                    {
                        result = null;
                    }
                    succeeded = true;
                }
                finally
                {
                    // If GCHandle.Alloc throws, the native block is freed so it does not leak. The
                    // handle is not allocated in that case.
                    if (!succeeded)
                    {
                        clientsdk.MessagingNative.operator_delete(pContext, (uint)sizeof(void*));
                    }
                }
                global::System.GC.KeepAlive(this);
                return result;
            }
            global::System.GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Recovers the handler and releases everything ToContextPointer created. A second call
        /// with the same pointer would use a freed handle and freed memory.
        /// </summary>
        private unsafe ExportChatCompletionHandler ChatExportCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                void** pHandler = (void**)pContext;

                // Target has to be read before Free, because the handle is invalid after it is
                // freed.
                ExportChatCompletionHandler completionHandler = (ExportChatCompletionHandler)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*pHandler)).Target;

                System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*pHandler)).Free();

                // The size passed here must match the sizeof(void*) used in operator_new.
                clientsdk.MessagingNative.operator_delete(pContext, (uint)sizeof(void*));

                global::System.GC.KeepAlive(this);
                return completionHandler;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This is the type of callback method that is provided to the <c>ExportMessagingConversationWithCompletion</c> method. This allows information about the completion of messaging conversation export to be indicated with a simple method call.
        /// </summary>
        /// <seealso cref="ExportService.ExportMessagingConversationWithCompletion" />
        /// <param name="argument">Indicates the final status and context of the export event.</param>
        public delegate void ExportMessagingConversationCompletionHandler(ExportMessagingConversationEventArgs argument);

        /// <summary>
        /// This represents the type of event that is raised by the <c>ExportService</c> when the export status changes.
        /// </summary>
        /// <seealso cref="ExportMessagingConversationEventArgs" />
        /// <seealso cref="ExportService" />
        public event global::System.EventHandler<ExportMessagingConversationEventArgs> ExportMessagingConversationStatusChanged;

        /// <summary>
        /// Same contract as ChatExportCompletionHandlerToContextPointer, but for messaging
        /// conversation handlers. The pointer must be released through
        /// MessagingExportCompletionHandlerFromContextPointer.
        /// </summary>
        private unsafe void* MessagingExportCompletionHandlerToContextPointer(ExportMessagingConversationCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                void** pContext = (void**)clientsdk.MessagingNative.operator_new((uint)sizeof(void*));
                bool succeeded = false;
                void* result;
                try
                {
                    if (pContext != null)
                    {
                        System.IntPtr completionHandlerObject = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(completionHandler));
                        *pContext = completionHandlerObject.ToPointer();

                        result = pContext;
                    }
                    else
                    {
                        result = null;
                    }
                    succeeded = true;
                }
                finally
                {
                    // If handle allocation throws, the native block is freed.
                    if (!succeeded)
                    {
                        clientsdk.MessagingNative.operator_delete(pContext, (uint)sizeof(void*));
                    }
                }
                global::System.GC.KeepAlive(this);
                return result;
            }
            global::System.GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Releases the handle and block made by MessagingExportCompletionHandlerToContextPointer.
        /// Call it only once for each pointer.
        /// </summary>
        private unsafe ExportMessagingConversationCompletionHandler MessagingExportCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                void** pHandler = (void**)pContext;

                // Target has to be read before Free, because the handle is invalid after it is
                // freed.
                ExportMessagingConversationCompletionHandler completionHandler = (ExportMessagingConversationCompletionHandler)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*pHandler)).Target;

                System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*pHandler)).Free();

                clientsdk.MessagingNative.operator_delete(pContext, (uint)sizeof(void*));

                global::System.GC.KeepAlive(this);
                return completionHandler;
            }
            else
            {
                return null;
            }
        }

        private readonly ExportServicePtr m_pExportService = null;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe ExportService(void* pServiceSlot)
        {
            m_pExportService = new ExportServicePtr(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }
    }
}
