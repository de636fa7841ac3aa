/*
 * Gives managed code typed access to native records by reading and writing fields at fixed byte
 * offsets. It also stores GCHandles to managed objects as 32-bit words inside native memory.
 * Call-forwarding and feature-invocation records are read or filled through offset accessors, and
 * export and HID service holders keep an interface pointer at offset 0 with a control block at
 * offset 4 that ReleaseSharedControlBlock releases. A tree keyed by etLocalizedStringIdentifier is
 * built from 44-byte nodes allocated in wsa, headed by a self-linked node from wrv, and torn down
 * by wst. Export status callbacks reach the managed ExportService through a weak reference, so
 * events stop once that object is collected.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using clientsdk;

internal partial class Module1
{

    /// <summary>
    /// Passes the object 4 bytes into deleter to wlg, then deletes the 8-byte block itself only
    /// when bit 0 of flags is set. The pointer is returned either way, so after a call with flags
    /// &amp; 1 it no longer refers to live memory.
    /// </summary>
    internal static unsafe void* wod(std.doz* deleter, uint flags)
    {
        Galdevia.ClientServices.ne.__l2.dox* owned = (Galdevia.ClientServices.ne.__l2.dox*)((long)deleter + 4);
        wlg((doy*)owned);
        if ((flags & 1) != 0)
        {
            delete((void*)deleter, 8);
        }
        return (void*)deleter;
    }

    /// <summary>
    /// Performs the same wlg call on the object at offset 4 as wod, but never deletes the block's
    /// own memory.
    /// </summary>
    internal static unsafe void woe(std.doz* deleter)
    {
        Galdevia.ClientServices.ne.__l2.dox* owned = (Galdevia.ClientServices.ne.__l2.dox*)((long)deleter + 4);
        wlg((doy*)owned);
    }

    /// <summary>
    /// Subtracts the 32-bit word at offset 0 from the one at offset 8. For example, 0x1000 and
    /// 0x1010 stored there give 16.
    /// </summary>
    internal static unsafe uint wof(std.RetrievedByteVector* vector)
    {
        return (uint)(*((int*)((long)vector + 8)) - *((int*)vector));
    }

    /// <summary>
    /// Always returns true. _Arg is never read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wog(Galdevia.ClientServices.ne.__l2.dox* _Arg)
    {
        return true;
    }

    /// <summary>
    /// The guard's first word holds the address of an 8-byte object. A zero word means nothing is
    /// held, so nothing is deleted. The word is left unchanged after the delete.
    /// </summary>
    internal static unsafe void woi(std.oc.__l2._Guard_type* guard)
    {
        uint target = (uint)(*((int*)guard));
        if (target != 0)
        {
            delete((void*)target, 8);
        }
    }

    /// <summary>
    /// Copies exactly one byte from source to _Obj.
    /// </summary>
    internal static unsafe void woj(byte* _Obj, byte* source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Constructs one byte at _Ptr from source. The allocator argument is not used.
    /// </summary>
    internal static unsafe void wok(std.aaq* allocator, byte* _Ptr, byte* source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Copies the bytes in [_First, _Last) to _Dest through wpg and returns the address just past
    /// the last byte written.
    /// </summary>
    internal static unsafe byte* wol(byte* _First, byte* _Last, byte* _Dest, std.aaq* _Al)
    {
        wpg(_First, _Last, _Dest);
        // For example, _First 100, _Last 110 and _Dest 200 copy 10 bytes and return 210.
        return (byte*)((long)_Last - (long)_First + (long)_Dest);
    }

    /// <summary>
    /// This and the following iterator helpers only dereference once, returning the element pointer
    /// stored at _It.
    /// </summary>
    internal static unsafe byte* wom(byte** _It)
    {
        return *_It;
    }

    internal static unsafe CEditableContactIMAddressField* wop(CEditableContactIMAddressField** _It)
    {
        return *_It;
    }

    internal static unsafe CEditableContactPhoneField* wos(CEditableContactPhoneField** _It)
    {
        return *_It;
    }

    internal static unsafe CEditableContactEmailAddressField* wov(CEditableContactEmailAddressField** _It)
    {
        return *_It;
    }

    internal static unsafe CEditableContactStringField* woy(CEditableContactStringField** _It)
    {
        return *_It;
    }

    internal static unsafe Galdevia.ClientServices.ne.__l2.dox* woz(Galdevia.ClientServices.ne.__l2.dox* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards all three arguments unchanged to wlc.
    /// </summary>
    internal static unsafe void wpa(Galdevia.ClientServices.ne.__l2.dox* _Obj, std.wh* _Arg1, std.bst* value)
    {
        wlc(_Obj, _Arg1, value);
    }

    /// <summary>
    /// Works the same as woi for the ob guard type: it deletes the 8-byte target only when the
    /// guard word is nonzero.
    /// </summary>
    internal static unsafe void wpc(std.ob.__l2._Guard_type* guard)
    {
        uint target = (uint)(*((int*)guard));
        if (target != 0)
        {
            delete((void*)target, 8);
        }
    }

    internal static unsafe byte* wpe(byte* _Val)
    {
        return _Val;
    }

    internal static unsafe byte* wpf(byte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The byte distance is truncated to 32 bits, and equal pointers give a count of 0. memmove is
    /// used so that overlapping source and destination ranges still copy correctly.
    /// </summary>
    internal static unsafe byte* wpg(byte* _First, byte* _Last, byte* _Dest)
    {
        uint count = (uint)(int)((long)_Last - (long)_First);
        memmove(_Dest, _First, count);
        // Returns _Dest plus count, the end of the copied range, so callers can continue writing
        // there.
        return (byte*)((int)count + (long)_Dest);
    }

    internal static unsafe CEditableContactIMAddressField* wpi(CEditableContactIMAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CEditableContactPhoneField* wpk(CEditableContactPhoneField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CEditableContactEmailAddressField* wpm(CEditableContactEmailAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CEditableContactStringField* wpo(CEditableContactStringField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.ne.__l2.dox* wpq(Galdevia.ClientServices.ne.__l2.dox* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Hands both objects to wlh and returns target so assignments can be chained. wld below does
    /// the same under a SpecialName.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.ne.__l2.dox* agwx(Galdevia.ClientServices.ne.__l2.dox* target, Galdevia.ClientServices.ne.__l2.dox* source)
    {
        wlh((doy*)target, (doy*)source);
        return target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Galdevia.ClientServices.ne.__l2.dox* wld(Galdevia.ClientServices.ne.__l2.dox* target, Galdevia.ClientServices.ne.__l2.dox* source)
    {
        wlh((doy*)target, (doy*)source);
        return target;
    }

    internal static unsafe byte* wps(byte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void wpt(std.aaq* allocator, byte* _Ptr, byte* source)
    {
        *_Ptr = *source;
    }

    internal static unsafe CEditableContactIMAddressField* wpu(CEditableContactIMAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CEditableContactPhoneField* wpw(CEditableContactPhoneField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CEditableContactEmailAddressField* wpy(CEditableContactEmailAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CEditableContactStringField* wqa(CEditableContactStringField* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This placement form allocates nothing. size is ignored and the caller's _Where is returned
    /// as it is.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, fg.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// CCallForwardingStatus holds a flag byte at offset 0 (read here), a string at 4, a second
    /// flag byte at 28 and a second string at 32. Any nonzero byte counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wqc(CCallForwardingStatus* status)
    {
        return *(byte*)status != 0;
    }

    /// <summary>
    /// Returns an address inside the record rather than a copy, so the string is only valid while
    /// status is.
    /// </summary>
    internal unsafe static std.StlString* wqd(CCallForwardingStatus* status)
    {
        return (std.StlString*)((long)status + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wqe(CCallForwardingStatus* status)
    {
        return *(byte*)((long)status + 28) != 0;
    }

    internal unsafe static std.StlString* wqf(CCallForwardingStatus* status)
    {
        return (std.StlString*)((long)status + 32);
    }

    /// <summary>
    /// CEnhancedCallForwardingStatus keeps an int status at offset 0 followed by three
    /// CCallForwardingStatus records at offsets 4, 60 and 116, spaced 56 bytes apart. wqi returns
    /// the first record, wqg the second and wqh the third.
    /// </summary>
    internal unsafe static CCallForwardingStatus* wqg(CEnhancedCallForwardingStatus* status)
    {
        return (CCallForwardingStatus*)((long)status + 60);
    }

    internal unsafe static CCallForwardingStatus* wqh(CEnhancedCallForwardingStatus* status)
    {
        return (CCallForwardingStatus*)((long)status + 116);
    }

    internal unsafe static CCallForwardingStatus* wqi(CEnhancedCallForwardingStatus* status)
    {
        return (CCallForwardingStatus*)((long)status + 4);
    }

    /// <summary>
    /// Reinterprets the first 32-bit word as etFeatureStatus without any range check.
    /// </summary>
    internal unsafe static etFeatureStatus wqj(CEnhancedCallForwardingStatus* status)
    {
        return (etFeatureStatus)(*((int*)status));
    }

    /// <summary>
    /// The word at offset 4 holds the control block address. Zero means no shared ownership, so
    /// ReleaseSharedControlBlock is skipped. The word itself is left unchanged.
    /// </summary>
    internal static unsafe void wqp(ks.__l2.dpc* pointer)
    {
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Hands the same address to wrb, which passes it to wrr as both the tree and its allocator.
    /// </summary>
    internal static unsafe void wqq(std.dpe* map)
    {
        wrb((std.dph*)map);
    }

    /// <summary>
    /// First frees the managed handle in the slot through wqx, then deletes the 4-byte holder only
    /// when bit 0 of flags is set. wqs below does the same through wqu for the chat-handler slot.
    /// </summary>
    internal static unsafe void* wqr(dpf* handle, uint flags)
    {
        wqx(handle);
        if ((flags & 1) != 0)
        {
            delete((void*)handle, 4);
        }
        return (void*)handle;
    }

    internal static unsafe void* wqs(dpg* handle, uint flags)
    {
        wqu(handle);
        if ((flags & 1) != 0)
        {
            delete((void*)handle, 4);
        }
        return (void*)handle;
    }

    /// <summary>
    /// Reads the slot's 32-bit word back as a GCHandle and casts its target to
    /// ExportChatCompletionHandler. The slot must have been filled by wqv and not yet freed by wqu.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.ExportService.ExportChatCompletionHandler wqt(dpg* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        return ((Galdevia.ClientServices.ExportService.ExportChatCompletionHandler)(handle.Target));
    }

    /// <summary>
    /// Frees the handle, then writes 0 to the slot so that a later read finds an empty slot instead
    /// of a stale handle value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void wqu(dpg* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        handle.Free();
        *((int*)root) = 0;
    }

    /// <summary>
    /// GCHandle.Alloc with no type gives a normal handle, which keeps target alive until wqu frees
    /// it. The handle is stored in the slot as a 32-bit word.
    /// </summary>
    internal static unsafe dpg* wqv(dpg* root, Galdevia.ClientServices.ExportService.ExportChatCompletionHandler target)
    {
        IntPtr pointer = ((IntPtr)GCHandle.ToIntPtr(GCHandle.Alloc((object)target)));
        *((int*)root) = ((int)pointer.ToPointer());
        return root;
    }

    /// <summary>
    /// Works the same as wqt for messaging-conversation handlers stored by wqy.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.ExportService.ExportMessagingConversationCompletionHandler wqw(dpf* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        return ((Galdevia.ClientServices.ExportService.ExportMessagingConversationCompletionHandler)(handle.Target));
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void wqx(dpf* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        handle.Free();
        *((int*)root) = 0;
    }

    internal static unsafe dpf* wqy(dpf* root, Galdevia.ClientServices.ExportService.ExportMessagingConversationCompletionHandler target)
    {
        IntPtr pointer = ((IntPtr)GCHandle.ToIntPtr(GCHandle.Alloc((object)target)));
        *((int*)root) = ((int)pointer.ToPointer());
        return root;
    }

    /// <summary>
    /// Zeroes the head word and the count word at offset 4, then wrl puts a freshly allocated head
    /// node at offset 0. The result is an empty tree with a count of 0.
    /// </summary>
    internal static unsafe std.dpe* wra(std.dpe* map)
    {
        *((int*)map) = 0;
        *((int*)((long)map + 4)) = 0;
        wrl((std.dph*)map);
        return map;
    }

    /// <summary>
    /// Passes the tree address to wrr as both its node part and its allocator part.
    /// </summary>
    internal static unsafe void wrb(std.dph* tree)
    {
        wrr((std.dpi*)tree, (std.dpj*)tree);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void wrc(dpd* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        handle.Free();
        *((int*)root) = 0;
    }

    /// <summary>
    /// Allocates a second handle to the same target instead of copying the integer. Source and root
    /// then each own their own handle, so freeing one with wrc leaves the other valid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dpd* wrd(dpd* root, dpd* source)
    {
        IntPtr pointer = new IntPtr(*((int*)source));
        IntPtr copy;
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        copy = ((IntPtr)GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)));
        *((int*)root) = ((int)copy.ToPointer());
        return root;
    }

    /// <summary>
    /// Allocates a normal handle for a managed ExportService and stores it in the slot.
    /// </summary>
    internal static unsafe dpd* wrd(dpd* root, global::Galdevia.ClientServices.ExportService target)
    {
        IntPtr pointer = ((IntPtr)GCHandle.ToIntPtr(GCHandle.Alloc((object)target)));
        *((int*)root) = ((int)pointer.ToPointer());
        return root;
    }

    /// <summary>
    /// Zeroes both the interface pointer word and the control block word, leaving an empty holder.
    /// </summary>
    internal static unsafe std.cpu* wrf(std.cpu* pointer)
    {
        *((int*)pointer) = 0;
        *((int*)((long)pointer + 4)) = 0;
        return pointer;
    }

    /// <summary>
    /// The tree, its allocator and its comparer all begin at offset 0, so wrg, wrh, agwz, wtn and
    /// agxa just reinterpret the same address.
    /// </summary>
    internal static unsafe std.dpi* wrg(std.dph* tree)
    {
        return (std.dpi*)tree;
    }

    internal static unsafe std.dpj* wrh(std.dph* tree)
    {
        return (std.dpj*)tree;
    }

    /// <summary>
    /// Initializes the tree the same way as wra. _Parg is not used.
    /// </summary>
    internal static unsafe std.dph* wri(std.dph* tree, std.dpk* _Parg)
    {
        *((int*)tree) = 0;
        *((int*)((long)tree + 4)) = 0;
        wrl(tree);
        return tree;
    }

    /// <summary>
    /// Returns the raw interface pointer without touching the control block at offset 4.
    /// </summary>
    internal static unsafe IExportService* wrj(std.cpu* pointer)
    {
        return *(IExportService**)pointer;
    }

    internal static unsafe std.dpj* wrk(std.dpl* pair)
    {
        return (std.dpj*)pair;
    }

    /// <summary>
    /// Overwrites the word at offset 0 with a new head node from wrv. Whatever address was there
    /// before is not freed here.
    /// </summary>
    internal static unsafe void wrl(std.dph* tree)
    {
        *((int*)tree) = (int)wrv((std.dpj*)tree);
    }

    /// <summary>
    /// Tests only the pointer word, not the control block. The second argument is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wrm(std.ExportServiceSharedPtr* _Left, void* unused)
    {
        return *((int*)_Left) != 0;
    }

    internal unsafe static IExportService* wrn(std.ExportServiceSharedPtr* pointer)
    {
        return *(IExportService**)pointer;
    }

    internal static unsafe etLocalizedStringIdentifier* wrp(etLocalizedStringIdentifier* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dpi* wrt(std.dpi* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Zeroes both words of the pair. The tag, the comparer argument and rest are not used.
    /// </summary>
    internal static unsafe std.dpn* wru(std.dpn* pair, std._One_then_variadic_args_t tag, std.dpk* _Val1, std._Zero_then_variadic_args_t* rest)
    {
        *((int*)pair) = 0;
        *((int*)((long)pair + 4)) = 0;
        return pair;
    }

    /// <summary>
    /// Allocates one 44-byte node and makes it self-linked: its links at offsets 0, 4 and 8 all
    /// point to itself, and bytes 12 and 13 are set to 1. A nonzero byte 13 is what stops wst and
    /// makes wsn return false, so this node marks the tree's end.
    /// </summary>
    internal static unsafe std.dpo* wrv(std.dpj* _Al)
    {
        std.dpo* node = wsa(_Al, 1);
        *((int*)node) = (int)node;
        *((int*)((long)node + 4)) = (int)node;
        *((int*)((long)node + 8)) = (int)node;
        *((sbyte*)((long)node + 12)) = 1;
        *((sbyte*)((long)node + 13)) = 1;
        return node;
    }

    /// <summary>
    /// Takes the node out of the holder and zeroes the slot, so wsd will no longer delete it. The
    /// caller then owns the returned node.
    /// </summary>
    internal static unsafe std.dpo* wrx(std.dpq* holder)
    {
        int node = *((int*)((long)holder + 4));
        *((int*)((long)holder + 4)) = 0;
        return (std.dpo*)node;
    }

    /// <summary>
    /// Calls nds when the count at offset 4 already equals the limit 97612893 from wsg. At any
    /// smaller count it does nothing.
    /// </summary>
    internal static unsafe void wrz(std.dph* tree)
    {
        if ((int)wsg(tree) == *((int*)((long)tree + 4)))
        {
            nds();
        }
    }

    /// <summary>
    /// Reserves raw storage for _Count nodes of 44 bytes each without initializing any field.
    /// </summary>
    internal static unsafe std.dpo* wsa(std.dpj* allocator, uint _Count)
    {
        void* memory;
        // 97612893 × 44 = 4,294,967,292, the largest multiple of 44 that fits in a 32-bit uint.
        // Counts above this limit reach jza before the multiplication below could wrap.
        if (_Count > 97612893)
        {
            jza();
        }
        uint size = _Count * 44;
        // A count of zero gives null instead of a zero-byte request.
        if (size == 0)
        {
            memory = null;
        }
        else if (size >= 4096)
        {
            // 94 or more nodes (4,136 bytes and up) go through jzb. A single node, 44 bytes, takes
            // the @new path below.
            memory = jzb(size);
        }
        else
        {
            memory = @new(size);
        }
        return (std.dpo*)memory;
    }

    /// <summary>
    /// Forwards the holder to wsd.
    /// </summary>
    internal static unsafe void wsc(std.dpr* holder)
    {
        wsd((std.dpq*)holder);
    }

    /// <summary>
    /// Deletes the 44-byte node still held at offset 4, if any. A node removed through wrx leaves 0
    /// here and survives.
    /// </summary>
    internal static unsafe void wsd(std.dpq* holder)
    {
        uint node = (uint)(*((int*)((long)holder + 4)));
        if (node != 0)
        {
            delete((void*)node, 44);
        }
    }

    /// <summary>
    /// wsg and wsh both return the fixed node-count limit that wsa enforces.
    /// </summary>
    internal static unsafe uint wsg(std.dph* tree)
    {
        return 97612893;
    }

    internal static unsafe std.dpj* agxa(std.dph* tree)
    {
        return (std.dpj*)tree;
    }

    internal static unsafe uint wsh(std.dpj* allocator)
    {
        return 97612893;
    }

    internal static unsafe std.dpj* agxb(std.dpl* pair)
    {
        return (std.dpj*)pair;
    }

    /// <summary>
    /// Zeroes both words of the pair. The tag is not used.
    /// </summary>
    internal static unsafe std.dpl* wsj(std.dpl* pair, std._Zero_then_variadic_args_t tag)
    {
        *((int*)pair) = 0;
        *((int*)((long)pair + 4)) = 0;
        return pair;
    }

    internal static unsafe ks.__l2.dpc* wsk(ks.__l2.dpc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns true when _Bound is an ordinary node (byte 13 zero) and the key is not less than the
    /// int key at offset 16 of that node. With key 5, a node key of 3 gives true and 7 gives false.
    /// A head node always gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wsn(std.dph* tree, std.dpo* _Bound, etLocalizedStringIdentifier* _Keyval)
    {
        return *((sbyte*)((long)_Bound + 13)) == 0 && !(*((int*)_Keyval) < *((int*)((long)_Bound + 16)));
    }

    /// <summary>
    /// Builds a pair with the node pointer at offset 0 and the bool at offset 4. Only one byte of
    /// the bool is copied.
    /// </summary>
    internal static unsafe std.dpm* wso(std.dpm* pair, std.dpo** _Val1, bool* _Val2)
    {
        *((int*)pair) = (int)(*((int*)_Val1));
        *((byte*)((long)pair + 4)) = *((byte*)_Val2);
        return pair;
    }

    internal static unsafe etLocalizedStringIdentifier* wsp(etLocalizedStringIdentifier* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the key's address, not its value, so the key must outlive the tuple. wus reads the
    /// address back.
    /// </summary>
    internal static unsafe std.dpu* wsq(std.dpu* tuple, etLocalizedStringIdentifier* key)
    {
        *((int*)tuple) = (int)key;
        return tuple;
    }

    internal static unsafe std.dpm* wss(std.dpm* pair, std.dpo** _Val1, bool* _Val2)
    {
        *((int*)pair) = (int)(*((int*)_Val1));
        *((byte*)((long)pair + 4)) = *((byte*)_Val2);
        return pair;
    }

    /// <summary>
    /// Frees every ordinary node reachable from _Rootnode. It recurses into the link at offset 8,
    /// then steps along the link at offset 0, stopping at a node whose byte 13 is set. Recursion
    /// depth grows only along offset-8 links.
    /// </summary>
    internal static unsafe void wst(std.dpi* tree, std.dpj* _Al, std.dpo* _Rootnode)
    {
        while (*((sbyte*)((long)_Rootnode + 13)) == 0)
        {
            wst(tree, _Al, (std.dpo*)(*((int*)((long)_Rootnode + 8))));
            // The node is saved and its offset-0 link is read before wuf frees it, because that
            // memory is gone afterwards.
            std.dpo* node = _Rootnode;
            _Rootnode = (std.dpo*)(*((int*)_Rootnode));
            wuf(_Al, node);
        }
    }

    /// <summary>
    /// Deletes one 44-byte node. The allocator is not used.
    /// </summary>
    internal static unsafe void wsu(std.dpj* _Al, std.dpo* _Ptr)
    {
        delete((void*)_Ptr, 44);
    }

    internal static unsafe std.dpk* wsv(std.dpk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the single pointer word from source into _Obj.
    /// </summary>
    internal static unsafe void wsw(std.dpo** _Obj, std.dpo** source)
    {
        *((int*)_Obj) = (int)(*((int*)source));
    }

    /// <summary>
    /// Has an empty body; a raw node pointer has nothing to destroy.
    /// </summary>
    internal static unsafe void wsx(std.dpo** _Obj)
    {
    }

    internal static unsafe std.dpv* wsy(std.dpv* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Swaps in the new value and returns the old one. A slot holding A, given B, ends up holding B
    /// and returns A.
    /// </summary>
    internal static unsafe std.dpo* wta(std.dpo** _Val, void** _New_val)
    {
        int previous = *((int*)_Val);
        *((int*)_Val) = *((int*)_New_val);
        return (std.dpo*)previous;
    }

    /// <summary>
    /// Releases the control block of the pointer embedded at offset 4 of the 16-byte block, then
    /// deletes the block when _Dealloc is true.
    /// </summary>
    internal static unsafe void wte(std.dpw* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        ks.__l2.dpc* pointer = (ks.__l2.dpc*)((long)block + 4);
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
        if (_Dealloc)
        {
            delete((void*)block, 16);
        }
    }

    /// <summary>
    /// Returns the address of the object embedded at offset 4, not the block's start.
    /// </summary>
    internal static unsafe void* wtf(std.dpw* block)
    {
        return (void*)((long)block + 4);
    }

    internal static unsafe std.dpi* wtl(std.dpi* tree)
    {
        *((int*)tree) = 0;
        *((int*)((long)tree + 4)) = 0;
        return tree;
    }

    /// <summary>
    /// Compares keys with a strict less-than on their int values. Equal keys give false in both
    /// directions, so duplicates count as equivalent. The comparer is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wtm(std.dpk* comparer, etLocalizedStringIdentifier* _Left, etLocalizedStringIdentifier* _Right)
    {
        return *((int*)_Left) < *((int*)_Right);
    }

    internal static unsafe std.dpi* agwz(std.dph* tree)
    {
        return (std.dpi*)tree;
    }

    internal static unsafe std.dpk* wtn(std.dph* tree)
    {
        return (std.dpk*)tree;
    }

    internal static unsafe std.dpj* wtp(std.dpj* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Does the same release as wte, but deletes the block only when bit 0 of flags is set, and
    /// returns the block pointer either way.
    /// </summary>
    internal static unsafe void* wtq(std.dpw* block, uint flags)
    {
        ks.__l2.dpc* pointer = (ks.__l2.dpc*)((long)block + 4);
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
        if ((flags & 1) != 0)
        {
            delete((void*)block, 16);
        }
        return (void*)block;
    }

    /// <summary>
    /// Releases the embedded control block but never frees the block's own memory.
    /// </summary>
    internal static unsafe void wtr(std.dpw* block)
    {
        ks.__l2.dpc* pointer = (ks.__l2.dpc*)((long)block + 4);
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Clears the node slot, then allocates one new node with the allocator stored at offset 0. A
    /// node previously in the slot is not deleted.
    /// </summary>
    internal static unsafe void wts(std.dpq* holder)
    {
        *((int*)((long)holder + 4)) = 0;
        *((int*)((long)holder + 4)) = (int)wsa((std.dpj*)(*((int*)holder)), 1);
    }

    /// <summary>
    /// Binds the allocator at offset 0 and starts with an empty node slot, which is the state wts
    /// and wsd expect.
    /// </summary>
    internal static unsafe std.dpq* wtt(std.dpq* holder, std.dpj* _Al_)
    {
        *((int*)holder) = (int)_Al_;
        *((int*)((long)holder + 4)) = 0;
        return holder;
    }

    internal static unsafe std.dpk* wtu(std.dpn* pair)
    {
        return (std.dpk*)pair;
    }

    /// <summary>
    /// Always returns true. _Arg is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wtv(ks.__l2.dpc* _Arg)
    {
        return true;
    }

    /// <summary>
    /// Assumes the key is stored at the very start of the value.
    /// </summary>
    internal static unsafe etLocalizedStringIdentifier* wtx(std.dpv* _Val)
    {
        return (etLocalizedStringIdentifier*)_Val;
    }

    internal static unsafe std.dpo** wty(std.dpo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dpu* wtz(std.dpu* tuple, etLocalizedStringIdentifier* _This_arg)
    {
        *((int*)tuple) = (int)_This_arg;
        return tuple;
    }

    internal static unsafe std.dpu* wua(std.dpu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void wuc(std.dpo** _Obj, std.dpo** source)
    {
        *((int*)_Obj) = (int)(*((int*)source));
    }

    internal static unsafe std.dpo** wud(std.dpo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dpo* wue(std.dpo** _Val, std.dpo** _New_val)
    {
        int previous = *((int*)_Val);
        *((int*)_Val) = *((int*)_New_val);
        return (std.dpo*)previous;
    }

    internal static unsafe std.dpo** wug(std.dpo** _Val)
    {
        return _Val;
    }

    internal static unsafe ks.__l2.dpc* wuh(ks.__l2.dpc* _Val)
    {
        return _Val;
    }

    internal static unsafe ks.__l2.dpc* wuj(ks.__l2.dpc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dpi* wul(std.dpi* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores the key's address. The tag is not used.
    /// </summary>
    internal static unsafe std.dpu* wum(std.dpu* tuple, std._Exact_args_t tag, etLocalizedStringIdentifier* _This_arg)
    {
        *((int*)tuple) = (int)_This_arg;
        return tuple;
    }

    internal static unsafe std.dpo** wuo(std.dpo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ks.__l2.dpc* wup(ks.__l2.dpc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dpy* wuq(std.dpy* tuple, etLocalizedStringIdentifier* _Arg)
    {
        *((int*)tuple) = (int)_Arg;
        return tuple;
    }

    /// <summary>
    /// Reads back the key address that wsq, wtz, wum or wuq stored.
    /// </summary>
    internal static unsafe etLocalizedStringIdentifier* wus(std.dpu* _Tuple)
    {
        return (etLocalizedStringIdentifier*)(*((int*)_Tuple));
    }

    internal static unsafe std.dpu* wut(std.dpu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// These placement delete overloads do nothing, which matches the placement new beside them
    /// that allocates nothing.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, bj.__clr_placement_new_t placement)
    {
    }

    internal static unsafe void* @new(uint size, void* _Where, bj.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// The listener holds, at offset 4, a handle to a WeakReference to the managed ExportService.
    /// If TryGetTarget fails because that object was collected, the chat status event is dropped.
    /// pExportService is not passed on.
    /// </summary>
    internal static unsafe void wvc(Galdevia.ClientServices.CExportServiceListener* listener, std.ExportServiceSharedPtr* pExportService, std.beo* pConference, etExportStatus eExportStatus, void* pContext)
    {
        Galdevia.ClientServices.ExportService exportService = null;
        if (wvf((dpz*)((long)listener + 4)).TryGetTarget(out exportService))
        {
            exportService.OnExportChatStatusChanged(pConference, eExportStatus, pContext);
        }
    }

    /// <summary>
    /// Follows the same weak-reference path as wvc, but delivers messaging-conversation status.
    /// </summary>
    internal static unsafe void wvd(Galdevia.ClientServices.CExportServiceListener* listener, std.ExportServiceSharedPtr* pExportService, std.aoa* pMessagingConversation, etExportStatus eExportStatus, void* pContext)
    {
        Galdevia.ClientServices.ExportService exportService = null;
        if (wvf((dpz*)((long)listener + 4)).TryGetTarget(out exportService))
        {
            exportService.OnExportMessagingConversationStatusChanged(pMessagingConversation, eExportStatus, pContext);
        }
    }

    [SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.ExportService wve(dpd* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        return ((Galdevia.ClientServices.ExportService)(handle.Target));
    }

    /// <summary>
    /// The handle points to the WeakReference object itself, not directly to the ExportService.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe WeakReference<Galdevia.ClientServices.ExportService> wvf(dpz* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        return ((WeakReference<Galdevia.ClientServices.ExportService>)(handle.Target));
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void wvg(dpz* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        handle.Free();
        *((int*)root) = 0;
    }

    /// <summary>
    /// The normal handle keeps the WeakReference alive, but the ExportService it refers to can
    /// still be collected, which is what lets wvc and wvd skip events.
    /// </summary>
    internal static unsafe dpz* wvh(dpz* root, WeakReference<Galdevia.ClientServices.ExportService> target)
    {
        IntPtr pointer = ((IntPtr)GCHandle.ToIntPtr(GCHandle.Alloc((object)target)));
        *((int*)root) = ((int)pointer.ToPointer());
        return root;
    }

    internal static unsafe void delete(void* memory, void* place, de.__clr_placement_new_t placement)
    {
    }

    internal static unsafe void* @new(uint size, void* _Where, de.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// CFeatureInvocationParams keeps the action at offset 0 and strings at 8 (destination), 32
    /// (extension), 56 (pickup number) and 80 (owner extension). The enhanced status sits at 104
    /// and the group number at 532. The string setters pass the field and the value to jpk.
    /// </summary>
    internal static unsafe void wvi(CFeatureInvocationParams* parameters, etFeatureAction eAction)
    {
        *((int*)parameters) = (int)eAction;
    }

    internal static unsafe void wvj(CFeatureInvocationParams* parameters, std.StlString* sDestination)
    {
        jpk((std.StlString*)((long)parameters + 8), sDestination);
    }

    internal static unsafe void wvk(CFeatureInvocationParams* parameters, std.StlString* sExtension)
    {
        jpk((std.StlString*)((long)parameters + 32), sExtension);
    }

    internal static unsafe void wvl(CFeatureInvocationParams* parameters, std.StlString* sPickupNumber)
    {
        jpk((std.StlString*)((long)parameters + 56), sPickupNumber);
    }

    internal static unsafe void wvm(CFeatureInvocationParams* parameters, CEnhancedCallForwardingStatus* enhancedCallForwardingStatus)
    {
        // The enhanced call-forwarding status is copied in through ois, not byte by byte.
        ois((CEnhancedCallForwardingStatus*)((long)parameters + 104), enhancedCallForwardingStatus);
    }

    internal static unsafe void wvn(CFeatureInvocationParams* parameters, std.StlString* sOwnerExtension)
    {
        jpk((std.StlString*)((long)parameters + 80), sOwnerExtension);
    }

    internal static unsafe void wvo(CFeatureInvocationParams* parameters, int nGroupNumber)
    {
        *((int*)((long)parameters + 532)) = nGroupNumber;
    }

    /// <summary>
    /// Works the same as wqp for the lg pointer type: it calls ReleaseSharedControlBlock only when
    /// the word at offset 4 is nonzero.
    /// </summary>
    internal static unsafe void wvs(lg.__l2.dqa* pointer)
    {
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void wvt(dqb* root)
    {
        IntPtr pointer = new IntPtr(*((int*)root));
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        handle.Free();
        *((int*)root) = 0;
    }

    /// <summary>
    /// Allocates a second handle to the same HIDService target, so each slot frees only its own
    /// handle through wvt.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dqb* wvu(dqb* root, dqb* source)
    {
        IntPtr pointer = new IntPtr(*((int*)source));
        IntPtr copy;
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        copy = ((IntPtr)GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)));
        *((int*)root) = ((int)copy.ToPointer());
        return root;
    }

    internal static unsafe dqb* wvu(dqb* root, Galdevia.ClientServices.HIDService target)
    {
        IntPtr pointer = ((IntPtr)GCHandle.ToIntPtr(GCHandle.Alloc((object)target)));
        *((int*)root) = ((int)pointer.ToPointer());
        return root;
    }

    /// <summary>
    /// Zeroes both words, leaving an empty HID service holder.
    /// </summary>
    internal static unsafe std.cnq* wvw(std.cnq* pointer)
    {
        *((int*)pointer) = 0;
        *((int*)((long)pointer + 4)) = 0;
        return pointer;
    }

    internal static unsafe IHIDService* wvx(std.cnq* pointer)
    {
        return *(IHIDService**)pointer;
    }

    /// <summary>
    /// Tests only the pointer word. The second argument is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool wvy(std.HIDServiceSharedPtr* _Left, void* unused)
    {
        return *((int*)_Left) != 0;
    }

    internal unsafe static IHIDService* wvz(std.HIDServiceSharedPtr* pointer)
    {
        return *(IHIDService**)pointer;
    }

    internal static unsafe lg.__l2.dqa* wwd(lg.__l2.dqa* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Works the same as wte for the dqc block: it releases the embedded control block, then
    /// deletes the 16-byte block when _Dealloc is true.
    /// </summary>
    internal static unsafe void wwf(std.dqc* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        lg.__l2.dqa* pointer = (lg.__l2.dqa*)((long)block + 4);
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
        if (_Dealloc)
        {
            delete((void*)block, 16);
        }
    }

    internal static unsafe void* wwg(std.dqc* block)
    {
        return (void*)((long)block + 4);
    }

    /// <summary>
    /// Hands the object embedded at offset 4 to wvq and leaves the block allocated.
    /// </summary>
    internal static unsafe void wwi(std.dqc* block)
    {
        wvq((lg.__l2.dqa*)((long)block + 4));
    }

    /// <summary>
    /// Deletes the 16-byte block only when bit 0 of flags is set, after the control block release.
    /// </summary>
    internal static unsafe void* wwl(std.dqc* block, uint flags)
    {
        lg.__l2.dqa* pointer = (lg.__l2.dqa*)((long)block + 4);
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
        if ((flags & 1) != 0)
        {
            delete((void*)block, 16);
        }
        return (void*)block;
    }

    internal static unsafe void wwm(std.dqc* block)
    {
        lg.__l2.dqa* pointer = (lg.__l2.dqa*)((long)block + 4);
        uint counter = (uint)(*((int*)((long)pointer + 4)));
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Always returns true. _Arg is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwn(lg.__l2.dqa* _Arg)
    {
        return true;
    }

    internal static unsafe lg.__l2.dqa* wwp(lg.__l2.dqa* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards the object unchanged to wvq.
    /// </summary>
    internal static unsafe void wwq(lg.__l2.dqa* _Obj)
    {
        wvq(_Obj);
    }
}
