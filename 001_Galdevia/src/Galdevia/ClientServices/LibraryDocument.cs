/*
 * Exposes library documents and upload progress to managed callers, and keeps native shared
 * objects alive through small handle classes. LibraryDocument is a read-only view: its page
 * methods build addresses by joining a base URL, the document URL and a per-page file name.
 * LibraryManagerUploadProgress copies a native progress record into managed fields, or starts
 * empty through its parameterless constructor. The three handle classes share the same release
 * steps: the finalizer calls Dispose(false), which frees the deleter and then the shared block,
 * nulling each pointer so that a later call finds nothing to free.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Galdevia.ClientServices
{
    /// <summary>
    /// Every public member only reads fields and none writes them, so values seen by callers cannot
    /// change through this class.
    /// </summary>
    public class LibraryDocument
    {
        private string m_Id;
        private string m_Title;
        private string m_URL;
        private DateTime m_CreationDate;
        private DateTime m_DeletionDate;
        private LibraryDocumentType m_Type;
        private uint m_unContentWidth;
        private uint m_unContentHeight;
        private uint m_unPagesCount;
        private string m_sPageBaseURL;
        private List<string> m_Pages;
        private List<string> m_PagesPreview;
        private bool m_CanModify;
        /// <summary>
        /// The native references are freed by this object's own finalizer, not by LibraryDocument.
        /// </summary>
        private readonly NativeHandleReleaser m_pNativeObject;
        public string Id
        {
            get { return m_Id; }
        }
        public string Title
        {
            get { return m_Title; }
        }
        public string URL
        {
            get { return m_URL; }
        }
        public DateTime CreationDate
        {
            get { return m_CreationDate; }
        }
        public DateTime DeletionDate
        {
            get { return m_DeletionDate; }
        }
        public LibraryDocumentType Type
        {
            get { return m_Type; }
        }
        public uint PagesCount
        {
            get { return m_unPagesCount; }
        }
        public uint ContentWidth
        {
            get { return m_unContentWidth; }
        }
        public uint ContentHeight
        {
            get { return m_unContentHeight; }
        }
        public bool CanModify
        {
            // Marshals the bool as a single byte when crossing into native code.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_CanModify; }
        }
        /// <summary>
        /// Joins the base URL, the document URL and the page's file name with no separator added,
        /// so "B", "D" and "p1" give "BDp1". A null part joins as empty. An index outside m_Pages
        /// makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public string GetPage(int index)
        {
            string result = m_sPageBaseURL + m_URL + m_Pages[index];
            // Keeps this instance reachable until the fields have been read, so a finalizer cannot
            // run in the middle of the call.
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Builds the address in the same way as GetPage, but takes the file name from the preview
        /// list, which is indexed separately from m_Pages.
        /// </summary>
        public string GetPagePreview(int index)
        {
            string result = m_sPageBaseURL + m_URL + m_PagesPreview[index];
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Returns only the stored file name, without the base or document URL prefixes.
        /// </summary>
        public string GetPageFileName(int index)
        {
            string result = m_Pages[index];
            GC.KeepAlive(this);
            return result;
        }
        public string GetPagePreviewFileName(int index)
        {
            string result = m_PagesPreview[index];
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Returns the prefix that GetPage and GetPagePreview put in front of the document URL.
        /// </summary>
        public string GetPageBaseUrl(int index)
        {
            return m_sPageBaseURL;
        }
    }
    public class LibraryManagerUploadProgress
    {
        /// <summary>
        /// Members are numbered from 0 in the order listed. The native constructor casts a raw int
        /// straight to this type, so the native codes must use the same order. An unmatched value
        /// is kept as an unnamed enum value and raises no error.
        /// </summary>
        public enum DocumentUploadProgressType
        {
            UPLOADING,
            CONVERTING,
            DONE,
            ERROR,
            CANCELED,
            PENDING,
            UNKNOWN
        }
        private DocumentUploadProgressType m_ProgressType;
        private string m_ProgressMessage;
        private int m_UploadLength;
        private int m_UploadPosition;
        public DocumentUploadProgressType ProgressType
        {
            get { return m_ProgressType; }
            set { m_ProgressType = value; }
        }
        public string ProgressMessage
        {
            get { return m_ProgressMessage; }
            set { m_ProgressMessage = value; }
        }
        public int UploadLength
        {
            get { return m_UploadLength; }
            set { m_UploadLength = value; }
        }
        public int UploadPosition
        {
            get { return m_UploadPosition; }
            set { m_UploadPosition = value; }
        }
        /// <summary>
        /// Reads the record at fixed byte offsets: an int at 0 for the type, a native string at 4,
        /// and ints at 28 and 32 for length and position. Nothing is checked, so the pointer must
        /// be non-null and the native layout must match these offsets.
        /// </summary>
        internal unsafe LibraryManagerUploadProgress(clientsdk.CWCSUploadDocumentProgress* uploadProgress)
        {
            m_ProgressType = (DocumentUploadProgressType)(*((int*)uploadProgress));
            m_ProgressMessage = Module1.STLStringToString((NativeStd.NativeString*)((byte*)uploadProgress + 4));
            m_UploadLength = *((int*)((byte*)uploadProgress + 28));
            m_UploadPosition = *((int*)((byte*)uploadProgress + 32));
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Leaves the type at UPLOADING, which is 0, the message null, and both counters at 0.
        /// </summary>
        public LibraryManagerUploadProgress()
        {
        }
    }
}
// CLI wrapper around ILibraryDocument
internal sealed unsafe class NativeHandleReleaser
{
    private NativeStd.SharedBlock* m_pShared;
    private NativeStd.NativeDeleter* m_pDeleter;
    /// <summary>
    /// Frees the deleter first and then the shared block. Each pointer is cleared after use, so a
    /// repeated call does nothing.
    /// </summary>
    private void ReleaseNative()
    {
        NativeStd.NativeDeleter* deleter = m_pDeleter;
        if (deleter != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
            deleter = m_pDeleter;
            if (deleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete((void*)deleter, 40u);
            }
            m_pDeleter = null;
        }
        NativeStd.SharedBlock* shared = m_pShared;
        if (shared != null)
        {
            // Reads the control-block handle from offset 4 of the shared block. A zero handle
            // skips the control-block release, but the block itself is still deleted.
            uint handle = (uint)(*(int*)((byte*)shared + 4));
            if (handle != 0u)
            {
                Module1.ReleaseSharedControlBlock(handle);
            }
            Module1.delete((void*)shared, 8u);
        }
        m_pShared = null;
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            ReleaseNative();
        }
    }
    ~NativeHandleReleaser()
    {
        Dispose(false);
    }
}
// CLI wrapper around ILibraryManager
internal sealed unsafe class LibraryManagerHandle
{
    private NativeStd.SharedBlock* m_pShared;
    private NativeStd.NativeDeleter* m_pDeleter;
    /// <summary>
    /// Takes ownership of a new share of the manager and of the listener's deleter. Both are freed
    /// together in ReleaseNative.
    /// </summary>
    internal LibraryManagerHandle(NativeStd.SharedBlock* pLibraryManager, void* pListener)
    {
        // One more share of the native library manager; the deleter destroys the listener.
        m_pShared = Module1.CopySharedBlock(pLibraryManager);
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }
    private void ReleaseNative()
    {
        NativeStd.NativeDeleter* deleter = m_pDeleter;
        if (deleter != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
            deleter = m_pDeleter;
            if (deleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete((void*)deleter, 40u);
            }
            m_pDeleter = null;
        }
        NativeStd.SharedBlock* shared = m_pShared;
        if (shared != null)
        {
            uint handle = (uint)(*(int*)((byte*)shared + 4));
            if (handle != 0u)
            {
                Module1.ReleaseSharedControlBlock(handle);
            }
            Module1.delete((void*)shared, 8u);
        }
        m_pShared = null;
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            ReleaseNative();
        }
    }
    ~LibraryManagerHandle()
    {
        Dispose(false);
    }
    /// <summary>
    /// Returns the manager pointer stored in the first int of the shared block. The pointer stays
    /// valid only while this handle is alive, so callers must keep the handle reachable as long as
    /// they use it.
    /// </summary>
    internal clientsdk.ILibraryManager* op_MemberSelection()
    {
        clientsdk.ILibraryManager* result = (clientsdk.ILibraryManager*)*(int*)m_pShared;
        // Prevents the finalizer from freeing the shared block before the read has finished.
        GC.KeepAlive(this);
        return result;
    }
}
// CLI wrapper around IAbstractShape
internal sealed unsafe class AbstractShapeHandle
{
    private NativeStd.SharedBlock* m_pShared;
    private NativeStd.NativeDeleter* m_pDeleter;
    internal AbstractShapeHandle(NativeStd.SharedBlock* pShape)
    {
        // One more share of the native shape; a shape has no listener, so no deleter.
        m_pShared = Module1.CopySharedBlock(pShape);
    }
    /// <summary>
    /// Same release steps as the other handles. Here m_pDeleter is never set by the constructor, so
    /// only the shared block is freed.
    /// </summary>
    private void ReleaseNative()
    {
        NativeStd.NativeDeleter* deleter = m_pDeleter;
        if (deleter != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
            deleter = m_pDeleter;
            if (deleter != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
                Module1.delete((void*)deleter, 40u);
            }
            m_pDeleter = null;
        }
        NativeStd.SharedBlock* shared = m_pShared;
        if (shared != null)
        {
            uint handle = (uint)(*(int*)((byte*)shared + 4));
            if (handle != 0u)
            {
                Module1.ReleaseSharedControlBlock(handle);
            }
            Module1.delete((void*)shared, 8u);
        }
        m_pShared = null;
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            ReleaseNative();
        }
    }
    ~AbstractShapeHandle()
    {
        Dispose(false);
    }
    /// <summary>
    /// Reads the shape pointer from the start of the shared block, in the same way as the manager
    /// handle.
    /// </summary>
    internal clientsdk.IAbstractShape* GetAbstractShapePointer()
    {
        clientsdk.IAbstractShape* result = (clientsdk.IAbstractShape*)*(int*)m_pShared;
        GC.KeepAlive(this);
        return result;
    }
}
