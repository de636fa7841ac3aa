internal partial class Module1
{

    /// <summary>
    /// Returns the pointer it is given, unchanged, so a caller can pass a `dqa` along without
    /// copying it.
    /// </summary>
    internal unsafe static global::lg.__l2.dqa* ForwardDqa(global::lg.__l2.dqa* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns `_Arg` unchanged. Nothing is copied or cleared here, so the pointed-to `dqa` stays
    /// as it was.
    /// </summary>
    internal unsafe static global::lg.__l2.dqa* MoveDqa(global::lg.__l2.dqa* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void delete(void* A_0, void* A_1, global::fc.__clr_placement_new_t A_2)
    { }

    /// <summary>
    /// Placement form: the size argument is ignored, no memory is allocated, and the caller's
    /// `_Where` is returned as the address to construct into.
    /// </summary>
    internal unsafe static void* @new(uint __unnamed000, void* _Where, global::fc.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Reads the first 4-byte word at `a` as a `GCHandle` value and returns the handle's target
    /// cast to `HIDService`. The cast throws `InvalidCastException` if the handle holds some other
    /// object type. Converting a zero word to a `GCHandle` throws `InvalidOperationException`, so
    /// this must not run on a word that was never set or was already cleared.
    /// </summary>
    [global::System.Security.SecuritySafeCriticalAttribute]
    internal unsafe static global::Galdevia.ClientServices.HIDService GetHidService(global::dqb* a)
    {
        global::System.IntPtr handlePointer = new global::System.IntPtr((int)(*(global::System.Int32*)a));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handlePointer;
        return (global::Galdevia.ClientServices.HIDService)handle.Target;
    }

    /// <summary>
    /// Same handle lookup as `GetHidService`, but the target is cast to
    /// `WeakReference&lt;HIDService&gt;`. The caller still has to call `TryGetTarget` on the
    /// result, because the weak reference does not keep the service alive. After
    /// `FreeHidServiceWeakHandle` has zeroed the word, this call throws instead of returning null.
    /// </summary>
    [global::System.Security.SecuritySafeCriticalAttribute]
    internal unsafe static global::System.WeakReference<global::Galdevia.ClientServices.HIDService> GetHidServiceWeakReference(global::dqd* a)
    {
        global::System.IntPtr handlePointer = new global::System.IntPtr((int)(*(global::System.Int32*)a));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handlePointer;
        return (global::System.WeakReference<global::Galdevia.ClientServices.HIDService>)handle.Target;
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    [global::System.Security.SecurityCriticalAttribute]
    internal unsafe static void FreeHidServiceWeakHandle(global::dqd* a)
    {
        global::System.IntPtr handlePointer = new global::System.IntPtr((int)(*(global::System.Int32*)a));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *((global::System.Int32*)a) = 0;
    }

    /// <summary>
    /// Allocates a normal `GCHandle` on the `WeakReference` object and stores the handle's value as
    /// a 4-byte word at `a`. The handle keeps the `WeakReference` object itself reachable, not the
    /// `HIDService` it points to. The handle stays allocated until `FreeHidServiceWeakHandle` is
    /// called on the same `a`.
    /// </summary>
    internal unsafe static global::dqd* InitHidServiceWeakHandle(global::dqd* a, global::System.WeakReference<global::Galdevia.ClientServices.HIDService> t)
    {
        // `GCHandle.Alloc` with no type argument creates a normal handle, so the `WeakReference`
        // cannot be collected while the native side holds this word.
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *((global::System.Int32*)a) = (global::System.Int32)ptr.ToPointer();
        return a;
    }

    /// <summary>
    /// Moves a two-word value from `_Right` to `a`, then zeroes both of `_Right`'s words. The
    /// source then holds nothing and will not be released twice. Unlike
    /// `MoveAssignCryptoSuiteVector`, no release runs on `a`'s old words before they are
    /// overwritten. There is also no self-assignment check: if `a == _Right`, both words end up
    /// zero.
    /// </summary>
    internal unsafe static global::std.HIDServiceSharedPtr* MoveAssignCer(global::std.HIDServiceSharedPtr* a, global::std.HIDServiceSharedPtr* _Right)
    {
        *((global::System.Int32*)a) = *((global::System.Int32*)_Right);
        *((global::System.Int32*)((nint)a + 4)) = *((global::System.Int32*)((nint)_Right + 4));
        *((global::System.Int32*)_Right) = 0;
        *((global::System.Int32*)((nint)_Right + 4)) = 0;
        return a;
    }

    /// <summary>
    /// Returns `_Arg` unchanged; nothing is copied or moved.
    /// </summary>
    internal unsafe static global::std.HIDServiceSharedPtr* ForwardCer(global::std.HIDServiceSharedPtr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Move-constructs a two-word value: copies both words into `a`, then zeroes `_Right`. Because
    /// `a` is treated as raw storage, any earlier contents of `a` are simply overwritten.
    /// </summary>
    internal unsafe static void MoveConstructCnq(global::std.cnq* a, global::std.cnq* _Right)
    {
        *((global::System.Int32*)a) = *((global::System.Int32*)_Right);
        *((global::System.Int32*)((nint)a + 4)) = *((global::System.Int32*)((nint)_Right + 4));
        *((global::System.Int32*)_Right) = 0;
        *((global::System.Int32*)((nint)_Right + 4)) = 0;
    }

    /// <summary>
    /// Placement form for the `gx` tag: allocates nothing and returns `_Where` for construction in
    /// place.
    /// </summary>
    internal unsafe static void* @new(uint __unnamed000, void* _Where, global::gx.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Fills a client configuration block with its starting values: 4-byte words at offsets 0, 4
    /// and 8 get 30, 33 and 30, and the byte at offset 12 gets true. The getters and setters below
    /// use these same four offsets. The same layout is also reached inside a user configuration
    /// through `GetHttpUserClientConfiguration`.
    /// </summary>
    internal unsafe static global::clientsdk.CHTTPClientConfiguration* InitHttpClientConfiguration(global::clientsdk.CHTTPClientConfiguration* a)
    {
        *((global::System.Int32*)a) = 30;
        *((global::System.Int32*)((nint)a + 4)) = 33;
        *((global::System.Int32*)((nint)a + 8)) = 30;
        *((global::System.Boolean*)((nint)a + 12)) = true;
        return a;
    }

    /// <summary>
    /// Stores `n` in the word at offset 0. The cast to `Int32` keeps the bit pattern, so values
    /// above `Int32.MaxValue` survive a round trip through `GetHttpClientFirstValue`. For example,
    /// 4294967295 is stored as -1 and read back as 4294967295.
    /// </summary>
    internal unsafe static void SetHttpClientFirstValue(global::clientsdk.CHTTPClientConfiguration* a, uint n)
    {
        *((global::System.Int32*)a) = (global::System.Int32)n;
    }

    /// <summary>
    /// Stores `n` in the word at offset 4, with the same bit-preserving cast as the first value.
    /// </summary>
    internal unsafe static void SetHttpClientSecondValue(global::clientsdk.CHTTPClientConfiguration* a, uint n)
    {
        *((global::System.Int32*)((nint)a + 4)) = (global::System.Int32)n;
    }

    /// <summary>
    /// Stores `n` in the word at offset 8, with the same bit-preserving cast as the other two
    /// values.
    /// </summary>
    internal unsafe static void SetHttpClientThirdValue(global::clientsdk.CHTTPClientConfiguration* a, uint n)
    {
        *((global::System.Int32*)((nint)a + 8)) = (global::System.Int32)n;
    }

    /// <summary>
    /// Writes the flag as a single byte at offset 12. The `U1` marshalling matches that one-byte
    /// size.
    /// </summary>
    internal unsafe static void SetHttpClientFlag(global::clientsdk.CHTTPClientConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean b)
    {
        *((global::System.Boolean*)((nint)a + 12)) = b;
    }

    /// <summary>
    /// Reads offset 0 as a signed word and reinterprets it as `uint`, undoing the setter's cast.
    /// </summary>
    internal unsafe static uint GetHttpClientFirstValue(global::clientsdk.CHTTPClientConfiguration* a)
    {
        return (uint)(*((global::System.Int32*)a));
    }

    internal unsafe static uint GetHttpClientSecondValue(global::clientsdk.CHTTPClientConfiguration* a)
    {
        return (uint)(*((global::System.Int32*)((nint)a + 4)));
    }

    internal unsafe static uint GetHttpClientThirdValue(global::clientsdk.CHTTPClientConfiguration* a)
    {
        return (uint)(*((global::System.Int32*)((nint)a + 8)));
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean GetHttpClientFlag(global::clientsdk.CHTTPClientConfiguration* a)
    {
        // Any non-zero byte counts as true, not only 1, so a byte written by native code with
        // another non-zero value still reads as enabled.
        return *((global::System.Byte*)((nint)a + 12)) != 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsHttpUserEnabled(global::clientsdk.CHTTPUserConfiguration* a)
    {
        // The enabled flag is the first byte of the user configuration. Any non-zero value is
        // true.
        return *((global::System.Byte*)a) != 0;
    }

    internal unsafe static void SetHttpUserEnabled(global::clientsdk.CHTTPUserConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)a) = bEnabled;
    }

    /// <summary>
    /// Writes the byte at offset 16. `IsHttpUserSrtcpEnabled` reads the same byte.
    /// </summary>
    internal unsafe static void SetHttpUserSrtcpEnabled(global::clientsdk.CHTTPUserConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bSRTCPEnabled)
    {
        *((global::System.Boolean*)((nint)a + 16)) = bSRTCPEnabled;
    }

    /// <summary>
    /// The two media-tunneling flags sit in adjacent bytes at offsets 40 and 41. This setter writes
    /// offset 40; the "enforced" setter writes offset 41. Each is set independently, and nothing
    /// here ties one to the other.
    /// </summary>
    internal unsafe static void SetHttpUserMediaTunnelingEnabled(global::clientsdk.CHTTPUserConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bMediaTunnelingEnabled)
    {
        *((global::System.Boolean*)((nint)a + 40)) = bMediaTunnelingEnabled;
    }

    /// <summary>
    /// Writes offset 41 only. Nothing here checks or changes the "enabled" flag at offset 40.
    /// </summary>
    internal unsafe static void SetHttpUserMediaTunnelingEnforced(global::clientsdk.CHTTPUserConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bMediaTunnelingEnforced)
    {
        *((global::System.Boolean*)((nint)a + 41)) = bMediaTunnelingEnforced;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsHttpUserSrtcpEnabled(global::clientsdk.CHTTPUserConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 16)) != 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsHttpUserMediaTunnelingEnabled(global::clientsdk.CHTTPUserConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 40)) != 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsHttpUserMediaTunnelingEnforced(global::clientsdk.CHTTPUserConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 41)) != 0;
    }

    /// <summary>
    /// Returns an interior pointer to the client configuration embedded at offset 24, not a copy.
    /// Writes through it with the `SetHttpClient*` methods change this user configuration directly.
    /// The pointer is valid only as long as `a` is.
    /// </summary>
    internal unsafe static global::clientsdk.CHTTPClientConfiguration* GetHttpUserClientConfiguration(global::clientsdk.CHTTPUserConfiguration* a)
    {
        return (global::clientsdk.CHTTPClientConfiguration*)((nint)a + 24);
    }

    /// <summary>
    /// Reads the `Int32` at offset 20 and casts it to the enum. A value outside the enum's named
    /// members passes through unchecked.
    /// </summary>
    internal unsafe static global::clientsdk.etMediaTransportPreference GetHttpUserVoipCallingPreference(global::clientsdk.CHTTPUserConfiguration* a)
    {
        return (global::clientsdk.etMediaTransportPreference)(*((global::System.Int32*)((nint)a + 20)));
    }

    /// <summary>
    /// Stores the enum's underlying integer at offset 20, with no range check.
    /// </summary>
    internal unsafe static void SetHttpUserVoipCallingPreference(global::clientsdk.CHTTPUserConfiguration* a, global::clientsdk.etMediaTransportPreference eVoIPCallingPreference)
    {
        *((global::System.Int32*)((nint)a + 20)) = (global::System.Int32)eVoIPCallingPreference;
    }

    /// <summary>
    /// Hands the string field at offset 44 and `sUserId` to `jpk`. `SetIpoFirstServerAddress` and
    /// the other string setters use the same call pattern.
    /// </summary>
    internal unsafe static void SetHttpUserId(global::clientsdk.CHTTPUserConfiguration* a, global::std.StlString* sUserId)
    {
        global::std.StlString* p0 = (global::std.StlString*)((nint)a + 44);
        global::Module1.jpk(p0, sUserId);
    }

    /// <summary>
    /// Returns whatever integer is stored at offset 76. After `SetHttpUserMediaAddressMode` this is
    /// never 2 or 3, because the setter folds those inputs to 0 and 1.
    /// </summary>
    internal unsafe static global::clientsdk.etMediaAddressMode GetHttpUserMediaAddressMode(global::clientsdk.CHTTPUserConfiguration* a)
    {
        return (global::clientsdk.etMediaAddressMode)(*((global::System.Int32*)((nint)a + 76)));
    }

    /// <summary>
    /// Stores the mode at offset 76, but folds two inputs first: 2 becomes 0 and 3 becomes 1. Every
    /// other value is stored as given. For example, passing 3 makes `GetHttpUserMediaAddressMode`
    /// return 1, and passing 4 leaves 4. A caller therefore cannot read back 2 or 3 after this
    /// setter.
    /// </summary>
    internal unsafe static void SetHttpUserMediaAddressMode(global::clientsdk.CHTTPUserConfiguration* a, global::clientsdk.etMediaAddressMode eMediaAddressMode)
    {
        if (eMediaAddressMode == (global::clientsdk.etMediaAddressMode)2)
        {
            *((global::System.Int32*)((nint)a + 76)) = 0;
        }
        else if (eMediaAddressMode == (global::clientsdk.etMediaAddressMode)3)
        {
            *((global::System.Int32*)((nint)a + 76)) = 1;
        }
        else
        {
            *((global::System.Int32*)((nint)a + 76)) = (global::System.Int32)eMediaAddressMode;
        }
    }

    /// <summary>
    /// The vector is three 4-byte words: first element at 0, one-past-last at 4, end of capacity at
    /// 8. Size is the byte distance from first to last shifted right by 2, because each crypto
    /// suite is 4 bytes. Example: first 0x1000 and last 0x100C give 12 bytes, so the size is 3.
    /// </summary>
    internal unsafe static uint GetCryptoSuiteVectorSize(global::std.CryptoSuiteVector* a)
    {
        return (uint)((*((global::System.Int32*)((nint)a + 4)) - *((global::System.Int32*)a)) >> 2);
    }

    /// <summary>
    /// Empties the vector by moving the last word back to the first word. No element destructor
    /// runs, the capacity word at offset 8 is untouched, and the buffer is kept for reuse. On a
    /// vector that is already empty nothing is written.
    /// </summary>
    internal unsafe static void ClearCryptoSuiteVector(global::std.CryptoSuiteVector* a)
    {
        int end = *((global::System.Int32*)a);
        // Writes only when the two words differ, so an empty vector is left byte-for-byte
        // unchanged.
        if ((nint)end != *((global::System.Int32*)((nint)a + 4)))
        {
            *((global::System.Int32*)((nint)a + 4)) = (global::System.Int32)end;
        }
    }

    /// <summary>
    /// Copy-assigns by passing `_Right`'s first pointer and element count to
    /// `AssignCryptoSuiteRange`. That method decides whether to reuse `a`'s buffer or grow it.
    /// </summary>
    internal unsafe static global::std.CryptoSuiteVector* CopyAssignCryptoSuiteVector(global::std.CryptoSuiteVector* a, global::std.CryptoSuiteVector* _Right)
    {
        // Self-assignment returns at once. Otherwise `AssignCryptoSuiteRange` would read from the
        // same buffer it is writing.
        if ((nint)a == (nint)_Right)
        {
            return a;
        }
        int first = *((global::System.Int32*)_Right);
        // Count is (last − first) >> 2. For example, 5 suites occupy 20 bytes, which gives a count
        // of 5.
        global::Module1.AssignCryptoSuiteRange(a, (global::clientsdk.media.etCryptoSuite*)first, (uint)((*((global::System.Int32*)((nint)_Right + 4)) - first) >> 2));
        return a;
    }

    /// <summary>
    /// Appends a copy of `*_Val` by delegating to `EmplaceBackCryptoSuite`. That method chooses
    /// between appending into spare capacity and the path that handles a full buffer.
    /// </summary>
    internal unsafe static void PushBackCryptoSuite(global::std.CryptoSuiteVector* a, global::clientsdk.media.etCryptoSuite* _Val)
    {
        global::Module1.EmplaceBackCryptoSuite(a, _Val);
    }

    /// <summary>
    /// Same as `PushBackCryptoSuite`, but goes through `EmplaceBackCryptoSuiteMoved`.
    /// </summary>
    internal unsafe static void PushBackCryptoSuiteMoved(global::std.CryptoSuiteVector* a, global::clientsdk.media.etCryptoSuite* _Val)
    {
        global::Module1.EmplaceBackCryptoSuiteMoved(a, _Val);
    }

    internal unsafe static global::std.CryptoSuiteVector* MoveAssignCryptoSuiteVector(global::std.CryptoSuiteVector* a, global::std.CryptoSuiteVector* _Right)
    {
        // Without this check, `DestroyVector` would run on the source itself, which is then copied
        // onto itself and zeroed, leaving an empty vector.
        if ((nint)a == (nint)_Right)
        {
            return a;
        }
        // DestroyVector runs on the target before its three words are overwritten, so whatever the target
        // held is dealt with first. The source is then zeroed, so it no longer refers to the
        // buffer it handed over.
        global::Module1.DestroyVector(a);
        *((global::System.Int32*)a) = *((global::System.Int32*)_Right);
        *((global::System.Int32*)((nint)a + 4)) = *((global::System.Int32*)((nint)_Right + 4));
        *((global::System.Int32*)((nint)a + 8)) = *((global::System.Int32*)((nint)_Right + 8));
        *((global::System.Int32*)_Right) = 0;
        *((global::System.Int32*)((nint)_Right + 4)) = 0;
        *((global::System.Int32*)((nint)_Right + 8)) = 0;
        return a;
    }

    /// <summary>
    /// Sets all three words to zero. This is the empty state that the size and capacity helpers
    /// read as 0 elements.
    /// </summary>
    internal unsafe static global::std.CryptoSuiteVector* InitCryptoSuiteVector(global::std.CryptoSuiteVector* a)
    {
        *((global::System.Int32*)a) = 0;
        *((global::System.Int32*)((nint)a + 4)) = 0;
        *((global::System.Int32*)((nint)a + 8)) = 0;
        return a;
    }

    /// <summary>
    /// Move-constructs a three-word value: copies all three words into `a`, then zeroes `_Right`.
    /// Unlike `MoveAssignCryptoSuiteVector`, there is no self check and no `DestroyVector` on `a`,
    /// so `a` is treated as raw storage.
    /// </summary>
    internal unsafe static void MoveConstructBik(global::std.bik* a, global::std.bik* _Right)
    {
        *((global::System.Int32*)a) = *((global::System.Int32*)_Right);
        *((global::System.Int32*)((nint)a + 4)) = *((global::System.Int32*)((nint)_Right + 4));
        *((global::System.Int32*)((nint)a + 8)) = *((global::System.Int32*)((nint)_Right + 8));
        *((global::System.Int32*)_Right) = 0;
        *((global::System.Int32*)((nint)_Right + 4)) = 0;
        *((global::System.Int32*)((nint)_Right + 8)) = 0;
    }

    /// <summary>
    /// Returns `_Val` unchanged.
    /// </summary>
    internal unsafe static global::std.CryptoSuiteVector* ForwardCryptoSuiteVector(global::std.CryptoSuiteVector* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The body is empty, so a swap of allocators has no effect here.
    /// </summary>
    internal unsafe static void SwapCryptoSuiteAllocator(global::std.bil* _Left, global::std.bil* _Right)
    {
    }

    /// <summary>
    /// Replaces the contents with `_Newsize` suites starting at `_First`, in one of three ways. If
    /// the count is larger than the capacity, it calls `wzg` and copies everything into the buffer.
    /// If it fits the capacity but is larger than the current size, it writes over the live
    /// elements and then appends the rest. If it is not larger than the size, it writes over the
    /// front and moves the last word back. Capacity is never reduced.
    /// </summary>
    internal unsafe static void AssignCryptoSuiteRange(global::std.CryptoSuiteVector* a, global::clientsdk.media.etCryptoSuite* _First, uint _Newsize)
    {
        int start = *((global::System.Int32*)a);
        // Capacity is (end-of-capacity − first) >> 2, so a buffer of 16 bytes holds 4 suites. Only
        // a request above that takes the `wzg` path.
        if (_Newsize > (uint)(*((global::System.Int32*)((nint)a + 8)) - start) >> 2)
        {
            // The first word is read again after `wzg` instead of reusing `start`, because `wzg`
            // may change it. The copy's return value, one past the last element written, becomes
            // the new last word.
            global::Module1.wzg(a, _Newsize);
            *((global::System.Int32*)((nint)a + 4)) = (global::System.Int32)global::Module1.UninitializedCopyCryptoSuites(_First, _Newsize, (global::clientsdk.media.etCryptoSuite*)(*((global::System.Int32*)a)), (global::std.bil*)a);
            return;
        }
        // The current size in elements. It decides between the overwrite-then-append case and the
        // overwrite-and-shrink case.
        uint num = (uint)(*((global::System.Int32*)((nint)a + 4)) - start) >> 2;
        // Example: capacity 8, size 3, new size 5. The first 3 source suites go over the live
        // elements, the remaining 2 are placed after the old last, and the last word ends up at
        // first + 20 bytes.
        if (_Newsize > num)
        {
            // `last` marks where the overwrite part of the source ends: `_First` plus `num`
            // elements of 4 bytes each.
            global::clientsdk.media.etCryptoSuite* last = (global::clientsdk.media.etCryptoSuite*)((int)(num * 4U) + (nint)_First);
            global::Module1.oaj(_First, last, (global::clientsdk.media.etCryptoSuite*)start);
            _First = last;
            *((global::System.Int32*)((nint)a + 4)) = (global::System.Int32)global::Module1.UninitializedCopyCryptoSuites(_First, _Newsize - num, (global::clientsdk.media.etCryptoSuite*)(*((global::System.Int32*)((nint)a + 4))), (global::std.bil*)a);
            return;
        }
        // The new size fits within the current size. Example: size 5, new size 2. Eight bytes from
        // `_First` go to the front, and the last word becomes `start + 8`. The three elements left
        // past the new end are simply dropped.
        int num2 = (int)_Newsize * 4;
        global::clientsdk.media.etCryptoSuite* newlast = (global::clientsdk.media.etCryptoSuite*)(start + num2);
        global::Module1.oaj(_First, (global::clientsdk.media.etCryptoSuite*)(num2 + (nint)_First), (global::clientsdk.media.etCryptoSuite*)start);
        *((global::System.Int32*)((nint)a + 4)) = (global::System.Int32)newlast;
    }

    /// <summary>
    /// Returns `_Arg` unchanged.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* ForwardCryptoSuite(global::clientsdk.media.etCryptoSuite* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Appends `*b`. If the last word differs from the end-of-capacity word there is room, and
    /// `wzq` is called. Otherwise the buffer is full, and `wzr` is called with the current last
    /// position. The returned pointer is whatever that helper returns.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* EmplaceBackCryptoSuite(global::std.CryptoSuiteVector* a, global::clientsdk.media.etCryptoSuite* b)
    {
        global::System.UInt32 num = (global::System.UInt32)(*((global::System.Int32*)((nint)a + 4)));
        if (num != (global::System.UInt32)(*((global::System.Int32*)((nint)a + 8))))
        {
            return (global::clientsdk.media.etCryptoSuite*)global::Module1.wzq(a, b);
        }
        return (global::clientsdk.media.etCryptoSuite*)global::Module1.wzr(a, num, b);
    }

    /// <summary>
    /// Same branch as `EmplaceBackCryptoSuite`, using `wzt` when there is room and `wzu` when the
    /// last word equals the capacity end.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* EmplaceBackCryptoSuiteMoved(global::std.CryptoSuiteVector* a, global::clientsdk.media.etCryptoSuite* b)
    {
        global::System.UInt32 num = (global::System.UInt32)(*((global::System.Int32*)((nint)a + 4)));
        if (num != (global::System.UInt32)(*((global::System.Int32*)((nint)a + 8))))
        {
            return (global::clientsdk.media.etCryptoSuite*)global::Module1.wzt(a, b);
        }
        return (global::clientsdk.media.etCryptoSuite*)global::Module1.wzu(a, num, b);
    }

    /// <summary>
    /// Returns `_Val` unchanged; the vector is not emptied.
    /// </summary>
    internal unsafe static global::std.CryptoSuiteVector* MoveCryptoSuiteVector(global::std.CryptoSuiteVector* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The body is empty, so moving allocators has no effect here.
    /// </summary>
    internal unsafe static void MoveAssignCryptoSuiteAllocator(global::std.bil* _Left, global::std.bil* _Right)
    {
    }

    /// <summary>
    /// Zeroes the three words. This is the same empty state `InitCryptoSuiteVector` produces, and
    /// the tag argument is ignored.
    /// </summary>
    internal unsafe static global::std.bjv* InitCryptoSuiteVectorStorage(global::std.bjv* a, global::std._Zero_then_variadic_args_t A_0)
    {
        *((global::System.Int32*)a) = 0;
        *((global::System.Int32*)((nint)a + 4)) = 0;
        *((global::System.Int32*)((nint)a + 8)) = 0;
        return a;
    }

    /// <summary>
    /// Stores `_Ptr_` as the single 4-byte word at the start of `a`. Nothing else in the holder is
    /// written.
    /// </summary>
    internal unsafe static global::std.dqf* InitGuestCredentialProviderHolder(global::std.dqf* a, global::clientsdk.CHTTPGuestCredentialProvider* _Ptr_)
    {
        *((global::System.Int32*)((nint)a)) = ((global::System.Int32)_Ptr_);
        return a;
    }

    /// <summary>
    /// Returns `a` itself as the allocator. `AssignCryptoSuiteRange` likewise passes the vector
    /// pointer where an allocator is expected.
    /// </summary>
    internal unsafe static global::std.bil* GetCryptoSuiteAllocator(global::std.bil* a)
    {
        return a;
    }

    /// <summary>
    /// The body is empty, so calling it releases nothing.
    /// </summary>
    internal unsafe static void DestroyDqe(global::std.dqe* a)
    {
    }

    /// <summary>
    /// Computes the next capacity for a vector that must hold at least `_Newsize` suites. It grows
    /// by half the current capacity, takes the larger of that and `_Newsize`, and falls back to
    /// `nsl`'s value when growing would pass it. Example: capacity 4 and new size 5 give 4 + 2 = 6,
    /// which is larger than 5, so 6 is returned. Capacity 0 and new size 1 give 0, so 1 is
    /// returned.
    /// </summary>
    internal unsafe static uint CalculateCryptoSuiteGrowth(global::std.CryptoSuiteVector* a, uint _Newsize)
    {
        uint num = (uint)(*((global::System.Int32*)((nint)a + 8)) - *((global::System.Int32*)a)) >> 2;
        uint num2 = global::Module1.nsl(a);
        uint num4 = num >> 1;
        // Written as `num > num2 - num4` rather than `num + num4 > num2`, so the sum cannot wrap
        // around in `uint` arithmetic.
        if (num > num2 - num4)
        {
            return num2;
        }
        uint num5 = num4 + num;
        uint result;
        if (num5 < _Newsize)
        {
            result = _Newsize;
        }
        else
        {
            result = num5;
        }
        return result;
    }

    /// <summary>
    /// Capacity in elements: (end-of-capacity − first) &gt;&gt; 2. A zeroed vector returns 0.
    /// </summary>
    internal unsafe static uint GetCryptoSuiteVectorCapacity(global::std.CryptoSuiteVector* a)
    {
        return (uint)(*((global::System.Int32*)((nint)a + 8)) - *((global::System.Int32*)a)) >> 2;
    }

    /// <summary>
    /// Writes the object pointer into word 0 and the reference-count block pointer into word 1. The
    /// release helpers later read that same second word, at offset 4.
    /// </summary>
    internal unsafe static void SetGuestCredentialProviderPointer(global::std.CredentialProviderSharedPtr* a, global::clientsdk.CHTTPGuestCredentialProvider* _Px, global::std._Ref_count_base* _Rx)
    {
        *((global::System.Int32*)a) = ((global::System.Int32)_Px);
        *((global::System.Int32*)((nint)a + 4)) = ((global::System.Int32)_Rx);
    }

    /// <summary>
    /// Hands `_Count` suites from `_First` to `oaj` with destination `_Dest`. It returns `_Dest`
    /// plus `_Count` × 4 bytes, one past the last slot written, which `AssignCryptoSuiteRange`
    /// stores as the new last word. The allocator argument is not used.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* UninitializedCopyCryptoSuites(global::clientsdk.media.etCryptoSuite* _First, uint _Count, global::clientsdk.media.etCryptoSuite* _Dest, global::std.bil* _Al)
    {
        int num = (int)_Count * 4;
        global::Module1.oaj(_First, (global::clientsdk.media.etCryptoSuite*)(num + (nint)_First), _Dest);
        return (global::clientsdk.media.etCryptoSuite*)(num + (nint)_Dest);
    }

    /// <summary>
    /// Passes the half-open range `_First` to `_First` + `_Count` × 4 bytes, and `_Dest`, to `oaj`,
    /// and returns what `oaj` returns.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* CopyCryptoSuites(global::clientsdk.media.etCryptoSuite* _First, uint _Count, global::clientsdk.media.etCryptoSuite* _Dest)
    {
        return global::Module1.oaj(_First, (global::clientsdk.media.etCryptoSuite*)((int)(_Count * 4U) + (nint)_First), _Dest);
    }

    /// <summary>
    /// Same range and call as `CopyCryptoSuites`, with identical arithmetic.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* CopyCryptoSuitesUnchecked(global::clientsdk.media.etCryptoSuite* _First, uint _Count, global::clientsdk.media.etCryptoSuite* _Dest)
    {
        return global::Module1.oaj(_First, (global::clientsdk.media.etCryptoSuite*)((int)(_Count * 4U) + (nint)_First), _Dest);
    }

    /// <summary>
    /// Returns `_Arg` unchanged.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* GetCryptoSuitePointer(global::clientsdk.media.etCryptoSuite* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns `_Arg` unchanged; the suite stays readable at the source.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* MoveCryptoSuite(global::clientsdk.media.etCryptoSuite* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The body is empty, so calling it has no effect on the vector.
    /// </summary>
    internal unsafe static void OrphanCryptoSuiteRange(global::std.CryptoSuiteVector* a, global::clientsdk.media.etCryptoSuite* _Val, global::clientsdk.media.etCryptoSuite* _Val_ptr)
    {
    }

    /// <summary>
    /// Writes one 4-byte suite value from `_Val` into `_Obj`.
    /// </summary>
    internal unsafe static void ConstructCryptoSuite(global::clientsdk.media.etCryptoSuite* _Obj, global::clientsdk.media.etCryptoSuite* _Val)
    {
        *((global::System.Int32*)_Obj) = *((global::System.Int32*)_Val);
    }

    /// <summary>
    /// Same single-word write as `ConstructCryptoSuite`; the allocator argument is ignored.
    /// </summary>
    internal unsafe static void ConstructCryptoSuiteWithAllocator(global::std.bil* __unnamed000, global::clientsdk.media.etCryptoSuite* _Ptr, global::clientsdk.media.etCryptoSuite* _Val)
    {
        *((global::System.Int32*)((nint)_Ptr)) = *((global::System.Int32*)_Val);
    }

    /// <summary>
    /// Passes the range to `oaj`, then returns `_Dest` advanced by the number of whole 4-byte
    /// elements in the range. Example: a 12-byte range gives 3 elements, so the result is `_Dest +
    /// 12`.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* UninitializedMoveCryptoSuites(global::clientsdk.media.etCryptoSuite* _First, global::clientsdk.media.etCryptoSuite* _Last, global::clientsdk.media.etCryptoSuite* _Dest, global::std.bil* _Al)
    {
        global::Module1.oaj(_First, _Last, _Dest);
        return (global::clientsdk.media.etCryptoSuite*)(((nint)_Last - (nint)_First >> 2) * 4 + (nint)_Dest);
    }

    /// <summary>
    /// Reads the pointer stored at `_It` and returns it.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* DereferenceCryptoSuiteIterator(global::clientsdk.media.etCryptoSuite** _It)
    {
        return (global::clientsdk.media.etCryptoSuite*)(*((global::System.Int32*)_It));
    }

    /// <summary>
    /// Copies one suite value, in the same way as `ConstructCryptoSuite`.
    /// </summary>
    internal unsafe static void ConstructCryptoSuiteCopy(global::clientsdk.media.etCryptoSuite* _Obj, global::clientsdk.media.etCryptoSuite* _Val)
    {
        *((global::System.Int32*)_Obj) = *((global::System.Int32*)_Val);
    }

    /// <summary>
    /// Single-word copy into `_Ptr`; the allocator argument is unused.
    /// </summary>
    internal unsafe static void ConstructCryptoSuiteCopyWithAllocator(global::std.bil* __unnamed000, global::clientsdk.media.etCryptoSuite* _Ptr, global::clientsdk.media.etCryptoSuite* _Val)
    {
        *((global::System.Int32*)((nint)_Ptr)) = *((global::System.Int32*)_Val);
    }

    /// <summary>
    /// Returns `_Val` unchanged.
    /// </summary>
    internal unsafe static global::clientsdk.media.etCryptoSuite* ForwardCryptoSuiteValue(global::clientsdk.media.etCryptoSuite* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Placement form for the `ke` tag: allocates nothing and returns `_Where`.
    /// </summary>
    internal unsafe static void* @new(uint __unnamed000, void* _Where, global::ke.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        // The configuration begins with six one-byte flags at offsets 0 to 5. Each getter treats
        // any non-zero byte as true.
        return *((global::System.Byte*)a) != 0;
    }

    internal unsafe static void SetIpoEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)a) = bEnabled;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoFirstOptionEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 1)) != 0;
    }

    internal unsafe static void SetIpoFirstOptionEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)((nint)a + 1)) = bEnabled;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoSecondOptionEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 2)) != 0;
    }

    internal unsafe static void SetIpoSecondOptionEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)((nint)a + 2)) = bEnabled;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoCallLogServiceAvailable(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 3)) != 0;
    }

    internal unsafe static void SetIpoCallLogServiceAvailable(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bCallLogServiceAvailable)
    {
        *((global::System.Boolean*)((nint)a + 3)) = bCallLogServiceAvailable;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoConferenceControlsEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 4)) != 0;
    }

    internal unsafe static void SetIpoConferenceControlsEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bConferenceControlsEnabled)
    {
        *((global::System.Boolean*)((nint)a + 4)) = bConferenceControlsEnabled;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoCallRecordingEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 5)) != 0;
    }

    internal unsafe static void SetIpoCallRecordingEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bCallRecordingEnabled)
    {
        *((global::System.Boolean*)((nint)a + 5)) = bCallRecordingEnabled;
    }

    /// <summary>
    /// Returns an interior pointer to the server info embedded at offset 8. Changes made through it
    /// change this configuration directly.
    /// </summary>
    internal unsafe static global::clientsdk.CServerInfo* GetIpoServer(global::clientsdk.CIPOConfiguration* a)
    {
        return (global::clientsdk.CServerInfo*)((nint)a + 8);
    }

    /// <summary>
    /// Copies a server info in two steps. First the string at its start is passed to `jpk`. Then
    /// the 16-bit value at offset 24 and the byte at offset 26 are copied directly. Any other bytes
    /// of the server info are not copied.
    /// </summary>
    internal unsafe static void SetIpoServer(global::clientsdk.CIPOConfiguration* a, global::clientsdk.CServerInfo* server)
    {
        global::clientsdk.CServerInfo* ptr = (global::clientsdk.CServerInfo*)((nint)a + 8);
        global::Module1.jpk((global::std.StlString*)ptr, (global::std.StlString*)server);
        *((global::System.UInt16*)((nint)ptr + 24)) = *((global::System.UInt16*)((nint)server + 24));
        *((global::System.Boolean*)((nint)ptr + 26)) = *((global::System.Boolean*)((nint)server + 26));
    }

    /// <summary>
    /// Passes the credential field at offset 36 and `credentialProvider` to `jpf`.
    /// </summary>
    internal unsafe static void SetIpoCredentialProvider(global::clientsdk.CIPOConfiguration* a, global::std.CredentialProviderSharedPtr* credentialProvider)
    {
        global::std.CredentialProviderSharedPtr* p0 = (global::std.CredentialProviderSharedPtr*)((nint)a + 36);
        global::Module1.jpf(p0, credentialProvider);
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoMessagingEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        // True only when the word at offset 56 is exactly 1. Any other value, including ones
        // written elsewhere, reads as disabled.
        return (byte)((*((global::System.Int32*)((nint)a + 56)) == 1) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Maps the bool to 0 or 1 before storing, so a value written here always reads back the same
    /// way through `IsIpoMessagingEnabled`.
    /// </summary>
    internal unsafe static void SetIpoMessagingEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        int num;
        if (!bEnabled)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        global::clientsdk.CIPOConfiguration.etMessagingEnabled messagingEnabled = (global::clientsdk.CIPOConfiguration.etMessagingEnabled)num;
        *((global::System.Int32*)((nint)a + 56)) = (global::System.Int32)messagingEnabled;
    }

    /// <summary>
    /// Returns the string field at offset 60 itself, not a copy.
    /// </summary>
    internal unsafe static global::std.StlString* GetIpoFirstServerAddress(global::clientsdk.CIPOConfiguration* a)
    {
        return (global::std.StlString*)((nint)a + 60);
    }

    /// <summary>
    /// Passes the string at offset 60 and `sServer` to `jpk`.
    /// </summary>
    internal unsafe static void SetIpoFirstServerAddress(global::clientsdk.CIPOConfiguration* a, global::std.StlString* sServer)
    {
        global::std.StlString* p0 = (global::std.StlString*)((nint)a + 60);
        global::Module1.jpk(p0, sServer);
    }

    /// <summary>
    /// Returns the string field at offset 84 itself.
    /// </summary>
    internal unsafe static global::std.StlString* GetIpoSecondServerAddress(global::clientsdk.CIPOConfiguration* a)
    {
        return (global::std.StlString*)((nint)a + 84);
    }

    /// <summary>
    /// Passes the string at offset 84 and `sServer` to `jpk`.
    /// </summary>
    internal unsafe static void SetIpoSecondServerAddress(global::clientsdk.CIPOConfiguration* a, global::std.StlString* sServer)
    {
        global::std.StlString* p0 = (global::std.StlString*)((nint)a + 84);
        global::Module1.jpk(p0, sServer);
    }

    /// <summary>
    /// Uses `jpf` on the second credential field at offset 108, which is separate from the one at
    /// offset 36.
    /// </summary>
    internal unsafe static void SetIpoSecondCredentialProvider(global::clientsdk.CIPOConfiguration* a, global::std.CredentialProviderSharedPtr* credentialProvider)
    {
        global::std.CredentialProviderSharedPtr* p0 = (global::std.CredentialProviderSharedPtr*)((nint)a + 108);
        global::Module1.jpf(p0, credentialProvider);
    }

    /// <summary>
    /// The reconnect intervals are two adjacent 16-bit fields, at offsets 116 and 118. Nothing here
    /// checks that the initial value is no greater than the maximum.
    /// </summary>
    internal unsafe static global::System.UInt16 GetIpoInitialReconnectInterval(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.UInt16*)((nint)a + 116));
    }

    internal unsafe static global::System.UInt16 GetIpoMaxReconnectInterval(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.UInt16*)((nint)a + 118));
    }

    /// <summary>
    /// Stores the 16-bit value at offset 116 as given.
    /// </summary>
    internal unsafe static void SetIpoInitialReconnectInterval(global::clientsdk.CIPOConfiguration* a, global::System.UInt16 unInitialReconnectInterval)
    {
        *((global::System.UInt16*)((nint)a + 116)) = unInitialReconnectInterval;
    }

    /// <summary>
    /// Stores the 16-bit value at offset 118 as given.
    /// </summary>
    internal unsafe static void SetIpoMaxReconnectInterval(global::clientsdk.CIPOConfiguration* a, global::System.UInt16 unMaxReconnectInterval)
    {
        *((global::System.UInt16*)((nint)a + 118)) = unMaxReconnectInterval;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoThirdOptionEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        // Another run of one-byte flags starts at offset 173. Any non-zero byte reads as true.
        return *((global::System.Byte*)((nint)a + 173)) != 0;
    }

    internal unsafe static void SetIpoThirdOptionEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)((nint)a + 173)) = bEnabled;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoFourthOptionEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 174)) != 0;
    }

    internal unsafe static void SetIpoFourthOptionEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)((nint)a + 174)) = bEnabled;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoFifthOptionEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 175)) != 0;
    }

    internal unsafe static void SetIpoFifthOptionEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)((nint)a + 175)) = bEnabled;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsIpoCallHandoverEnabled(global::clientsdk.CIPOConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 176)) != 0;
    }

    internal unsafe static void SetIpoCallHandoverEnabled(global::clientsdk.CIPOConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bCallHandoverEnabled)
    {
        *((global::System.Boolean*)((nint)a + 176)) = bCallHandoverEnabled;
    }

    /// <summary>
    /// Placement form for the `cx` tag: allocates nothing and returns `_Where`.
    /// </summary>
    internal unsafe static void* @new(uint __unnamed000, void* _Where, global::cx.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsLdapEnabled(global::clientsdk.CLDAPConfiguration* a)
    {
        return *((global::System.Byte*)a) != 0;
    }

    internal unsafe static void SetLdapEnabled(global::clientsdk.CLDAPConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)a) = bEnabled;
    }

    /// <summary>
    /// Returns an interior pointer to the server info at offset 4. Its layout matches the one
    /// handled by `SetIpoServer`.
    /// </summary>
    internal unsafe static global::clientsdk.CServerInfo* GetLdapServer(global::clientsdk.CLDAPConfiguration* a)
    {
        return (global::clientsdk.CServerInfo*)((nint)a + 4);
    }

    /// <summary>
    /// Same two-step copy as `SetIpoServer`, but at offset 4: the string via `jpk`, then the 16-bit
    /// field at offset 24 and the byte at offset 26.
    /// </summary>
    internal unsafe static void SetLdapServer(global::clientsdk.CLDAPConfiguration* a, global::clientsdk.CServerInfo* server)
    {
        global::clientsdk.CServerInfo* ptr = (global::clientsdk.CServerInfo*)((nint)a + 4);
        global::Module1.jpk((global::std.StlString*)ptr, (global::std.StlString*)server);
        *((global::System.UInt16*)((nint)ptr + 24)) = *((global::System.UInt16*)((nint)server + 24));
        *((global::System.Boolean*)((nint)ptr + 26)) = *((global::System.Boolean*)((nint)server + 26));
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean GetLdapUseImDomain(global::clientsdk.CLDAPConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 64)) != 0;
    }

    internal unsafe static void SetLdapUseImDomain(global::clientsdk.CLDAPConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bUseIMDomain)
    {
        *((global::System.Boolean*)((nint)a + 64)) = bUseIMDomain;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean GetLdapGssBind(global::clientsdk.CLDAPConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 92)) != 0;
    }

    internal unsafe static void SetLdapGssBind(global::clientsdk.CLDAPConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bGSSBind)
    {
        *((global::System.Boolean*)((nint)a + 92)) = bGSSBind;
    }

    /// <summary>
    /// Reads the `Int32` at offset 96 and casts it to the enum, with no range check.
    /// </summary>
    internal unsafe static global::clientsdk.etLDAPDirectoryType GetLdapDirectoryType(global::clientsdk.CLDAPConfiguration* a)
    {
        return (global::clientsdk.etLDAPDirectoryType)(*((global::System.Int32*)((nint)a + 96)));
    }

    internal unsafe static void SetLdapDirectoryType(global::clientsdk.CLDAPConfiguration* a, global::clientsdk.etLDAPDirectoryType eDirectoryType)
    {
        *((global::System.Int32*)((nint)a + 96)) = (global::System.Int32)eDirectoryType;
    }

    internal unsafe static global::clientsdk.etLDAPScopeType GetLdapSearchScope(global::clientsdk.CLDAPConfiguration* a)
    {
        return (global::clientsdk.etLDAPScopeType)(*((global::System.Int32*)((nint)a + 100)));
    }

    internal unsafe static void SetLdapSearchScope(global::clientsdk.CLDAPConfiguration* a, global::clientsdk.etLDAPScopeType eSearchScopeType)
    {
        *((global::System.Int32*)((nint)a + 100)) = (global::System.Int32)eSearchScopeType;
    }

    /// <summary>
    /// Reads offset 104 and reinterprets the signed word as `uint`.
    /// </summary>
    internal unsafe static uint GetLdapSearchTimeout(global::clientsdk.CLDAPConfiguration* a)
    {
        return (uint)(*((global::System.Int32*)((nint)a + 104)));
    }

    /// <summary>
    /// Stores the value at offset 104 with a bit-preserving cast, so `GetLdapSearchTimeout` returns
    /// exactly what was set.
    /// </summary>
    internal unsafe static void SetLdapSearchTimeout(global::clientsdk.CLDAPConfiguration* a, uint unSearchTimeoutInSeconds)
    {
        *((global::System.Int32*)((nint)a + 104)) = (global::System.Int32)unSearchTimeoutInSeconds;
    }

    /// <summary>
    /// Reads offset 108 and reinterprets it as `uint`.
    /// </summary>
    internal unsafe static uint GetLdapMaxEntries(global::clientsdk.CLDAPConfiguration* a)
    {
        return (uint)(*((global::System.Int32*)((nint)a + 108)));
    }

    internal unsafe static void SetLdapMaxEntries(global::clientsdk.CLDAPConfiguration* a, uint unMaxEntries)
    {
        *((global::System.Int32*)((nint)a + 108)) = (global::System.Int32)unMaxEntries;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static global::System.Boolean IsLdapSecondOptionEnabled(global::clientsdk.CLDAPConfiguration* a)
    {
        return *((global::System.Byte*)((nint)a + 112)) != 0;
    }

    internal unsafe static void SetLdapSecondOptionEnabled(global::clientsdk.CLDAPConfiguration* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean bEnabled)
    {
        *((global::System.Boolean*)((nint)a + 112)) = bEnabled;
    }

    /// <summary>
    /// Placement form for the `jy` tag: allocates nothing and returns `_Where`.
    /// </summary>
    internal unsafe static void* @new(uint __unnamed000, void* _Where, global::jy.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal unsafe static void ReleaseDqh(global::std.dqh* a)
    {
        // The second word may be zero, meaning nothing is held. ReleaseSharedControlBlock is called only when it is
        // non-zero.
        uint num = (uint)(*((global::System.Int32*)((nint)a + 4)));
        if (num != 0U)
        {
            global::Module1.ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// First releases the control block in the second word, if it is non-zero, as `ReleaseDqh`
    /// does. Bit 0 of `A_0` then decides whether `delete` is also called on `a` with 8. For
    /// example, `A_0 = 1` releases and deletes, while `A_0 = 0` only releases. `a` is returned in
    /// both cases.
    /// </summary>
    internal unsafe static void* DeleteDqh(global::std.dqh* a, uint A_0)
    {
        uint num = (uint)(*((global::System.Int32*)((nint)a + 4)));
        if (num != 0U)
        {
            global::Module1.ReleaseSharedControlBlock(num);
        }
        if ((A_0 & 1U) != 0U)
        {
            global::Module1.delete(a, 8U);
        }
        return a;
    }

    /// <summary>
    /// Releases the block in the second word through `ReleaseSharedControlBlock`, skipping the call
    /// when the word is zero.
    /// </summary>
    internal unsafe static void ReleaseDqi(global::std.dqi* a)
    {
        uint num = (uint)(*((global::System.Int32*)((nint)a + 4)));
        if (num != 0U)
        {
            global::Module1.ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Both words start at zero, which makes ReleaseDqi skip ReleaseSharedControlBlock on an object that was never
    /// filled.
    /// </summary>
    internal unsafe static global::std.dqi* InitDqi(global::std.dqi* a)
    {
        *((global::System.Int32*)a) = 0;
        *((global::System.Int32*)((nint)a + 4)) = 0;
        return a;
    }

    /// <summary>
    /// Word 0 holds the response pointer and word 1 holds the block pointer that `ReleaseDqh`
    /// releases. This returns word 0 as it is, which may be null.
    /// </summary>
    internal unsafe static global::clientsdk.IMessagingLeaveConversationResponse* GetDqhResponse(global::std.dqh* a)
    {
        return (global::clientsdk.IMessagingLeaveConversationResponse*)(*((global::System.Int32*)a));
    }

    /// <summary>
    /// Returns word 0 of a `dqi`, which `InitDqi` leaves as null.
    /// </summary>
    internal unsafe static global::clientsdk.IMessagingLeaveConversationResponse* GetDqiResponse(global::std.dqi* a)
    {
        return (global::clientsdk.IMessagingLeaveConversationResponse*)(*((global::System.Int32*)a));
    }

    /// <summary>
    /// Placement-delete for the `jp` tag. Its body is empty, so it frees nothing.
    /// </summary>
    internal unsafe static void delete(void* A_0, void* A_1, global::jp.__clr_placement_new_t A_2)
    { }

    /// <summary>
    /// Placement form for the `jp` tag: allocates nothing and returns `_Where`.
    /// </summary>
    internal unsafe static void* @new(uint __unnamed000, void* _Where, global::jp.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
}
