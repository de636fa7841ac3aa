internal unsafe partial class Module1
{


    internal static unsafe dog* ConstructDownloadServiceRoot(dog* @object, global::Galdevia.ClientServices.DownloadService pUnmanaged)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(pUnmanaged);
        *(nint*)@object = (nint)pinnedHandle.ToPointer();
        return @object;
    }

    /// <summary>
    /// Takes the start pointer from GetStringPointer, adds the int stored 16 bytes into the string
    /// object, and writes the sum into previous as an int. For example, a start of 0x2000 and a
    /// stored value of 5 give 0x2005. StringBegin writes the start alone, so the two results
    /// measure from the same address.
    /// </summary>
    internal static unsafe global::std.rs* StringEnd(global::std.StlString* @this, global::std.rs* previous)
    {
        var start = GetStringPointer((global::std.StlStringStorage*)@this);
        *(int*)previous = (int)(*(int*)((nint)@this + 16) + (nint)start);
        return previous;
    }

    /// <summary>
    /// Writes the start pointer returned by GetStringPointer into the first slot of next and
    /// returns next, so the caller gets back the object it passed in.
    /// </summary>
    internal static unsafe global::std.rs* StringBegin(global::std.StlString* @this, global::std.rs* next)
    {
        *(nint*)next = (nint)GetStringPointer((global::std.StlStringStorage*)@this);
        return next;
    }

    internal static unsafe global::std.rs* ConstructStringIterator(global::std.rs* @this, sbyte* _Ptr, global::std._Container_base0* _Cont)
    {
        *(nint*)@this = (nint)_Ptr;
        return @this;
    }

    internal static unsafe global::clientsdk.IDownloadService* GetPtrBase(global::std.clh* @this)
    {
        return *(global::clientsdk.IDownloadService**)@this;
    }

    /// <summary>
    /// Works like ConstructStringIterator: _Parg goes into the first slot and _Pstring is not read.
    /// </summary>
    internal static unsafe global::std.rr* ConstructStringConstIterator(global::std.rr* @this, sbyte* _Parg, global::std._Container_base0* _Pstring)
    {
        *(nint*)@this = (nint)_Parg;
        return @this;
    }

    /// <summary>
    /// Only the first slot of _Left is tested, and _Right is never read. The result is therefore
    /// true exactly when a service pointer is stored, whatever the second slot holds. This is the
    /// same test SharedPtrToBool makes.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SharedPtrNotEqualsNull(global::std.DownloadServiceSharedPtr* _Left, void* _Right)
    {
        return (*(global::clientsdk.IDownloadService**)_Left != null) != false;
    }

    /// <summary>
    /// Returns the raw service pointer from the first slot. The second slot is not touched, and no
    /// reference is added for the caller.
    /// </summary>
    internal static unsafe global::clientsdk.IDownloadService* GetSharedPtr(global::std.DownloadServiceSharedPtr* @this)
    {
        return *(global::clientsdk.IDownloadService**)@this;
    }

    /// <summary>
    /// Each CompletionHandlerToNative overload forwards to the MarshalDownload…ToNative overload
    /// for the same handler kind and payload type (byte[], string or FileInfo). Overload resolution
    /// on the delegate's static type therefore picks the native wrapper layout. A null handler
    /// comes back as null.
    /// </summary>
    internal static unsafe void* CompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<byte[]> completionHandler)
    {
        return MarshalDownloadCompletionHandlerToNative(completionHandler);
    }

    /// <summary>
    /// The byte[] handler with parameters is stored in a doi block by its marshaler.
    /// </summary>
    internal static unsafe void* CompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<byte[]> completionHandler)
    {
        return MarshalDownloadWithParametersCompletionHandlerToNative(completionHandler);
    }

    /// <summary>
    /// The string handler is stored in a doj block.
    /// </summary>
    internal static unsafe void* CompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<string> completionHandler)
    {
        return MarshalDownloadCompletionHandlerToNative(completionHandler);
    }

    /// <summary>
    /// The string handler with parameters is stored in a dok block.
    /// </summary>
    internal static unsafe void* CompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<string> completionHandler)
    {
        return MarshalDownloadWithParametersCompletionHandlerToNative(completionHandler);
    }

    /// <summary>
    /// The FileInfo handler is stored in a dol block.
    /// </summary>
    internal static unsafe void* CompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<global::System.IO.FileInfo> completionHandler)
    {
        return MarshalDownloadCompletionHandlerToNative(completionHandler);
    }

    /// <summary>
    /// The FileInfo handler with parameters is stored in a dom block.
    /// </summary>
    internal static unsafe void* CompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<global::System.IO.FileInfo> completionHandler)
    {
        return MarshalDownloadWithParametersCompletionHandlerToNative(completionHandler);
    }

    /// <summary>
    /// Turns a native context back into the managed byte[] handler and consumes it. The handler is
    /// read first; then the GCHandle and its 4-byte block are released, and *pContext is set to
    /// null. The read must come before cleanup, because cleanup frees the handle the read resolves.
    /// Because the slot is cleared, a later cleanup of the same slot receives null and returns
    /// without doing anything.
    /// </summary>
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<byte[]> TakeDownloadCompletionHandlerByte(void** pContext)
    {
        var __retVal = MarshalDownloadCompletionHandlerByteFromNative(*(void**)pContext);
        CleanupDownloadCompletionHandlerByteMarshaling(*(void**)pContext);
        *(void**)pContext = default;
        return __retVal;
    }

    /// <summary>
    /// Follows the same read, clean up and clear order as TakeDownloadCompletionHandlerByte, for
    /// the byte[] handler with parameters held in a doi block.
    /// </summary>
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<byte[]> TakeDownloadWithParametersCompletionHandlerByte(void** pContext)
    {
        var __retVal = MarshalDownloadWithParametersCompletionHandlerByteFromNative(*(void**)pContext);
        CleanupDownloadWithParametersCompletionHandlerByteMarshaling(*(void**)pContext);
        *(void**)pContext = default;
        return __retVal;
    }

    /// <summary>
    /// Reads back the char pointer stored in the first slot of _It by ConstructStringIterator or
    /// StringBegin.
    /// </summary>
    internal static unsafe sbyte* UnwrapIterator(global::std.rs* _It)
    {
        return *(sbyte**)_It;
    }

    /// <summary>
    /// Follows the same read, clean up and clear order for the string handler in a doj block. After
    /// it returns, *pContext is null and the handler is no longer rooted by a handle.
    /// </summary>
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<string> TakeDownloadCompletionHandlerString(void** pContext)
    {
        var __retVal = MarshalDownloadCompletionHandlerStringFromNative(*(void**)pContext);
        CleanupDownloadCompletionHandlerStringMarshaling(*(void**)pContext);
        *(void**)pContext = default;
        return __retVal;
    }

    /// <summary>
    /// Follows the same consume-once sequence for the string handler with parameters in a dok
    /// block.
    /// </summary>
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<string> TakeDownloadWithParametersCompletionHandlerString(void** pContext)
    {
        var __retVal = MarshalDownloadWithParametersCompletionHandlerStringFromNative(*(void**)pContext);
        CleanupDownloadWithParametersCompletionHandlerStringMarshaling(*(void**)pContext);
        *(void**)pContext = default;
        return __retVal;
    }

    /// <summary>
    /// Follows the same consume-once sequence for the FileInfo handler in a dol block.
    /// </summary>
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<global::System.IO.FileInfo> TakeDownloadCompletionHandlerFileInfo(void** pContext)
    {
        var __retVal = MarshalDownloadCompletionHandlerFileInfoFromNative(*(void**)pContext);
        CleanupDownloadCompletionHandlerFileInfoMarshaling(*(void**)pContext);
        *(void**)pContext = default;
        return __retVal;
    }

    /// <summary>
    /// Follows the same consume-once sequence for the FileInfo handler with parameters in a dom
    /// block.
    /// </summary>
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<global::System.IO.FileInfo> TakeDownloadWithParametersCompletionHandlerFileInfo(void** pContext)
    {
        var __retVal = MarshalDownloadWithParametersCompletionHandlerFileInfoFromNative(*(void**)pContext);
        CleanupDownloadWithParametersCompletionHandlerFileInfoMarshaling(*(void**)pContext);
        *(void**)pContext = default;
        return __retVal;
    }

    internal static unsafe sbyte* UnfancyCharPointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe sbyte* GetIteratorPointer(global::std.rs* @this)
    {
        return *(sbyte**)@this;
    }

    internal static unsafe global::lz.__l2.dof* ForwardObject(global::lz.__l2.dof* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* MarshalDownloadCompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<byte[]> pObject)
    {
        if (pObject == null)
        {
            return null;
        }
        // The block is exactly one handle wide. The Get and Destruct helpers read its first slot
        // back as an nint.
        doh* pNative = (doh*)@new(4);
        // This flag is set before every normal return, so the finally block deletes the block only
        // when an exception escapes. For example, if GCHandle.Alloc throws after @new succeeded,
        // the block is deleted and the exception propagates.
        var __owns_pNative = false;
        try
        {
            if (pNative != null)
            {
                var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(pObject);
                *(nint*)pNative = (nint)pinnedHandle.ToPointer();
                __owns_pNative = true;
                return pNative;
            }
            else
            {
                // When @new returned null there is nothing to free, so the flag is still set and
                // null is returned. Callers see the same null as for a null handler.
                __owns_pNative = true;
                return null;
            }
        }
        finally
        {
            if (!__owns_pNative)
            {
                delete(pNative, 4);
            }
        }
    }

    /// <summary>
    /// Uses the same allocate-then-store sequence and ownership flag as the byte[] overload, for
    /// the handler with parameters, in a doi block.
    /// </summary>
    internal static unsafe void* MarshalDownloadWithParametersCompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<byte[]> pObject)
    {
        if (pObject == null)
        {
            return null;
        }
        doi* pNative = (doi*)@new(4);
        var __owns_pNative = false;
        try
        {
            if (pNative != null)
            {
                var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(pObject);
                *(nint*)pNative = (nint)pinnedHandle.ToPointer();
                __owns_pNative = true;
                return pNative;
            }
            else
            {
                __owns_pNative = true;
                return null;
            }
        }
        finally
        {
            if (!__owns_pNative)
            {
                delete(pNative, 4);
            }
        }
    }

    /// <summary>
    /// Uses the same sequence for the string handler, in a doj block. The Take and Cleanup helpers
    /// for strings assume this layout.
    /// </summary>
    internal static unsafe void* MarshalDownloadCompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<string> pObject)
    {
        if (pObject == null)
        {
            return null;
        }
        doj* pNative = (doj*)@new(4);
        var __owns_pNative = false;
        try
        {
            if (pNative != null)
            {
                var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(pObject);
                *(nint*)pNative = (nint)pinnedHandle.ToPointer();
                __owns_pNative = true;
                return pNative;
            }
            else
            {
                __owns_pNative = true;
                return null;
            }
        }
        finally
        {
            if (!__owns_pNative)
            {
                delete(pNative, 4);
            }
        }
    }

    /// <summary>
    /// Uses the same sequence for the string handler with parameters, in a dok block.
    /// </summary>
    internal static unsafe void* MarshalDownloadWithParametersCompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<string> pObject)
    {
        if (pObject == null)
        {
            return null;
        }
        dok* pNative = (dok*)@new(4);
        var __owns_pNative = false;
        try
        {
            if (pNative != null)
            {
                var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(pObject);
                *(nint*)pNative = (nint)pinnedHandle.ToPointer();
                __owns_pNative = true;
                return pNative;
            }
            else
            {
                __owns_pNative = true;
                return null;
            }
        }
        finally
        {
            if (!__owns_pNative)
            {
                delete(pNative, 4);
            }
        }
    }

    /// <summary>
    /// Uses the same sequence for the FileInfo handler, in a dol block.
    /// </summary>
    internal static unsafe void* MarshalDownloadCompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<global::System.IO.FileInfo> pObject)
    {
        if (pObject == null)
        {
            return null;
        }
        dol* pNative = (dol*)@new(4);
        var __owns_pNative = false;
        try
        {
            if (pNative != null)
            {
                var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(pObject);
                *(nint*)pNative = (nint)pinnedHandle.ToPointer();
                __owns_pNative = true;
                return pNative;
            }
            else
            {
                __owns_pNative = true;
                return null;
            }
        }
        finally
        {
            if (!__owns_pNative)
            {
                delete(pNative, 4);
            }
        }
    }

    /// <summary>
    /// Uses the same sequence for the FileInfo handler with parameters, in a dom block.
    /// </summary>
    internal static unsafe void* MarshalDownloadWithParametersCompletionHandlerToNative(global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<global::System.IO.FileInfo> pObject)
    {
        if (pObject == null)
        {
            return null;
        }
        dom* pNative = (dom*)@new(4);
        var __owns_pNative = false;
        try
        {
            if (pNative != null)
            {
                var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(pObject);
                *(nint*)pNative = (nint)pinnedHandle.ToPointer();
                __owns_pNative = true;
                return pNative;
            }
            else
            {
                __owns_pNative = true;
                return null;
            }
        }
        finally
        {
            if (!__owns_pNative)
            {
                delete(pNative, 4);
            }
        }
    }

    /// <summary>
    /// Releases a context made by the byte[] marshaler. DestructDownloadCompletionHandlerByte first
    /// frees the GCHandle, then the 4-byte block is deleted. A null context is ignored, so a slot
    /// already cleared by a take can be passed here.
    /// </summary>
    internal static unsafe void CleanupDownloadCompletionHandlerByteMarshaling(void* pContext)
    {
        if (pContext != null)
        {
            // The handle is freed before the block because the handle's value lives inside the
            // block.
            DestructDownloadCompletionHandlerByte(((doh*)pContext));
            delete(pContext, 4);
        }
    }

    /// <summary>
    /// Releases a doi context in the same order: the handle first, then the block.
    /// </summary>
    internal static unsafe void CleanupDownloadWithParametersCompletionHandlerByteMarshaling(void* pContext)
    {
        if (pContext != null)
        {
            DestructDownloadWithParametersCompletionHandlerByte(((doi*)pContext));
            delete(pContext, 4);
        }
    }

    internal static unsafe global::std.acl* ConstructCompressedPair(global::std.acl* @this, global::std._One_then_variadic_args_t _Unused, global::std.aaq* _Val1)
    {
        *(nint*)@this = (nint)0;
        *(nint*)((nint)@this + 4) = (nint)0;
        *(nint*)((nint)@this + 8) = (nint)0;
        return @this;
    }

    internal static unsafe void VerifyRange(global::std.rs* _First, global::std.rs* _Last)
    {
        return;
    }

    /// <summary>
    /// Returns the count of chars between the pointers. For example, _Last = _First + 7 gives 7,
    /// and the result is negative if _Last lies before _First.
    /// </summary>
    internal static unsafe int Distance(sbyte* _First, sbyte* _Last)
    {
        return (int)(_Last - _First);
    }

    internal static unsafe sbyte** ForwardCharPointerReference(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Releases a doj context: the handle is freed first, then the block is deleted. A null context
    /// is ignored.
    /// </summary>
    internal static unsafe void CleanupDownloadCompletionHandlerStringMarshaling(void* pContext)
    {
        if (pContext != null)
        {
            DestructDownloadCompletionHandlerString(((doj*)pContext));
            delete(pContext, 4);
        }
    }

    /// <summary>
    /// Releases a dok context in the same order; null is ignored.
    /// </summary>
    internal static unsafe void CleanupDownloadWithParametersCompletionHandlerStringMarshaling(void* pContext)
    {
        if (pContext != null)
        {
            DestructDownloadWithParametersCompletionHandlerString(((dok*)pContext));
            delete(pContext, 4);
        }
    }

    /// <summary>
    /// Releases a dol context in the same order; null is ignored.
    /// </summary>
    internal static unsafe void CleanupDownloadCompletionHandlerFileInfoMarshaling(void* pContext)
    {
        if (pContext != null)
        {
            DestructDownloadCompletionHandlerFileInfo(((dol*)pContext));
            delete(pContext, 4);
        }
    }

    /// <summary>
    /// Releases a dom context in the same order; null is ignored.
    /// </summary>
    internal static unsafe void CleanupDownloadWithParametersCompletionHandlerFileInfoMarshaling(void* pContext)
    {
        if (pContext != null)
        {
            DestructDownloadWithParametersCompletionHandlerFileInfo(((dom*)pContext));
            delete(pContext, 4);
        }
    }

    internal static unsafe sbyte* ToCharAddress(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Always frees the wrapper's GCHandle. The 4-byte block is deleted only when bit 0 of __flags
    /// is set, so flags 1 frees both and flags 0 frees only the handle, leaving the memory with the
    /// caller. The pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteDownloadCompletionHandlerByte(doh* @this, uint __flags)
    {
        DestructDownloadCompletionHandlerByte(@this);
        if ((__flags & 1) != 0)
        {
            delete(@this, 4);
        }
        return @this;
    }

    /// <summary>
    /// Has the same flag rule as DeleteDownloadCompletionHandlerByte, for a doi block.
    /// </summary>
    internal static unsafe void* DeleteDownloadWithParametersCompletionHandlerByte(doi* @this, uint __flags)
    {
        DestructDownloadWithParametersCompletionHandlerByte(@this);
        if ((__flags & 1) != 0)
        {
            delete(@this, 4);
        }
        return @this;
    }

    /// <summary>
    /// Has the same flag rule, for a doj block.
    /// </summary>
    internal static unsafe void* DeleteDownloadCompletionHandlerString(doj* @this, uint __flags)
    {
        DestructDownloadCompletionHandlerString(@this);
        if ((__flags & 1) != 0)
        {
            delete(@this, 4);
        }
        return @this;
    }

    /// <summary>
    /// Has the same flag rule, for a dok block.
    /// </summary>
    internal static unsafe void* DeleteDownloadWithParametersCompletionHandlerString(dok* @this, uint __flags)
    {
        DestructDownloadWithParametersCompletionHandlerString(@this);
        if ((__flags & 1) != 0)
        {
            delete(@this, 4);
        }
        return @this;
    }

    /// <summary>
    /// Has the same flag rule, for a dol block.
    /// </summary>
    internal static unsafe void* DeleteDownloadCompletionHandlerFileInfo(dol* @this, uint __flags)
    {
        DestructDownloadCompletionHandlerFileInfo(@this);
        if ((__flags & 1) != 0)
        {
            delete(@this, 4);
        }
        return @this;
    }

    /// <summary>
    /// Has the same flag rule, for a dom block.
    /// </summary>
    internal static unsafe void* DeleteDownloadWithParametersCompletionHandlerFileInfo(dom* @this, uint __flags)
    {
        DestructDownloadWithParametersCompletionHandlerFileInfo(@this);
        if ((__flags & 1) != 0)
        {
            delete(@this, 4);
        }
        return @this;
    }

    internal static unsafe void DestructHandleHolder(global::std.don* @this)
    {
        var handle = (uint)(*(int*)@this);
        if (handle != 0)
        {
            FreeHandle(handle);
        }
    }

    /// <summary>
    /// Resolves the stored handle back to the FileInfo handler with parameters. The nint in the
    /// first slot becomes a GCHandle, and its Target is cast to the delegate type. The slot must
    /// hold a live handle. After the matching Destruct call the slot is zero, and the GCHandle
    /// conversion throws InvalidOperationException. A handle to an object of another type makes the
    /// cast throw InvalidCastException.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<global::System.IO.FileInfo> GetDownloadWithParametersCompletionHandlerFileInfo(dom* @this)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)@this);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<global::System.IO.FileInfo>)instance_.Target;
    }

    /// <summary>
    /// Frees the GCHandle in the first slot and writes zero over it. After that, the handler can be
    /// collected if nothing else refers to it. A later Get then fails on the zero value instead of
    /// resolving a freed handle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void DestructDownloadWithParametersCompletionHandlerFileInfo(dom* @this)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)@this);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        instance.Free();
        *(nint*)@this = (nint)0;
    }

    internal static unsafe dom* ConstructDownloadWithParametersCompletionHandlerFileInfo(dom* @this, dom* t)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)t);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        var pinnedHandle_1 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(instance.Target);
        *(nint*)@this = (nint)pinnedHandle_1.ToPointer();
        return @this;
    }

    /// <summary>
    /// Roots the handler in a new GCHandle stored in the first slot.
    /// DestructDownloadWithParametersCompletionHandlerFileInfo is the matching release.
    /// </summary>
    internal static unsafe dom* ConstructDownloadWithParametersCompletionHandlerFileInfo(dom* @this, global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<global::System.IO.FileInfo> t)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(nint*)@this = (nint)pinnedHandle.ToPointer();
        return @this;
    }

    /// <summary>
    /// Has the same lookup rules as the dom getter: a zero slot throws on conversion, and a
    /// mismatched target throws on the cast.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<global::System.IO.FileInfo> GetDownloadCompletionHandlerFileInfo(dol* @this)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)@this);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<global::System.IO.FileInfo>)instance_.Target;
    }

    /// <summary>
    /// Frees and zeroes the handle in a dol block. The block itself is left for the Cleanup or
    /// Delete helpers.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestructDownloadCompletionHandlerFileInfo(dol* @this)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)@this);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        instance.Free();
        *(nint*)@this = (nint)0;
    }

    /// <summary>
    /// Gives the copy its own handle to t's handler, so both must be destructed separately.
    /// </summary>
    internal static unsafe dol* ConstructDownloadCompletionHandlerFileInfo(dol* @this, dol* t)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)t);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        var pinnedHandle_1 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(instance.Target);
        *(nint*)@this = (nint)pinnedHandle_1.ToPointer();
        return @this;
    }

    /// <summary>
    /// Stores a fresh handle to the FileInfo handler in the first slot.
    /// </summary>
    internal static unsafe dol* ConstructDownloadCompletionHandlerFileInfo(dol* @this, global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<global::System.IO.FileInfo> t)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(nint*)@this = (nint)pinnedHandle.ToPointer();
        return @this;
    }

    /// <summary>
    /// Resolves the dok handle to the string handler with parameters; the slot must still hold a
    /// live handle.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<string> GetDownloadWithParametersCompletionHandlerString(dok* @this)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)@this);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<string>)instance_.Target;
    }

    /// <summary>
    /// Frees and zeroes the handle in a dok block.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void DestructDownloadWithParametersCompletionHandlerString(dok* @this)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)@this);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        instance.Free();
        *(nint*)@this = (nint)0;
    }

    /// <summary>
    /// Gives the copy an independent handle to the same handler as t.
    /// </summary>
    internal static unsafe dok* ConstructDownloadWithParametersCompletionHandlerString(dok* @this, dok* t)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)t);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        var pinnedHandle_1 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(instance.Target);
        *(nint*)@this = (nint)pinnedHandle_1.ToPointer();
        return @this;
    }

    /// <summary>
    /// Stores a fresh handle to the string handler with parameters.
    /// </summary>
    internal static unsafe dok* ConstructDownloadWithParametersCompletionHandlerString(dok* @this, global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<string> t)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(nint*)@this = (nint)pinnedHandle.ToPointer();
        return @this;
    }

    /// <summary>
    /// Resolves the doj handle to the string handler; the slot must still hold a live handle.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<string> GetDownloadCompletionHandlerString(doj* @this)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)@this);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<string>)instance_.Target;
    }

    /// <summary>
    /// Frees and zeroes the handle in a doj block.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestructDownloadCompletionHandlerString(doj* @this)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)@this);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        instance.Free();
        *(nint*)@this = (nint)0;
    }

    /// <summary>
    /// Gives the copy an independent handle to the same handler as t.
    /// </summary>
    internal static unsafe doj* ConstructDownloadCompletionHandlerString(doj* @this, doj* t)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)t);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        var pinnedHandle_1 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(instance.Target);
        *(nint*)@this = (nint)pinnedHandle_1.ToPointer();
        return @this;
    }

    /// <summary>
    /// Stores a fresh handle to the string handler.
    /// </summary>
    internal static unsafe doj* ConstructDownloadCompletionHandlerString(doj* @this, global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<string> t)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(nint*)@this = (nint)pinnedHandle.ToPointer();
        return @this;
    }

    /// <summary>
    /// Resolves the doi handle to the byte[] handler with parameters.
    /// TakeDownloadWithParametersCompletionHandlerByte depends on this read succeeding before
    /// cleanup.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<byte[]> GetDownloadWithParametersCompletionHandlerByte(doi* @this)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)@this);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<byte[]>)instance_.Target;
    }

    /// <summary>
    /// Frees and zeroes the handle in a doi block.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DestructDownloadWithParametersCompletionHandlerByte(doi* @this)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)@this);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        instance.Free();
        *(nint*)@this = (nint)0;
    }

    /// <summary>
    /// Gives the copy an independent handle to the same handler as t.
    /// </summary>
    internal static unsafe doi* ConstructDownloadWithParametersCompletionHandlerByte(doi* @this, doi* t)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)t);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        var pinnedHandle_1 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(instance.Target);
        *(nint*)@this = (nint)pinnedHandle_1.ToPointer();
        return @this;
    }

    /// <summary>
    /// Stores a fresh handle to the byte[] handler with parameters.
    /// </summary>
    internal static unsafe doi* ConstructDownloadWithParametersCompletionHandlerByte(doi* @this, global::Galdevia.ClientServices.DownloadService.DownloadWithParametersCompletionHandler<byte[]> t)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(nint*)@this = (nint)pinnedHandle.ToPointer();
        return @this;
    }

    /// <summary>
    /// Resolves the doh handle to the byte[] handler; the slot must still hold a live handle.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<byte[]> GetDownloadCompletionHandlerByte(doh* @this)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)@this);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<byte[]>)instance_.Target;
    }

    /// <summary>
    /// Frees and zeroes the handle in a doh block. CleanupDownloadCompletionHandlerByteMarshaling
    /// calls this before deleting the block.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void DestructDownloadCompletionHandlerByte(doh* @this)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)@this);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        instance.Free();
        *(nint*)@this = (nint)0;
    }

    /// <summary>
    /// Gives the copy an independent handle to the same handler as t.
    /// </summary>
    internal static unsafe doh* ConstructDownloadCompletionHandlerByte(doh* @this, doh* t)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)t);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        var pinnedHandle_1 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(instance.Target);
        *(nint*)@this = (nint)pinnedHandle_1.ToPointer();
        return @this;
    }

    /// <summary>
    /// Stores a fresh handle to the byte[] handler.
    /// </summary>
    internal static unsafe doh* ConstructDownloadCompletionHandlerByte(doh* @this, global::Galdevia.ClientServices.DownloadService.DownloadCompletionHandler<byte[]> t)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(nint*)@this = (nint)pinnedHandle.ToPointer();
        return @this;
    }

    internal static unsafe void DestructRefCountObject(global::std.doo* @this, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        var _Head = ((global::lz.__l2.dof*)((nint)@this + 4));
        var _Sharedptr = (uint)((((int*)_Head)[1]));
        if (_Sharedptr != 0)
        {
            managed_handle_free(_Sharedptr);
        }
        if (_Dealloc)
        {
            delete(@this, 16);
        }
    }

    internal static unsafe void* GetRefCountObjectPointer(global::std.doo* @this)
    {
        return (void*)((nint)@this + 4);
    }

    /// <summary>
    /// Runs DestructHeldObject on the object at offset 4 without freeing the surrounding 16-byte
    /// block.
    /// </summary>
    internal static unsafe void DestroyRefCountObjectValue(global::std.doo* @this)
    {
        DestructHeldObject(((global::lz.__l2.dof*)((nint)@this + 4)));
    }

    internal static unsafe global::std.aga* ConstructVectorValue(global::std.aga* @this)
    {
        *(nint*)@this = (nint)0;
        *(nint*)((nint)@this + 4) = (nint)0;
        *(nint*)((nint)@this + 8) = (nint)0;
        return @this;
    }

    /// <summary>
    /// A capacity above MaxSize (2147483647) is routed to ThrowLengthError before anything is
    /// allocated; otherwise the request goes to BuyRaw. For example, 2147483648 fails the check,
    /// while 2147483647 passes it and reaches Allocate.
    /// </summary>
    internal static unsafe void BuyNonzero(global::std.RetrievedByteVector* @this, uint _Newcapacity)
    {
        if (_Newcapacity > MaxSize(@this))
        {
            ThrowLengthError();
        }
        BuyRaw(@this, _Newcapacity);
    }

    internal static unsafe void* DeleteRefCountObject(global::std.doo* @this, uint __flags)
    {
        var buf = ((global::lz.__l2.dof*)((nint)@this + 4));
        var _Sharedptr = (uint)((((int*)buf)[1]));
        if (_Sharedptr != 0)
        {
            managed_handle_free(_Sharedptr);
        }
        if ((__flags & 1) != 0)
        {
            delete(@this, 16);
        }
        return @this;
    }

    /// <summary>
    /// Releases only the managed handle at byte offset 8. The 16-byte block is not deleted.
    /// </summary>
    internal static unsafe void DestructRefCountObject(global::std.doo* @this)
    {
        var _Head = ((global::lz.__l2.dof*)((nint)@this + 4));
        var _Sharedptr = (uint)((((int*)_Head)[1]));
        if (_Sharedptr != 0)
        {
            managed_handle_free(_Sharedptr);
        }
    }

    /// <summary>
    /// Allocates _Newcapacity bytes and sets the three slots to start, start and start +
    /// _Newcapacity. Equal first and second slots mean the contents begin empty, and the third
    /// marks the end of capacity. For a capacity of 10 at address A, the slots become A, A and A +
    /// 10. Existing slot values are overwritten without being freed, so the holder must have no
    /// buffer yet.
    /// </summary>
    internal static unsafe void BuyRaw(global::std.RetrievedByteVector* @this, uint _Newcapacity)
    {
        var _Start = Allocate((global::std.aaq*)@this, _Newcapacity);
        ((nint*)@this)[0] = (nint)_Start;
        ((nint*)@this)[1] = ((nint)_Start);
        ((nint*)@this)[2] = (nint)(_Start + _Newcapacity);
    }

    /// <summary>
    /// Returns the fixed limit used by BuyNonzero, which is lower than the uint.MaxValue from
    /// AllocatorMaxSize.
    /// </summary>
    internal static unsafe uint MaxSize(global::std.RetrievedByteVector* @this)
    {
        return 2147483647;
    }

    /// <summary>
    /// Returns the same address typed as aaq, so allocator calls receive the holder itself.
    /// </summary>
    internal static unsafe global::std.aaq* GetAllocator(global::std.RetrievedByteVector* @this)
    {
        return ((global::std.aaq*)@this);
    }

    internal static unsafe uint AllocatorMaxSize(global::std.aaq* this_)
    {
        return uint.MaxValue;
    }

    internal static unsafe global::std.aaq* GetAllocator(global::std.acl* this_)
    {
        return ((global::std.aaq*)this_);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValidObject(global::lz.__l2.dof* _Arg)
    {
        return true;
    }

    internal static unsafe global::std.aaq* ForwardAllocator(global::std.aaq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** ForwardCharPointerArgument(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the bytes in [_First, _Last) to _Dest through CopyMemmove and returns the first byte
    /// past the copy; _Al is not used. For example, copying 6 bytes to D returns D + 6.
    /// </summary>
    internal static unsafe byte* UninitializedCopy(sbyte* _First, sbyte* _Last, byte* _Dest, global::std.aaq* _Al)
    {
        CopyMemmove(_First, _Last, _Dest);
        return _Last - _First + _Dest;
    }

    internal static unsafe sbyte* DereferenceIterator(sbyte** _It)
    {
        return *(sbyte**)_It;
    }

    internal static unsafe global::lz.__l2.dof* AddressOfObject(global::lz.__l2.dof* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyObject(global::lz.__l2.dof* _Obj)
    {
        DestructHeldObject(_Obj);
    }

    internal static unsafe global::lz.__l2.dof* ForwardObjectArgument(global::lz.__l2.dof* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Dereferences _Count and allocates that many bytes, following the same zero and 4096-byte
    /// rules as Allocate.
    /// </summary>
    internal static unsafe byte* AllocateBytes(global::std.aaq* _Al, uint* _Count)
    {
        return Allocate(_Al, *_Count);
    }

    /// <summary>
    /// Copies the pointer in the second slot into the first slot and returns it. If the second slot
    /// still holds _Dest from ConstructBackout, the result is _Dest.
    /// </summary>
    internal static unsafe byte* ReleaseBackout(global::std.doq* @this)
    {
        var result = *(byte**)((nint)@this + 4);
        ((nint*)@this)[0] = ((nint)result);
        return result;
    }

    internal static unsafe void DestructBackout(global::std.doq* @this)
    {
        return;
    }

    /// <summary>
    /// Stores _Dest in the first two slots and the allocator pointer in the third.
    /// </summary>
    internal static unsafe global::std.doq* ConstructBackout(global::std.doq* @this, byte* _Dest, global::std.aaq* _Al_)
    {
        ((nint*)@this)[0] = ((nint)_Dest);
        ((nint*)@this)[1] = ((nint)_Dest);
        ((nint*)@this)[2] = ((nint)_Al_);
        return @this;
    }

    internal static unsafe byte* Allocate(global::std.aaq* this_, uint _Count)
    {
        void* _Ptr;
        if (_Count == 0)
        {
            _Ptr = null;
        }
        else
        if (_Count >= 4096 /* 0x1000 */)
        {
            _Ptr = AllocateManuallyVectorAligned(_Count);
        }
        else
        {
            _Ptr = @new(_Count);
        }
        return ((byte*)_Ptr);
    }

    internal static unsafe byte* UnfancyBytePointer(byte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Takes the byte count as _Last - _First, moves that many bytes with memmove, which allows the
    /// ranges to overlap, and returns _Dest advanced by the count. A 5-byte range returns _Dest +
    /// 5, and an empty range copies nothing and returns _Dest.
    /// </summary>
    internal static unsafe byte* CopyMemmove(sbyte* _First, sbyte* _Last, byte* _Dest)
    {
        var _Count = (uint)(_Last - _First);
        memmove(_Dest, _First, _Count);
        return (_Count + _Dest);
    }

    internal static unsafe byte* MoveBytePointer(byte** _Val)
    {
        return *(byte**)_Val;
    }

    internal static unsafe global::lz.__l2.dof* UnfancyObject(global::lz.__l2.dof* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* ForwardCharPointer(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one char into the byte at p. The sbyte-to-byte conversion keeps the bit pattern in an
    /// unchecked context, so -1 becomes 255. The allocator argument is not read.
    /// </summary>
    internal static unsafe void ConstructByte(global::std.aaq* _String_val_aaq, byte* p, sbyte* _Begin)
    {
        *p = (byte)*_Begin;
    }

    internal static unsafe sbyte* MoveCharPointer(sbyte** _Val)
    {
        return *(sbyte**)_Val;
    }

    /// <summary>
    /// This placement delete does nothing and leaves the memory at _Where untouched.
    /// </summary>
    internal static unsafe void delete(void* _Where, void* _Second, global::ir.__clr_placement_new_t _Third)
    {
        return;
    }

    /// <summary>
    /// This placement new ignores _Size and returns _Where unchanged, so the caller supplies the
    /// memory an object is constructed into.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where, global::ir.__clr_placement_new_t _Third)
    {
        return _Where;
    }

    /// <summary>
    /// Passes the configuration's field at byte offset 8 as the destination and the supplied list
    /// as the source to StlMove.
    /// </summary>
    internal static unsafe void SetAuthenticationMethodPreferenceList(global::clientsdk.CDownloadConfiguration* @this, global::std.rq* authenticationMethodPreferenceList)
    {
        StlMove(((global::std.rq*)((nint)@this + 8)), authenticationMethodPreferenceList);
    }

    /// <summary>
    /// Works the same as the other placement new: _Where is returned and no memory is allocated.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where, global::il.__clr_placement_new_t _Third)
    {
        return _Where;
    }

    /// <summary>
    /// Resolves the handle stored by ConstructDownloadServiceRoot back into the DownloadService.
    /// The slot must still hold a live handle, or the conversion throws.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DownloadService GetDownloadService(dog* __pNative)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)__pNative);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::Galdevia.ClientServices.DownloadService)instance_.Target;
    }

    /// <summary>
    /// Returns the WeakReference held by the handle in the first slot. The handle keeps the
    /// WeakReference object alive, but a WeakReference&lt;T&gt; does not keep its target alive.
    /// Callers must therefore use TryGetTarget and be ready for a service that has been collected.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::System.WeakReference<global::Galdevia.ClientServices.DownloadService> GetWeakDownloadService(dor* this_)
    {
        var pinnedHandle_ = new global::System.IntPtr(*(nint*)this_);
        var instance_ = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle_;
        return (global::System.WeakReference<global::Galdevia.ClientServices.DownloadService>)instance_.Target;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. Only the WeakReference is released; the service it
    /// points to is unaffected.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void DestructWeakDownloadServiceRoot(dor* this_)
    {
        var pinnedHandle = new global::System.IntPtr(*(nint*)this_);
        var instance = (global::System.Runtime.InteropServices.GCHandle)pinnedHandle;
        instance.Free();
        *(nint*)this_ = (nint)0;
    }

    /// <summary>
    /// Roots the WeakReference in a new handle in the first slot. DestructWeakDownloadServiceRoot
    /// is the matching release.
    /// </summary>
    internal static unsafe dor* ConstructWeakDownloadServiceRoot(dor* this_, global::System.WeakReference<global::Galdevia.ClientServices.DownloadService> t)
    {
        var pinnedHandle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(nint*)this_ = (nint)pinnedHandle.ToPointer();
        return this_;
    }

    /// <summary>
    /// Works the same as the other placement new: _Where is returned untouched.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where, global::ff.__clr_placement_new_t _Third)
    {
        return _Where;
    }

    /// <summary>
    /// Zeroes both slots: the service pointer at offset 0 and the companion value at offset 4 that
    /// SwapPtrBase exchanges along with it.
    /// </summary>
    internal static unsafe global::std.DownloadServiceSharedPtr* ConstructSharedPtr(global::std.DownloadServiceSharedPtr* @this)
    {
        ((nint*)@this)[0] = (nint)0;
        ((nint*)@this)[1] = (nint)0;
        return @this;
    }

    /// <summary>
    /// Returns true when the first slot holds a non-null service pointer; the second slot is not
    /// consulted.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SharedPtrToBool(global::std.DownloadServiceSharedPtr* @this)
    {
        return (*(global::clientsdk.IDownloadService**)@this != null) != false;
    }

    /// <summary>
    /// _Right is never read, so this gives the same empty holder as the default constructor,
    /// whatever is passed.
    /// </summary>
    internal static unsafe global::std.DownloadServiceSharedPtr* ConstructSharedPtr(global::std.DownloadServiceSharedPtr* @this, void* _Right)
    {
        ((nint*)@this)[0] = (nint)0;
        ((nint*)@this)[1] = (nint)0;
        return @this;
    }

    /// <summary>
    /// Delegates to SwapPtrBase with both holders viewed as clh.
    /// </summary>
    internal static unsafe void SwapSharedPtr(global::std.DownloadServiceSharedPtr* @this, global::std.DownloadServiceSharedPtr* _Other)
    {
        SwapPtrBase(((global::std.clh*)@this), ((global::std.clh*)_Other));
    }

    /// <summary>
    /// Exchanges both slots of the two holders: the service pointers at offset 0 first, then the
    /// values at offset 4 read as _Ref_count_base pointers. Swapping only one slot would leave each
    /// holder's two slots drawn from different holders. Swapping a holder with itself leaves it
    /// unchanged.
    /// </summary>
    internal static unsafe void SwapPtrBase(global::std.clh* this_, global::std.clh* _Right)
    {
        var _Tmp = *(global::clientsdk.IDownloadService**)this_;
        *(global::clientsdk.IDownloadService**)this_ = *(global::clientsdk.IDownloadService**)_Right;
        *(global::clientsdk.IDownloadService**)_Right = _Tmp;
        global::std._Ref_count_base* _Tmpx = (global::std._Ref_count_base*)*(nint*)((nint)this_ + 4);
        *(nint*)((nint)this_ + 4) = *(nint*)((nint)_Right + 4);
        *(nint*)((nint)_Right + 4) = (nint)_Tmpx;
    }

    /// <summary>
    /// Swaps the two interface pointers through a temporary; nothing else in either holder changes.
    /// </summary>
    internal static unsafe void SwapServicePointers(global::clientsdk.IDownloadService** _Left, global::clientsdk.IDownloadService** _Right)
    {
        var _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    internal static unsafe global::clientsdk.IDownloadService** ForwardServicePointer(global::clientsdk.IDownloadService** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestructSharedHolder(global::lq.__l2.dos* @this)
    {
        var _Sharedptr = (uint)((((int*)@this)[1]));
        if (_Sharedptr != 0)
        {
            managed_handle_free(_Sharedptr);
        }
    }

    /// <summary>
    /// Runs DestructRefCountHolder, then deletes the 4-byte block when bit 0 of __flags is set.
    /// this_ is returned either way.
    /// </summary>
    internal static unsafe void* DeleteRefCountHolder(dou* this_, uint __flags)
    {
        DestructRefCountHolder(this_);
        if ((__flags & 1) != 0)
        {
            delete(this_, 4);
        }
        return this_;
    }
}
