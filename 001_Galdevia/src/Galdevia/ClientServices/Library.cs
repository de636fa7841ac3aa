/*
 * Bridges a native library manager to managed code. The constructor pairs the native pointer with
 * a listener built from this instance, and native upload progress records arrive through
 * OnUploadDocumentProgress, which turns them into LibraryDocumentUploadEventArgs and raises
 * UploadDocumentProgress. Completion delegates for asynchronous operations travel through native
 * code as opaque context pointers. For each of seven operation kinds, a ToContextPointer method
 * stores a GCHandle to the delegate in a small native block and records it as that kind's single
 * current context. The matching FromContextPointer method, given that same pointer, returns the
 * delegate, frees the handle and the block, and clears the record.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using clientsdk;
namespace Galdevia.ClientServices
{

    public class LibraryManager
    {
        /// <summary>
        /// Backing delegate for UploadDocumentProgress; it is null while no handler is attached.
        /// </summary>
        private EventHandler<LibraryDocumentUploadEventArgs> m_eUploadDocumentProgress;
        /// <summary>
        /// Wraps the native library manager together with the object built from this instance by
        /// Module1.CreateLibraryManagerListener, so native calls can reach back into this class.
        /// </summary>
        private readonly LibraryManagerHandle m_pLibraryManager;
        /// <summary>
        /// Each of these seven fields holds the native context block of the one pending call of a
        /// single operation kind, or null. A new ToContextPointer call for that kind replaces the
        /// block, and only the pointer stored here is accepted back by the matching
        /// FromContextPointer method.
        /// </summary>
        private unsafe void* m_pCurrentGetContentContext;
        private unsafe void* m_pCurrentGetDocumentContext;
        private unsafe void* m_pCurrentRenameDocumentContext;
        private unsafe void* m_pCurrentDeleteDocumentContext;
        private unsafe void* m_pCurrentUploadDocumentContext;
        private unsafe void* m_pCurrentGetUploadDocumentProgressContext;
        private unsafe void* m_pCurrentCancelUploadDocumentContext;

        public event EventHandler<LibraryDocumentUploadEventArgs> UploadDocumentProgress
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot
            // overwrite each other's changes to the delegate chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine with a null field yields value itself, and Delegate.Remove
                // returns null once the last handler is removed.
                m_eUploadDocumentProgress = (EventHandler<LibraryDocumentUploadEventArgs>)Delegate.Combine(this.m_eUploadDocumentProgress, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_eUploadDocumentProgress = (EventHandler<LibraryDocumentUploadEventArgs>)Delegate.Remove(this.m_eUploadDocumentProgress, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_UploadDocumentProgress(object value0, LibraryDocumentUploadEventArgs value1)
        {
            // The field is copied to a local first, so a handler removed on another thread between
            // the null check and the call cannot lead to invoking null.
            Delegate @event = m_eUploadDocumentProgress;
            if (@event != null)
            {
                ((EventHandler<LibraryDocumentUploadEventArgs>)@event)(value0, value1);
            }
        }

        internal unsafe LibraryManager(NativeStd.SharedBlock* libraryManager)
        {
            // The listener is built from this instance and the same native pointer before the
            // handle exists, so native callbacks can reach this object.
            m_pLibraryManager = new LibraryManagerHandle(libraryManager, Module1.CreateLibraryManagerListener(this, libraryManager));
            // Each operation starts with no pending context.
            m_pCurrentGetContentContext = null;
            m_pCurrentGetDocumentContext = null;
            m_pCurrentRenameDocumentContext = null;
            m_pCurrentDeleteDocumentContext = null;
            m_pCurrentUploadDocumentContext = null;
            m_pCurrentGetUploadDocumentProgressContext = null;
            m_pCurrentCancelUploadDocumentContext = null;
        }

        /// <summary>
        /// Receives a native progress record. It reads the type at offset 0, passes the value at
        /// offset 28 as the upload length and the value at offset 32 as the upload position, and
        /// raises UploadDocumentProgress with this instance as sender.
        /// </summary>
        internal virtual unsafe void OnUploadDocumentProgress(CWCSUploadDocumentProgress* uploadProgress)
        {
            int num = *(int*)((byte*)uploadProgress + 32);
            int num2 = *(int*)((byte*)uploadProgress + 28);
            // The native enum is cast straight to
            // LibraryManagerUploadProgress.DocumentUploadProgressType, so both must use the same
            // numeric values.
            CWCSUploadDocumentProgress.etLibraryUploadProgressType etLibraryUploadProgressType = (CWCSUploadDocumentProgress.etLibraryUploadProgressType)(*(int*)uploadProgress);
            LibraryDocumentUploadEventArgs e = new LibraryDocumentUploadEventArgs((LibraryManagerUploadProgress.DocumentUploadProgressType)etLibraryUploadProgressType, num2, num);
            // Same local copy as in raise_UploadDocumentProgress, so a concurrent remove cannot
            // null the delegate after the check.
            EventHandler<LibraryDocumentUploadEventArgs> eventHandler = m_eUploadDocumentProgress;
            if (eventHandler != null)
            {
                ((EventHandler<LibraryDocumentUploadEventArgs>)eventHandler)(this, e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Completion callback types, one per asynchronous operation; each reaches native code as a
        /// context pointer made by the matching ToContextPointer method.
        /// </summary>
        public delegate void LibraryManagerCancelUploadDocumentHandler(string errorMessage);
        public delegate void LibraryManagerDeleteDocumentHandler(string errorMessage);
        public delegate void LibraryManagerGetContentHandler(List<LibraryDocument> libraryDocuments, string errorMessage, LibraryManager pLibraryManager);
        public delegate void LibraryManagerGetDocumentHandler(LibraryDocument libraryDocument, string errorMessage, LibraryManager pLibraryManager);
        public delegate void LibraryManagerGetUploadDocumentProgressHandler(LibraryManagerUploadProgress uploadProgress);
        public delegate void LibraryManagerRenameDocumentHandler(string errorMessage);
        public delegate void LibraryManagerUploadDocumentHandler(string jobId, string errorMessage);

        /// <summary>
        /// Wraps a completion delegate in a 4-byte native block that holds a GCHandle to it,
        /// records that block as the current GetContent context and returns it. A null delegate
        /// returns null and leaves the current context unchanged.
        /// </summary>
        private unsafe void* LibraryManagerGetContentHandlerToContextPointer(LibraryManagerGetContentHandler completionHandler)
        {
            if (completionHandler != null)
            {
                egn* ptr = null;
                void* ptr2 = m_pCurrentGetContentContext;
                if (ptr2 != null)
                {
                    // Any earlier block for this operation is deleted before the new one is
                    // allocated, so only the latest call can be matched on completion.
                    Module1.delete(ptr2, 0u);
                }
                // If the allocation returns null, no handle is allocated and the field ends up
                // null, so the method returns null.
                ptr = (egn*)Module1.@new(4u);
                bool flag = false;
                // The flag turns true only after the handle is stored. If GCHandle.Alloc or the
                // write throws, the finally block deletes the new block and the exception
                // propagates.
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                    }
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr, 4u);
                    }
                }
                // The field is set only after the block is filled, and the return value is that
                // same pointer.
                m_pCurrentGetContentContext = ptr;
                GC.KeepAlive(this);
                return m_pCurrentGetContentContext;
            }
            return null;
        }
        /// <summary>
        /// Same steps as the GetContent version, for GetDocument, using its own field.
        /// </summary>
        private unsafe void* LibraryManagerGetDocumentHandlerToContextPointer(LibraryManagerGetDocumentHandler completionHandler)
        {
            if (completionHandler != null)
            {
                ego* ptr = null;
                void* ptr2 = m_pCurrentGetDocumentContext;
                if (ptr2 != null)
                {
                    Module1.delete(ptr2, 0u);
                }
                ptr = (ego*)Module1.@new(4u);
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                    }
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr, 4u);
                    }
                }
                m_pCurrentGetDocumentContext = ptr;
                GC.KeepAlive(this);
                return m_pCurrentGetDocumentContext;
            }
            return null;
        }
        /// <summary>
        /// Same steps for RenameDocument, using its own field.
        /// </summary>
        private unsafe void* LibraryManagerRenameDocumentHandlerToContextPointer(LibraryManagerRenameDocumentHandler completionHandler)
        {
            if (completionHandler != null)
            {
                egp* ptr = null;
                void* ptr2 = m_pCurrentRenameDocumentContext;
                if (ptr2 != null)
                {
                    Module1.delete(ptr2, 0u);
                }
                ptr = (egp*)Module1.@new(4u);
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                    }
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr, 4u);
                    }
                }
                m_pCurrentRenameDocumentContext = ptr;
                GC.KeepAlive(this);
                return m_pCurrentRenameDocumentContext;
            }
            return null;
        }
        /// <summary>
        /// Same steps for DeleteDocument, using its own field.
        /// </summary>
        private unsafe void* LibraryManagerDeleteDocumentHandlerToContextPointer(LibraryManagerDeleteDocumentHandler completionHandler)
        {
            if (completionHandler != null)
            {
                egq* ptr = null;
                void* ptr2 = m_pCurrentDeleteDocumentContext;
                if (ptr2 != null)
                {
                    Module1.delete(ptr2, 0u);
                }
                ptr = (egq*)Module1.@new(4u);
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                    }
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr, 4u);
                    }
                }
                m_pCurrentDeleteDocumentContext = ptr;
                GC.KeepAlive(this);
                return m_pCurrentDeleteDocumentContext;
            }
            return null;
        }
        /// <summary>
        /// Same steps for UploadDocument; the delegate it stores later receives a job id as well as
        /// an error message.
        /// </summary>
        private unsafe void* LibraryManagerUploadDocumentHandlerToContextPointer(LibraryManagerUploadDocumentHandler completionHandler)
        {
            if (completionHandler != null)
            {
                egr* ptr = null;
                void* ptr2 = m_pCurrentUploadDocumentContext;
                if (ptr2 != null)
                {
                    Module1.delete(ptr2, 0u);
                }
                ptr = (egr*)Module1.@new(4u);
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                    }
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr, 4u);
                    }
                }
                m_pCurrentUploadDocumentContext = ptr;
                GC.KeepAlive(this);
                return m_pCurrentUploadDocumentContext;
            }
            return null;
        }
        /// <summary>
        /// Same steps for GetUploadDocumentProgress, using its own field.
        /// </summary>
        private unsafe void* LibraryManagerGetUploadDocumentProgressHandlerToContextPointer(LibraryManagerGetUploadDocumentProgressHandler completionHandler)
        {
            if (completionHandler != null)
            {
                egs* ptr = null;
                void* ptr2 = m_pCurrentGetUploadDocumentProgressContext;
                if (ptr2 != null)
                {
                    Module1.delete(ptr2, 0u);
                }
                ptr = (egs*)Module1.@new(4u);
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                    }
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr, 4u);
                    }
                }
                m_pCurrentGetUploadDocumentProgressContext = ptr;
                GC.KeepAlive(this);
                return m_pCurrentGetUploadDocumentProgressContext;
            }
            return null;
        }
        /// <summary>
        /// Same steps for CancelUploadDocument, using its own field.
        /// </summary>
        private unsafe void* LibraryManagerCancelUploadDocumentHandlerToContextPointer(LibraryManagerCancelUploadDocumentHandler completionHandler)
        {
            if (completionHandler != null)
            {
                egt* ptr = null;
                void* ptr2 = m_pCurrentCancelUploadDocumentContext;
                if (ptr2 != null)
                {
                    Module1.delete(ptr2, 0u);
                }
                ptr = (egt*)Module1.@new(4u);
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                    }
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr, 4u);
                    }
                }
                m_pCurrentCancelUploadDocumentContext = ptr;
                GC.KeepAlive(this);
                return m_pCurrentCancelUploadDocumentContext;
            }
            return null;
        }
        /// <summary>
        /// Reverses the GetContent ToContextPointer method. Given the pointer that method returned,
        /// it yields the stored delegate once and releases everything behind the pointer.
        /// </summary>
        private unsafe LibraryManagerGetContentHandler LibraryManagerGetContentHandlerFromContextPointer(void* pContext)
        {
            // Only the currently recorded block is accepted. A null pointer, a block replaced by a
            // later call, or one already consumed returns null, so a second completion for the
            // same pointer gets no handler.
            if (pContext != null && m_pCurrentGetContentContext == pContext)
            {
                // The delegate is read out before Module1.AppContext_FreeLibraryManagerGetContentHandle runs on the block, and the block is
                // deleted only after both calls.
                LibraryManagerGetContentHandler result = Module1.AppContext_GetLibraryManagerGetContentHandler((egn*)pContext);
                Module1.AppContext_FreeLibraryManagerGetContentHandle((egn*)pContext);
                // Deletes with size 4, the size allocated by the ToContextPointer method.
                Module1.delete(pContext, 4u);
                // Clearing the field makes this pointer unusable for any later call.
                m_pCurrentGetContentContext = null;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Same check and release order as the GetContent version, for the GetDocument context.
        /// </summary>
        private unsafe LibraryManagerGetDocumentHandler LibraryManagerGetDocumentHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null && m_pCurrentGetDocumentContext == pContext)
            {
                LibraryManagerGetDocumentHandler result = Module1.AppContext_GetLibraryManagerGetDocumentHandler((ego*)pContext);
                Module1.AppContext_FreeLibraryManagerGetDocumentHandle((ego*)pContext);
                Module1.delete(pContext, 4u);
                m_pCurrentGetDocumentContext = null;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Same check and release order, for the RenameDocument context.
        /// </summary>
        private unsafe LibraryManagerRenameDocumentHandler LibraryManagerRenameDocumentHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null && m_pCurrentRenameDocumentContext == pContext)
            {
                LibraryManagerRenameDocumentHandler result = Module1.AppContext_GetLibraryManagerRenameDocumentHandler((egp*)pContext);
                Module1.AppContext_FreeLibraryManagerRenameDocumentHandle((egp*)pContext);
                Module1.delete(pContext, 4u);
                m_pCurrentRenameDocumentContext = null;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Same check and release order, for the DeleteDocument context.
        /// </summary>
        private unsafe LibraryManagerDeleteDocumentHandler LibraryManagerDeleteDocumentHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null && m_pCurrentDeleteDocumentContext == pContext)
            {
                LibraryManagerDeleteDocumentHandler result = Module1.AppContext_GetLibraryManagerDeleteDocumentHandler((egq*)pContext);
                Module1.AppContext_FreeLibraryManagerDeleteDocumentHandle((egq*)pContext);
                Module1.delete(pContext, 4u);
                m_pCurrentDeleteDocumentContext = null;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Same check and release order, for the UploadDocument context.
        /// </summary>
        private unsafe LibraryManagerUploadDocumentHandler LibraryManagerUploadDocumentHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null && m_pCurrentUploadDocumentContext == pContext)
            {
                LibraryManagerUploadDocumentHandler result = Module1.AppContext_GetLibraryManagerUploadDocumentHandler((egr*)pContext);
                Module1.AppContext_FreeLibraryManagerUploadDocumentHandle((egr*)pContext);
                Module1.delete(pContext, 4u);
                m_pCurrentUploadDocumentContext = null;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Same check and release order, for the GetUploadDocumentProgress context.
        /// </summary>
        private unsafe LibraryManagerGetUploadDocumentProgressHandler LibraryManagerGetUploadDocumentProgressHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null && m_pCurrentGetUploadDocumentProgressContext == pContext)
            {
                LibraryManagerGetUploadDocumentProgressHandler result = Module1.AppContext_GetLibraryManagerGetUploadDocumentProgressHandler((egs*)pContext);
                Module1.AppContext_FreeLibraryManagerGetUploadDocumentProgressHandle((egs*)pContext);
                Module1.delete(pContext, 4u);
                m_pCurrentGetUploadDocumentProgressContext = null;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Same check and release order, for the CancelUploadDocument context.
        /// </summary>
        private unsafe LibraryManagerCancelUploadDocumentHandler LibraryManagerCancelUploadDocumentHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null && m_pCurrentCancelUploadDocumentContext == pContext)
            {
                LibraryManagerCancelUploadDocumentHandler result = Module1.AppContext_GetLibraryManagerCancelUploadDocumentHandler((egt*)pContext);
                Module1.AppContext_FreeLibraryManagerCancelUploadDocumentHandle((egt*)pContext);
                Module1.delete(pContext, 4u);
                m_pCurrentCancelUploadDocumentContext = null;
                return result;
            }
            return null;
        }
    }
    /// <summary>
    /// Holds one upload progress report. OnUploadDocumentProgress fills it from the native record,
    /// and the public setters let handlers change the values.
    /// </summary>
    public class LibraryDocumentUploadEventArgs : EventArgs
    {

        private LibraryManagerUploadProgress.DocumentUploadProgressType m_ProgressType;
        private int m_UploadLength;
        private int m_UploadPosition;

        public LibraryManagerUploadProgress.DocumentUploadProgressType ProgressType
        {
            get
            {
                return m_ProgressType;
            }
            set
            {
                m_ProgressType = value;
            }
        }
        public int UploadLength
        {
            get
            {
                return m_UploadLength;
            }
            set
            {
                m_UploadLength = value;
            }
        }
        public int UploadPosition
        {
            get
            {
                return m_UploadPosition;
            }
            set
            {
                m_UploadPosition = value;
            }
        }
        /// <summary>
        /// nUploadLength comes from native offset 28 and nUploadPosition from offset 32. Both are
        /// stored without checks, so a position larger than the length is kept as given.
        /// </summary>
        internal LibraryDocumentUploadEventArgs(LibraryManagerUploadProgress.DocumentUploadProgressType type, int nUploadLength, int nUploadPosition)
        {
            ProgressType = type;
            UploadLength = nUploadLength;
            UploadPosition = nUploadPosition;
        }
    }
}
