internal partial class Module1
{

    /// <summary>
    /// Returns the pointer it is given unchanged, so callers get back the same address. No copy or
    /// conversion takes place.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.mm.__l2.ddq* tsv(Galdevia.ClientServices.mm.__l2.ddq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Hands _Obj to tju unchanged, with _Arg1 converted through toh and arg2 through tob. The
    /// result and error pointers go through untouched, so whatever tju writes lands in the caller's
    /// storage.
    /// </summary>
    internal static unsafe void tsw(Galdevia.ClientServices.mm.__l2.ddq* _Obj, ddx* _Arg1, def* arg2, std.bsq* result, std.bst* error)
    {
        tju(_Obj, toh(_Arg1), tob(arg2), result, error);
    }

    internal static unsafe Galdevia.ClientServices.mm.__l2.ddq* tsx(Galdevia.ClientServices.mm.__l2.ddq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mn.__l2.ddm* tsz(Galdevia.ClientServices.mn.__l2.ddm* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same forwarding shape as tsw, but for the ddm object and with tjq as the target. _Arg1 still
    /// goes through toh and arg2 through tob.
    /// </summary>
    internal static unsafe void tta(Galdevia.ClientServices.mn.__l2.ddm* _Obj, ddx* _Arg1, def* arg2, std.bsq* result, std.bst* error)
    {
        tjq(_Obj, toh(_Arg1), tob(arg2), result, error);
    }

    internal static unsafe Galdevia.ClientServices.mn.__l2.ddm* ttb(Galdevia.ClientServices.mn.__l2.ddm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe lh.__l2.ddk* ttd(lh.__l2.ddk* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards the object to tjn and returns nothing. Any effect comes from tjn alone.
    /// </summary>
    internal static unsafe void tte(lh.__l2.ddk* _Obj)
    {
        tjn(_Obj);
    }

    internal static unsafe lh.__l2.ddk* ttf(lh.__l2.ddk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mt.__l2.ddj* tth(Galdevia.ClientServices.mt.__l2.ddj* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns whatever tjj produces for the object, so the ddh value is built entirely by tjj.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.ddh tti(Galdevia.ClientServices.mt.__l2.ddj* _Obj)
    {
        return tjj(_Obj);
    }

    internal static unsafe Galdevia.ClientServices.mt.__l2.ddj* ttj(Galdevia.ClientServices.mt.__l2.ddj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Move-constructs an 8-byte, two-word object. Self is first zeroed, then gets source's two
    /// words, and then source is zeroed. For example, a source holding {A, B} leaves self as {A, B}
    /// and source as {0, 0}, so only self now holds those words.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.mt.__l2.ddj* agux(Galdevia.ClientServices.mt.__l2.ddj* self, Galdevia.ClientServices.mt.__l2.ddj* source)
    {
        *(int*)self = 0;
        // The second 32-bit word sits 4 bytes after the first. The same offset is applied to
        // source below.
        Galdevia.ClientServices.mt.__l2.ddj* ptr =
        (Galdevia.ClientServices.mt.__l2.ddj*)(unchecked(checked((nint)self + (nint)4)));
        *(int*)ptr = 0;
        *(int*)self = *(int*)source;
        *(int*)ptr = *(int*)(checked((nint)source + (nint)4));
        *(int*)source = 0;
        *(int*)(checked((nint)source + (nint)4)) = 0;
        return self;
    }

    internal static unsafe std.dec* ttl(std.dec* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment shape that never reads other. Self's contents stay exactly as they were and the
    /// same address is returned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Galdevia.ClientServices.mo.__l2.ddr* ttm(Galdevia.ClientServices.mo.__l2.ddr* self, Galdevia.ClientServices.mo.__l2.ddr* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Galdevia.ClientServices.mm.__l2.ddq* ttn(Galdevia.ClientServices.mm.__l2.ddq* self, Galdevia.ClientServices.mm.__l2.ddq* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Galdevia.ClientServices.mn.__l2.ddm* tto(Galdevia.ClientServices.mn.__l2.ddm* self, Galdevia.ClientServices.mn.__l2.ddm* other)
    {
        return self;
    }

    /// <summary>
    /// Runs ttx on the object before any freeing, so teardown still sees valid memory. The 56-byte
    /// block is released only when _Dealloc is true, which lets the same routine serve both
    /// in-place destruction and destroy-and-free.
    /// </summary>
    internal static unsafe void ttp(std.deq* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        ttx(self);
        if (_Dealloc)
        {
            // 56 is the block size handed to delete for this object. It must match the size the
            // object was allocated with.
            Module1.delete((void*)self, 56u);
        }
    }

    /// <summary>
    /// Returns the address 8 bytes past self, where the payload used by tts and ttu begins. For
    /// example, self at 1000 yields 1008.
    /// </summary>
    internal static unsafe void* ttq(std.deq* self)
    {
        return (void*)(unchecked(checked((nint)self + (nint)8)));
    }

    /// <summary>
    /// Treats the region at offset 8 as a dee object and lets tmr fill result and error from it.
    /// </summary>
    internal static unsafe void tts(std.deq* self, std.bsq* result, std.bst* error)
    {
        tmr((j.__l2.dee*)(unchecked(checked((nint)self + (nint)8))), result, error);
    }

    /// <summary>
    /// Ignores both arguments and always returns null.
    /// </summary>
    internal static unsafe std.ded* ttt(std.deq* self, void* _Where)
    {
        return null;
    }

    /// <summary>
    /// Asks tun for the value held by the region at offset 8 and reinterprets that pointer as ded.
    /// </summary>
    internal static unsafe std.ded* ttu(std.deq* self, void* _Where)
    {
        return (std.ded*)(tun((j.__l2.dee*)(unchecked(checked((nint)self + (nint)8)))));
    }

    /// <summary>
    /// Bit 0 of flags decides freeing. For example, flags 3 runs ttx and then frees the 56 bytes,
    /// while flags 2 only runs ttx. The original address is returned either way, so callers must
    /// not dereference it when bit 0 was set.
    /// </summary>
    internal static unsafe void* ttw(std.deq* self, uint flags)
    {
        ttx(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete((void*)self, 56u);
        }
        return (void*)self;
    }

    /// <summary>
    /// Puts both words to zero, giving the empty state that tvk-style checks read as 'no value'.
    /// </summary>
    internal static unsafe std.bsq* pes(std.bsq* self)
    {
        *(int*)self = 0;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = 0;
        return self;
    }

    /// <summary>
    /// Clears only the 32-bit field at offset 36 and leaves every other byte as it was. The where
    /// argument is not read.
    /// </summary>
    internal static unsafe std.ddo* tty(std.ddo* self, void* where)
    {
        *(int*)(unchecked(checked((nint)self + (nint)36))) = 0;
        return self;
    }

    /// <summary>
    /// Always reports true, whatever object is passed.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ttz(j.__l2.dee* _Arg)
    {
        return true;
    }

    /// <summary>
    /// The guard's first word holds the address of a 56-byte block, or 0 once ownership has been
    /// given away. A nonzero value is freed, so a guard that is released or never filled frees
    /// nothing.
    /// </summary>
    internal static unsafe void tub(std.nw.__l2._Guard_type* self)
    {
        uint num = *(uint*)self;
        if ((num != 0u))
        {
            Module1.delete((void*)num, 56u);
        }
    }

    internal static unsafe std.wh* tuc(std.wh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wh* tue(std.wh* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Appends by move. The word at offset 4 of self is a cursor to the next free 8-byte slot. The
    /// slot is zeroed, given source's two words, and source is emptied. The cursor then advances by
    /// 8, so a cursor at 200 fills bytes 200 to 207 and becomes 208. No capacity check is made
    /// here, so the caller must ensure a free slot exists.
    /// </summary>
    internal static unsafe void tuf(std.dek* self, std.wh* source)
    {
        // Reads the cursor address into ptr. This is the slot that receives the moved pair.
        std.wh* ptr = (std.wh*)(*(int*)(unchecked(checked((nint)self + (nint)4))));
        *(int*)ptr = 0;
        *(int*)(unchecked(checked((nint)ptr + (nint)4))) = 0;
        *(int*)ptr = *(int*)source;
        *(int*)(unchecked(checked((nint)ptr + (nint)4))) = *(int*)(unchecked(checked((nint)source + (nint)4)));
        *(int*)source = 0;
        *(int*)(unchecked(checked((nint)source + (nint)4))) = 0;
        *(int*)(unchecked(checked((nint)self + (nint)4))) =  *(int*)(unchecked(checked((nint)self + (nint)4))) + (int)8;
    }

    internal static unsafe Galdevia.ClientServices.mo.__l2.ddr* tug(Galdevia.ClientServices.mo.__l2.ddr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mm.__l2.ddq* tuh(Galdevia.ClientServices.mm.__l2.ddq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mn.__l2.ddm* tui(Galdevia.ClientServices.mn.__l2.ddm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe lh.__l2.ddk* tuj(lh.__l2.ddk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mt.__l2.ddj* tuk(Galdevia.ClientServices.mt.__l2.ddj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe j.__l2.dee* tul(j.__l2.dee* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards straight to tmr, the same call tts makes on the offset-8 region. It gives callers
    /// that already hold a dee pointer a direct route.
    /// </summary>
    internal static unsafe void tum(j.__l2.dee* _Obj, std.bsq* _Arg1, std.bst* error)
    {
        tmr(_Obj, _Arg1, error);
    }

    /// <summary>
    /// Same release rule as tub. A nonzero first word is the address of a 56-byte block to free,
    /// and zero means nothing is owned.
    /// </summary>
    internal static unsafe void tuo(std.nv.__l2._Guard_type* self)
    {
        uint num = *(uint*)self;
        if ((num != 0u))
        {
            Module1.delete((void*)num, 56u);
        }
    }

    internal static unsafe j.__l2.dee* tuq(j.__l2.dee* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ded* tus(std.ded* self)
    {
        return self;
    }

    /// <summary>
    /// Pairs with the placement new below. It releases nothing because the memory belongs to
    /// whoever supplied _Where.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, fn.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Builds in caller-supplied storage. The size is not used and the object lives exactly at
    /// _Where.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, fn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The first 32-bit word of self is a GCHandle value stored by tvh. It is turned back into a
    /// handle and the target is cast to WeakReference&lt;ContactGroup&gt;. It must only be called
    /// between tvh and tvg, because tvg frees the handle and zeroes the word.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.ContactGroup> tvf(dew* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        return (System.WeakReference<Galdevia.ClientServices.ContactGroup>)gchandle.Target;
    }

    /// <summary>
    /// Freeing the handle lets the WeakReference object be collected. Zeroing the slot afterwards
    /// marks it empty, so a later read cannot reuse a freed handle value.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void tvg(dew* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// GCHandle.Alloc with no type makes a normal handle. This keeps the WeakReference object
    /// itself alive, while the ContactGroup it points to stays collectable. The slot is one 32-bit
    /// word, so this layout relies on handle values fitting in 32 bits.
    /// </summary>
    internal static unsafe dew* tvh(dew* self, System.WeakReference<Galdevia.ClientServices.ContactGroup> target)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    internal static unsafe void* @new(uint size, void* _Where, em.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// True when the first word, the stored object pointer, is nonzero, and false for the empty
    /// state set by pes-style zeroing.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool tvk(std.bsu* self)
    {
        return (((*(int*)self) == 0) ? 0 : 1) != 0;
    }

    /// <summary>
    /// The second word holds a shared control block, or 0. ReleaseSharedControlBlock runs only for
    /// a nonzero value, so an empty pointer releases nothing.
    /// </summary>
    internal static unsafe void tvl(std.bsu* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Destruction for aqy delegates to tvr. The aqz and ara variants below follow the same pattern
    /// with tvs and tvt.
    /// </summary>
    internal static unsafe void tvm(std.aqy* self)
    {
        tvr(self);
    }

    internal static unsafe void tvn(std.aqz* self)
    {
        tvs(self);
    }

    internal static unsafe void tvo(std.ara* self)
    {
        tvt(self);
    }

    /// <summary>
    /// Same release rule as tvl, applied to dex: the control block lives at offset 4 and is
    /// released only when nonzero.
    /// </summary>
    internal static unsafe void tvp(std.dex* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Returns the stored object pointer in the first word as an IContactLimits pointer, without
    /// touching the control block at offset 4.
    /// </summary>
    internal static unsafe clientsdk.IContactLimits* tvq(std.dex* self)
    {
        return (clientsdk.IContactLimits*)(*(int*)self);
    }

    /// <summary>
    /// Reinterprets self at the same address as the aux view. The five routines that follow do the
    /// same for their own pairs of types, so no data moves.
    /// </summary>
    internal static unsafe std.aux* tvu(std.aqy* self)
    {
        return (std.aux*)self;
    }

    internal static unsafe std.auy* tvw(std.aqz* self)
    {
        return (std.auy*)self;
    }

    internal static unsafe std.auz* tvy(std.ara* self)
    {
        return (std.auz*)self;
    }

    internal static unsafe std.aux* twa(std.avv* self)
    {
        return (std.aux*)self;
    }

    internal static unsafe std.auy* twb(std.avw* self)
    {
        return (std.auy*)self;
    }

    internal static unsafe std.auz* twc(std.avx* self)
    {
        return (std.auz*)self;
    }

    /// <summary>
    /// Same read as tvq, applied to bsu: the first word is the stored IContactLimits pointer.
    /// </summary>
    internal static unsafe clientsdk.IContactLimits* twd(std.bsu* self)
    {
        return (clientsdk.IContactLimits*)(*(int*)self);
    }

    /// <summary>
    /// Copies a native vector of phone-number types into a new managed array. The vector keeps
    /// begin at offset 0 and end at offset 4.
    /// </summary>
    internal static unsafe void twe(std.ara* native, ref Galdevia.ClientServices.ContactPhoneNumberType[] @managed)
    {
        // Subtraction binds tighter than the shift, so the count is (end - begin) >> 2 for 4-byte
        // elements. For example, begin 100 and end 112 give 3 items, and equal pointers give a
        // zero-length array.
        uint num = (uint)(*(int*)(unchecked(checked((nint)native + (nint)4))) - *(int*)native >> 2);
        @managed = new Galdevia.ClientServices.ContactPhoneNumberType[num];
        uint num2 = 0u;
        clientsdk.etContactPhoneNumberType* ptr = (clientsdk.etContactPhoneNumberType*)(*(int*)native);
        clientsdk.etContactPhoneNumberType* ptr2 = (clientsdk.etContactPhoneNumberType*)(*(int*)(unchecked(checked((nint)native + (nint)4))));
        // The loop is do-while, so this test keeps an empty range from reading one element past
        // end.
        if (ptr != ptr2)
        {
            do
            {
                ref Galdevia.ClientServices.ContactPhoneNumberType item = ref @managed[num2];
                // Each 4-byte native value is reused as the managed enum value, so the two enums
                // must share numeric values.
                item = (Galdevia.ClientServices.ContactPhoneNumberType)(*(int*)ptr);
                num2 += 1u;
                ptr = (clientsdk.etContactPhoneNumberType*)(unchecked(checked((nint)ptr + (nint)4)));
            }
            while (ptr != ptr2);
        }
    }

    /// <summary>
    /// Same copy as twe for e-mail address types: the count comes from (end - begin) &gt;&gt; 2,
    /// the array is sized first, and the loop is skipped when begin equals end.
    /// </summary>
    internal static unsafe void twf(std.aqz* native, ref Galdevia.ClientServices.ContactEmailAddressType[] @managed)
    {
        uint num = (uint)(*(int*)(unchecked(checked((nint)native + (nint)4))) - *(int*)native >> 2);
        @managed = new Galdevia.ClientServices.ContactEmailAddressType[num];
        uint num2 = 0u;
        clientsdk.etContactEmailAddressType* ptr = (clientsdk.etContactEmailAddressType*)(*(int*)native);
        clientsdk.etContactEmailAddressType* ptr2 = (clientsdk.etContactEmailAddressType*)(*(int*)(unchecked(checked((nint)native + (nint)4))));
        if (ptr != ptr2)
        {
            do
            {
                ref Galdevia.ClientServices.ContactEmailAddressType item = ref @managed[num2];
                item = (Galdevia.ClientServices.ContactEmailAddressType)(*(int*)ptr);
                num2 += 1u;
                ptr = (clientsdk.etContactEmailAddressType*)(unchecked(checked((nint)ptr + (nint)4)));
            }
            while (ptr != ptr2);
        }
    }

    /// <summary>
    /// Same copy again for search scopes. The managed array length always equals the number of
    /// 4-byte elements between begin and end.
    /// </summary>
    internal static unsafe void twg(std.aqy* native, ref Galdevia.ClientServices.SearchScopeType[] @managed)
    {
        uint num = (uint)(*(int*)(unchecked(checked((nint)native + (nint)4))) - *(int*)native >> 2);
        @managed = new Galdevia.ClientServices.SearchScopeType[num];
        uint num2 = 0u;
        clientsdk.etContactSearchScope* ptr = (clientsdk.etContactSearchScope*)(*(int*)native);
        clientsdk.etContactSearchScope* ptr2 = (clientsdk.etContactSearchScope*)(*(int*)(unchecked(checked((nint)native + (nint)4))));
        if (ptr != ptr2)
        {
            do
            {
                ref Galdevia.ClientServices.SearchScopeType item = ref @managed[num2];
                item = (Galdevia.ClientServices.SearchScopeType)(*(int*)ptr);
                num2 += 1u;
                ptr = (clientsdk.etContactSearchScope*)(unchecked(checked((nint)ptr + (nint)4)));
            }
            while (ptr != ptr2);
        }
    }

    /// <summary>
    /// Accepts a range and its allocator and does no work on them. The two overloads below do the
    /// same for the other element types.
    /// </summary>
    internal static unsafe void twh(clientsdk.etContactSearchScope* _First, clientsdk.etContactSearchScope* _Last, std.aux* _Al)
    {
    }

    internal static unsafe void twi(clientsdk.etContactEmailAddressType* _First, clientsdk.etContactEmailAddressType* _Last, std.auy* _Al)
    {
    }

    internal static unsafe void twj(clientsdk.etContactPhoneNumberType* _First, clientsdk.etContactPhoneNumberType* _Last, std.auz* _Al)
    {
    }

    /// <summary>
    /// Element count of the scope vector, computed the same way as in twg: (end - begin) &gt;&gt;
    /// 2.
    /// </summary>
    internal static unsafe uint twk(std.aqy* self)
    {
        return (uint)(*(int*)(unchecked(checked((nint)self + (nint)4))) - *(int*)self >> 2);
    }

    /// <summary>
    /// The end pointer, read from offset 4. It is one past the last element and must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe clientsdk.etContactSearchScope* twl(std.aqy* self)
    {
        return (clientsdk.etContactSearchScope*)(*(int*)(unchecked(checked((nint)self + (nint)4))));
    }

    /// <summary>
    /// The begin pointer, read from offset 0. When it equals twl's result, the vector is empty.
    /// </summary>
    internal static unsafe clientsdk.etContactSearchScope* twm(std.aqy* self)
    {
        return (clientsdk.etContactSearchScope*)(*(int*)self);
    }

    /// <summary>
    /// Count, end (offset 4) and begin (offset 0) for the e-mail type vector, using the same layout
    /// as the scope accessors above.
    /// </summary>
    internal static unsafe uint twn(std.aqz* self)
    {
        return (uint)(*(int*)(unchecked(checked((nint)self + (nint)4))) - *(int*)self >> 2);
    }

    internal static unsafe clientsdk.etContactEmailAddressType* two(std.aqz* self)
    {
        return (clientsdk.etContactEmailAddressType*)(*(int*)(unchecked(checked((nint)self + (nint)4))));
    }

    internal static unsafe clientsdk.etContactEmailAddressType* twp(std.aqz* self)
    {
        return (clientsdk.etContactEmailAddressType*)(*(int*)self);
    }

    /// <summary>
    /// Count, end (offset 4) and begin (offset 0) for the phone type vector, using the same layout.
    /// </summary>
    internal static unsafe uint twq(std.ara* self)
    {
        return (uint)(*(int*)(unchecked(checked((nint)self + (nint)4))) - *(int*)self >> 2);
    }

    internal static unsafe clientsdk.etContactPhoneNumberType* twr(std.ara* self)
    {
        return (clientsdk.etContactPhoneNumberType*)(*(int*)(unchecked(checked((nint)self + (nint)4))));
    }

    internal static unsafe clientsdk.etContactPhoneNumberType* tws(std.ara* self)
    {
        return (clientsdk.etContactPhoneNumberType*)(*(int*)self);
    }

    /// <summary>
    /// Single-value conversions mapping each native enum to its managed counterpart by numeric
    /// value. These are the same casts the array copies perform per element.
    /// </summary>
    internal static void twt(clientsdk.etContactPhoneNumberType native, ref Galdevia.ClientServices.ContactPhoneNumberType @managed)
    {
        @managed = (Galdevia.ClientServices.ContactPhoneNumberType)native;
    }

    internal static void twu(clientsdk.etContactEmailAddressType native, ref Galdevia.ClientServices.ContactEmailAddressType @managed)
    {
        @managed = (Galdevia.ClientServices.ContactEmailAddressType)native;
    }

    internal static void twv(clientsdk.etContactSearchScope native, ref Galdevia.ClientServices.SearchScopeType @managed)
    {
        @managed = (Galdevia.ClientServices.SearchScopeType)native;
    }

    internal static unsafe clientsdk.etContactSearchScope* tww(clientsdk.etContactSearchScope* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe clientsdk.etContactEmailAddressType* twx(clientsdk.etContactEmailAddressType* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe clientsdk.etContactPhoneNumberType* twy(clientsdk.etContactPhoneNumberType* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void delete(void* pointer, void* where, bm.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(uint size, void* _Where, bm.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Contact counterpart of tvf. The first word is a GCHandle from txk, and its target is cast to
    /// WeakReference&lt;Contact&gt;. Valid only until txj frees it.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.Contact> txi(dey* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        return (System.WeakReference<Galdevia.ClientServices.Contact>)gchandle.Target;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the empty value 0 can be recognised afterwards.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void txj(dey* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Allocates a normal handle that keeps the WeakReference alive but not the Contact. The handle
    /// is stored in a 32-bit slot.
    /// </summary>
    internal static unsafe dey* txk(dey* self, System.WeakReference<Galdevia.ClientServices.Contact> target)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    internal static unsafe void* @new(uint size, void* _Where, ey.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* @new(uint size, void* _Where, cp.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The search scope is the 32-bit field at offset 88 of the request, read as the native scope
    /// enum.
    /// </summary>
    internal static unsafe clientsdk.etContactSearchScope txw(clientsdk.CContactSearchRequest* self)
    {
        return (clientsdk.etContactSearchScope)(*(int*)(unchecked(checked((nint)self + (nint)88))));
    }

    /// <summary>
    /// Views the request's own address as dfh, with no offset, so the dfh data starts at the
    /// beginning of the request.
    /// </summary>
    internal static unsafe std.dfh* txx(clientsdk.CResolveContactRequest* self)
    {
        return (std.dfh*)self;
    }

    /// <summary>
    /// Unlike the sibling releasers, this one finds the control block at offset 8 (4 + 4) and
    /// releases it only when nonzero.
    /// </summary>
    internal static unsafe void tyf(std.dfn* self)
    {
        uint num = *(uint*)(checked((nint)self + (nint)4 + (nint)4));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Destroys dfs by handing the same address to uda as a dgw. The next two routines do the same
    /// for their types with udd and ucw.
    /// </summary>
    internal static unsafe void tyi(std.dfs* self)
    {
        uda((std.dgw*)self);
    }

    internal static unsafe void tyj(std.dft* self)
    {
        udd((std.dgx*)self);
    }

    internal static unsafe void tyl(std.dfw* self)
    {
        ucw((std.dgu*)self);
    }

    /// <summary>
    /// Reports completion of a contact action. With no handler there is nothing to do. A nonzero
    /// first word in pError means failure and is wrapped in ContactErrorEventArgs. Otherwise the
    /// handler gets null, which signals success. Closure, service and pContact are not read here.
    /// </summary>
    internal static unsafe void tym(Galdevia.ClientServices.ml.__l2.dfy* closure, Galdevia.ClientServices.ContactService service, Galdevia.ClientServices.ContactService.ContactActionCompletionHandler completionHandler, std.wh* pContact, std.bst* pError)
    {
        if ((completionHandler != null))
        {
            if ((((*(int*)pError) == 0) ? 0 : 1) != 0)
            {
                Galdevia.ClientServices.ContactErrorEventArgs e = new Galdevia.ClientServices.ContactErrorEventArgs(pError);
                completionHandler.Invoke(e);
            }
            else
            {
                completionHandler.Invoke(null);
            }
        }
    }

    internal static unsafe void tyn(std.dfz* self)
    {
        // Forwarders for dfz, dgc, dfh and dgd. Each reinterprets self as the type its destroy
        // routine expects: ucs, ucp, ubf and tzi.
        ucs((std.dgs*)self);
    }

    internal static unsafe void typ(std.dgc* self)
    {
        ucp((std.dgr*)self);
    }

    internal static unsafe void tyq(std.dfh* self)
    {
        ubf((std.dhg*)self);
    }

    internal static unsafe void tyr(std.dgd* self)
    {
        tzi((std.dgo*)self);
    }

    internal static unsafe void tyu(std.dgf* self)
    {
        ucf((std.dgl*)self);
    }

    /// <summary>
    /// Completion for deleting a contact group, with the same rule as tym. A nonzero error word
    /// yields ContactErrorEventArgs, and otherwise null is passed. pContactGroup is not read.
    /// </summary>
    internal static unsafe void tyv(Galdevia.ClientServices.mk.__l2.dgg* closure, Galdevia.ClientServices.ContactService service, Galdevia.ClientServices.ContactService.DeleteContactGroupCompletionHandler completionHandler, std.bsq* pContactGroup, std.bst* pError)
    {
        if ((completionHandler != null))
        {
            if ((((*(int*)pError) == 0) ? 0 : 1) != 0)
            {
                Galdevia.ClientServices.ContactErrorEventArgs e = new Galdevia.ClientServices.ContactErrorEventArgs(pError);
                completionHandler.Invoke(e);
            }
            else
            {
                completionHandler.Invoke(null);
            }
        }
    }

    internal static unsafe void tyw(std.dgh* self)
    {
        ucc((std.dgk*)self);
    }

    /// <summary>
    /// Releases the control block at offset 4 only when nonzero. The first word, the object
    /// pointer, is left as is.
    /// </summary>
    internal static unsafe void tyx(std.dgj* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Move-assigns a two-word pointer: self takes both words and _Right is zeroed. Self's previous
    /// words are overwritten without release, so self must hold nothing that still needs releasing.
    /// </summary>
    internal static unsafe std.dgj* agva(std.dgj* self, std.dgj* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = *(int*)(unchecked(checked((nint)_Right + (nint)4)));
        *(int*)_Right = 0;
        *(int*)(unchecked(checked((nint)_Right + (nint)4))) = 0;
        return self;
    }

    /// <summary>
    /// Frees the GCHandle in the first word and marks the slot empty with 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void tyz(dgi* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Copy: reads the target through other's handle and allocates a fresh handle to the same
    /// object. Each slot then owns its own handle, and freeing one does not invalidate the other.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dgi* tza(dgi* self, dgi* other)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)other);
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)(intPtr)).Target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Stores a new normal handle to the DataRetrievalImpl, keeping it reachable while the slot
    /// holds the handle.
    /// </summary>
    internal static unsafe dgi* tza(dgi* self, Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ContactGroup,
        Galdevia.ClientServices.ContactErrorEventArgs> target)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    internal static unsafe void tzc(std.dgk* self)
    {
        ucc(self);
    }

    internal static unsafe void tze(std.dgl* self)
    {
        ucf(self);
    }

    /// <summary>
    /// Releases the control block at offset 4 when nonzero, using the same rule as the other
    /// shared-pointer releasers.
    /// </summary>
    internal static unsafe void tzf(std.dgm* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }


    /// <summary>
    /// Zeroes both words before calling uem, so uem starts from an empty object.
    /// </summary>
    internal static unsafe std.dgd* tzh(std.dgd* self)
    {
        *(int*)self = 0;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = 0;
        uem((std.dgo*)self);
        return self;
    }

    /// <summary>
    /// Passes the same address to uil twice, once as dhw and once as dhx.
    /// </summary>
    internal static unsafe void tzi(std.dgo* self)
    {
        uil((std.dhw*)self, (std.dhx*)self);
    }

    /// <summary>
    /// Adds 16 to the address held in the first word, pointing 16 bytes into the block it refers
    /// to. For example, a stored 500 yields 516.
    /// </summary>
    internal static unsafe std.dgq* tzk(std.dgp* self)
    {
        return (std.dgq*)(*(int*)self + 16);
    }

    internal static unsafe void tzm(std.dgr* self)
    {
        ucp(self);
    }

    internal static unsafe void tzo(std.dgs* self)
    {
        ucs(self);
    }

    /// <summary>
    /// Releases the control block at offset 4 when it is nonzero.
    /// </summary>
    internal static unsafe void tzq(std.dga* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Move-assign for dga, with the same rule as agva: self takes both words, _Right is zeroed,
    /// and self's old words are not released.
    /// </summary>
    internal static unsafe std.dga* agvf(std.dga* self, std.dga* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = *(int*)(unchecked(checked((nint)_Right + (nint)4)));
        *(int*)_Right = 0;
        *(int*)(unchecked(checked((nint)_Right + (nint)4))) = 0;
        return self;
    }

    internal static unsafe void tzt(std.dgu* self)
    {
        ucw(self);
    }

    internal static unsafe void tzv(std.dfx* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Move-assign for dfx, with the same two-word transfer and zeroing of _Right.
    /// </summary>
    internal static unsafe std.dfx* agvh(std.dfx* self, std.dfx* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = *(int*)(unchecked(checked((nint)_Right + (nint)4)));
        *(int*)_Right = 0;
        *(int*)(unchecked(checked((nint)_Right + (nint)4))) = 0;
        return self;
    }

    internal static unsafe void tzy(std.dgw* self)
    {
        uda(self);
    }

    /// <summary>
    /// Copy-assign. The address check keeps udd from tearing down _Right when both are the same
    /// object, before ude reads from it. Otherwise self is torn down first and then filled from
    /// _Right.
    /// </summary>
    internal static unsafe std.dft* tzz(std.dft* self, std.dft* _Right)
    {
        if (!(((int)self != (int)_Right)))
        {
            return self;
        }
        udd((std.dgx*)self);
        ude((std.dgx*)self, (std.dgx*)_Right);
        return self;
    }

    internal static unsafe void uaa(std.dgx* self)
    {
        udd(self);
    }

    /// <summary>
    /// Releases the control block at offset 4 when nonzero, paired with the agvj move just below.
    /// </summary>
    internal static unsafe void uac(std.dfu* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Move-assign for dfu: both words move into self and _Right is left as {0, 0}.
    /// </summary>
    internal static unsafe std.dfu* agvj(std.dfu* self, std.dfu* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = *(int*)(unchecked(checked((nint)_Right + (nint)4)));
        *(int*)_Right = 0;
        *(int*)(unchecked(checked((nint)_Right + (nint)4))) = 0;
        return self;
    }

    /// <summary>
    /// Releases the control block at offset 4 when it is nonzero.
    /// </summary>
    internal static unsafe void uae(std.dfq* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Move-assign for dfq. After the move, _Right's releaser finds 0 and frees nothing.
    /// </summary>
    internal static unsafe std.dfq* agvk(std.dfq* self, std.dfq* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = *(int*)(unchecked(checked((nint)_Right + (nint)4)));
        *(int*)_Right = 0;
        *(int*)(unchecked(checked((nint)_Right + (nint)4))) = 0;
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. dfl, dfo, dfk and dhd below follow the same pattern.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void uag(dfp* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Copy by re-allocating a handle to other's target, so self and other free independently.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dfp* uah(dfp* self, dfp* other)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)other);
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)(
        intPtr)).Target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Stores a normal handle to the Contact DataRetrievalImpl in the first word.
    /// </summary>
    internal static unsafe dfp* uah(dfp* self, Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact,
        Galdevia.ClientServices.ContactErrorEventArgs> target)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Same offset rule as tzk: the address in the first word plus 16.
    /// </summary>
    internal static unsafe std.dha* uai(std.dgz* self)
    {
        return (std.dha*)(*(int*)self + 16);
    }

    /// <summary>
    /// Inequality test that compares only the first word of each operand. It is true when they
    /// differ, so two objects with equal first words compare as not unequal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool uaj(std.dhb* self, std.dhb* _Right)
    {
        return (((*(int*)self) == (*(int*)_Right)) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Releases the control block at offset 4 when nonzero.
    /// </summary>
    internal static unsafe void uak(std.dfm* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Move-assign for dfm, with the same transfer and zeroing as the other agv routines.
    /// </summary>
    internal static unsafe std.dfm* agvl(std.dfm* self, std.dfm* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = *(int*)(unchecked(checked((nint)_Right + (nint)4)));
        *(int*)_Right = 0;
        *(int*)(unchecked(checked((nint)_Right + (nint)4))) = 0;
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void uam(dfl* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Copy for dfl: a new handle to the same target, so each slot can be freed on its own.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dfl* uan(dfl* self, dfl* other)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)other);
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)(
        intPtr)).Target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Stores a handle to the Contact retrieval object that reports
    /// DirectorySearchFailureEventArgs.
    /// </summary>
    internal static unsafe dfl* uan(dfl* self, Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact,
        Galdevia.ClientServices.DirectorySearchFailureEventArgs> target)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void uao(dfo* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Copy for dfo, re-allocating a handle to other's target in the same way.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dfo* uap(dfo* self, dfo* other)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)other);
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)(
        intPtr)).Target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Stores a handle to the Terminal retrieval object that reports
    /// DirectorySearchFailureEventArgs.
    /// </summary>
    internal static unsafe dfo* uap(dfo* self, Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Terminal,
        Galdevia.ClientServices.DirectorySearchFailureEventArgs> target)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Releases the control block at offset 4 when nonzero.
    /// </summary>
    internal static unsafe void uaq(std.dfj* self)
    {
        uint num = *(uint*)(unchecked(checked((nint)self + (nint)4)));
        if ((num != 0u))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Returns the stored listener pointer from the first word, without touching any control block.
    /// </summary>
    internal static unsafe clientsdk.IContactServiceListener* uas(std.dhc* self)
    {
        return (clientsdk.IContactServiceListener*)(*(int*)self);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void uat(dfk* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dfk* uau(dfk* self, dfk* other)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)other);
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)(
        intPtr)).Target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Stores a normal handle to the ContactService, keeping the service reachable until uat frees
    /// the handle.
    /// </summary>
    internal static unsafe dfk* uau(dfk* self, Galdevia.ClientServices.ContactService target)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void uav(dhd* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)(intPtr);
        gchandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Zeroes both words and then hands the object to ufk, so ufk starts from the empty state.
    /// </summary>
    internal static unsafe std.bsw* uaw(std.bsw* self)
    {
        *(int*)self = 0;
        *(int*)(unchecked(checked((nint)self + (nint)4))) = 0;
        ufk((std.dhe*)self);
        return self;
    }
}
