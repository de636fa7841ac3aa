/*
 * Gives managed code access to native presence and SCEP configuration objects, two-word
 * shared-pointer pairs and GCHandle slots by reading and writing raw offsets into the memory they
 * point to. Configuration accessors each touch one field at a fixed offset, and string fields are
 * handed to jpk. The two-word pairs follow one pattern. Constructors zero both words, and move
 * helpers copy both words and then zero the source. Release helpers pass a nonzero second word to
 * ReleaseSharedControlBlock, so an empty or moved-from pair is skipped. GCHandle slots hold a
 * 32-bit handle value that the allocating helpers create, the accessors cast back to a managed
 * object, and the free helpers release and reset to zero.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Placement form that ignores size and tag and returns _Where unchanged, so no memory is
    /// allocated and the object is built in storage the caller already holds.
    /// </summary>
    internal static void* @new(uint size, void* _Where, cf.__clr_placement_new_t tag)
    {
        return _Where;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yrj(clientsdk.CPresenceConfiguration* self)
    {
        // Byte 0 holds the enabled flag, and any nonzero byte reads as true, not only 1.
        return *(byte*)self != 0;
    }
    internal static void yrk(clientsdk.CPresenceConfiguration* self, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(bool*)self = bEnabled;
    }
    /// <summary>
    /// The string field begins at offset 4 and ends before the flag at 0x1C (28), which leaves it
    /// 24 bytes. The address itself is returned, so writes through it change the configuration in
    /// place.
    /// </summary>
    internal static std.StlString* yrl(clientsdk.CPresenceConfiguration* self)
    {
        return (std.StlString*)((byte*)self + 4);
    }
    internal static void yrm(clientsdk.CPresenceConfiguration* self, std.StlString* sServerAddress)
    {
        // Passes the same field address that yrl returns, together with the argument, to jpk; the
        // argument is not read here.
        jpk((std.StlString*)((nint)self + 4), sServerAddress);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yrn(clientsdk.CPresenceConfiguration* self)
    {
        // This flag byte sits at 0x1C, directly after the 24-byte string that starts at 4.
        return *(byte*)((nint)self + 0x1C) != 0;
    }
    internal static void yro(clientsdk.CPresenceConfiguration* self, [MarshalAs(UnmanagedType.U1)] bool bSendAllCallsOnDoNotDisturb)
    {
        *(bool*)((nint)self + 0x1C) = bSendAllCallsOnDoNotDisturb;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yrp(clientsdk.CPresenceConfiguration* self)
    {
        // Adjacent byte at 0x1D. Each setter writes a single byte, so writing one flag leaves the
        // other unchanged.
        return *(byte*)((nint)self + 0x1D) != 0;
    }
    internal static void yrq(clientsdk.CPresenceConfiguration* self, [MarshalAs(UnmanagedType.U1)] bool bExportWindowsIMProvider)
    {
        *(bool*)((nint)self + 0x1D) = bExportWindowsIMProvider;
    }
    internal static uint yrr(clientsdk.CPresenceConfiguration* self)
    {
        // Reads the 32-bit word at 0x20 as signed and reinterprets it, which preserves the bit
        // pattern: a stored -1 comes back as 4294967295.
        return (uint)(*(int*)((nint)self + 0x20));
    }
    /// <summary>
    /// The write keeps the bits, so 4294967295 is stored as -1 and yrr returns 4294967295 again;
    /// every uint value survives the round trip.
    /// </summary>
    internal static void yrs(clientsdk.CPresenceConfiguration* self, uint unTimeout)
    {
        *(int*)((nint)self + 0x20) = (int)unTimeout;
    }
    /// <summary>
    /// Only a nonzero value at offset 4 is passed to ReleaseSharedControlBlock. Zero means there is nothing to release.
    /// </summary>
    internal static void yrw(lm.__l2.dzf* self)
    {
        {
            uint _MyCap;
            // The word is read but not cleared, so a second call on the same object passes the
            // same value again. Only the move helpers such as agyh leave a zero behind.
            _MyCap = *(uint*)((nint)self + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void yrx(dzg* self)
    {
        // Word 0 holds a handle value stored by yry. Converting IntPtr.Zero to GCHandle throws
        // InvalidOperationException, so calling this again after the slot has been zeroed throws
        // instead of freeing twice.
        System.IntPtr p = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle _t = (System.Runtime.InteropServices.GCHandle)p;
        // After Free the handle no longer keeps its target alive, and the slot is then reset to 0
        // so it reads as empty.
        _t.Free();
        *(int*)self = 0;
        return;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static dzg* yry(dzg* self, dzg* r)
    {
        System.IntPtr p = new System.IntPtr(*(int*)r);
        System.IntPtr t;
        System.Runtime.InteropServices.GCHandle _x = (System.Runtime.InteropServices.GCHandle)p;
        // Allocates a fresh handle to the same target rather than sharing r's handle. self and r
        // then each own a separate handle, and each must be freed with yrx on its own.
        t = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_x.Target);
        *(int*)self = t.ToInt32();
        return self;
    }
    internal static dzg* yry(dzg* self, Galdevia.ClientServices.PresenceListSubscription t)
    {
        // GCHandle.Alloc with one argument makes a normal, strong handle that keeps t alive until
        // yrx frees it. ToInt32 throws OverflowException if the handle value does not fit in 32
        // bits.
        System.IntPtr p = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = p.ToInt32();
        return self;
    }
    /// <summary>
    /// Zeroing both words gives an empty pair: ysb then yields a null pointer and the release
    /// helpers skip it.
    /// </summary>
    internal static std.cpr* ysa(std.cpr* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    internal static clientsdk.CPresenceListSubscription* ysb(std.cpr* self)
    {
        // Reinterprets word 0 as the object pointer without any check; an empty pair yields null.
        return (clientsdk.CPresenceListSubscription*)*(int*)self;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ysc(std.ceh* _Left, void* unused)
    {
        // Tests only the first word, and the second parameter is never read; the same test appears
        // in yul.
        return *(int*)_Left != 0;
    }
    internal static clientsdk.CPresenceListSubscription* ysd(std.ceh* self)
    {
        return (clientsdk.CPresenceListSubscription*)*(int*)self;
    }
    /// <summary>
    /// Identity helpers like this one, yst, ysv and ysx return their argument unchanged.
    /// </summary>
    internal static lm.__l2.dzf* ysh(lm.__l2.dzf* _Arg)
    {
        return _Arg;
    }
    internal static void ysj(std.dzh* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        {
            uint _MyCap;
            // The embedded pair starts at offset 4 of the dzh block, so its control word is at
            // self+8. ysp reads that same address directly.
            lm.__l2.dzf* inner = (lm.__l2.dzf*)((nint)self + 4);
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            // With _Dealloc false the pair is released but the block stays in place. True also
            // passes self and the size 16 to delete.
            if (_Dealloc)
            {
                delete((void*)self, 16);
            }
            return;
        }
    }
    internal static void* ysk(std.dzh* self)
    {
        return (void*)((nint)self + 4);
    }
    internal static void ysm(std.dzh* self)
    {
        // Forwards the pair embedded at offset 4 to yru.
        yru((lm.__l2.dzf*)((nint)self + 4));
    }
    internal static void* ysp(std.dzh* self, uint flags)
    {
        {
            uint _MyCap;
            // self+8 is the control word of the pair at offset 4, the same address ysj reaches
            // through inner.
            _MyCap = *(uint*)((nint)self + 8);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            // Only bit 0 of flags selects deletion: flags 1 or 3 delete the block, while 0 or 2 do
            // not. self is returned in both cases, so after a deleting call the result points to a
            // block already handed to delete.
            if ((flags & 1) != 0)
            {
                delete((void*)self, 16);
            }
            return (void*)self;
        }
    }
    /// <summary>
    /// Performs the same release as ysj but has no deallocation path.
    /// </summary>
    internal static void ysq(std.dzh* self)
    {
        {
            uint _MyCap;
            lm.__l2.dzf* inner = (lm.__l2.dzf*)((nint)self + 4);
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ysr(lm.__l2.dzf* _Arg)
    {
        // Returns true whatever the argument is.
        return(true);
    }
    internal static lm.__l2.dzf* yst(lm.__l2.dzf* _Val)
    {
        return _Val;
    }
    internal static void ysu(lm.__l2.dzf* _Obj)
    {
        // Forwards the object to yru.
        yru(_Obj);
    }
    internal static lm.__l2.dzf* ysv(lm.__l2.dzf* _Arg)
    {
        return _Arg;
    }
    internal static lm.__l2.dzf* ysx(lm.__l2.dzf* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Matching placement delete. It does nothing, because the placement new above allocated
    /// nothing.
    /// </summary>
    internal static void delete(void* block, void* place, gj.__clr_placement_new_t tag)
    {
    }
    internal static void* @new(uint size, void* _Where, gj.__clr_placement_new_t tag)
    {
        return _Where;
    }
    [System.Security.SecuritySafeCritical()]
    internal static Galdevia.ClientServices.PresenceListSubscription yti(dzg* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        // Casts the handle target. This throws InvalidCastException if the target is of another
        // type, and InvalidOperationException if the slot has already been zeroed by yrx.
        return (Galdevia.ClientServices.PresenceListSubscription)((System.Runtime.InteropServices.GCHandle)p).Target;
    }
    [System.Security.SecuritySafeCritical()]
    internal static System.WeakReference<Galdevia.ClientServices.PresenceListSubscription> ytj(dzi* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        // Returns the WeakReference wrapper itself, not the subscription. Callers still need
        // TryGetTarget, which returns false once the subscription has been collected.
        return (System.WeakReference<Galdevia.ClientServices.PresenceListSubscription>)((System.Runtime.InteropServices.GCHandle)p).Target;
    }
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void ytk(dzi* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle _t = (System.Runtime.InteropServices.GCHandle)p;
        // Same free-then-zero sequence as yrx, applied to the weak-reference slot.
        _t.Free();
        *(int*)self = 0;
        return;
    }
    internal static dzi* ytl(dzi* self, System.WeakReference<Galdevia.ClientServices.PresenceListSubscription> t)
    {
        // The strong handle keeps the WeakReference object alive but not the subscription it
        // refers to.
        System.IntPtr p = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = p.ToInt32();
        return self;
    }
    internal static void ytp(ku.__l2.dzj* self)
    {
        {
            uint _MyCap;
            // Reads the control word at offset 4 and releases it if nonzero. The word is not
            // cleared afterwards.
            _MyCap = *(uint*)((nint)self + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    internal static void ytr(std.cel* self)
    {
        {
            uint _MyCap;
            // Same conditional release for std.cel. A pair emptied by agym is skipped here.
            _MyCap = *(uint*)((nint)self + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    /// <summary>
    /// Move: both words are copied, then _Right is zeroed so that its own release later finds 0 and
    /// does nothing. No release or count helper is called, so the reference passes over unchanged.
    /// </summary>
    internal static std.ceh* agyh(std.ceh* self, std.ceh* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yts(std.dzl* self, std.dzl* _Right)
    {
        // Compares only the stored addresses; yue is its exact complement.
        return *(int*)self != *(int*)_Right;
    }
    /// <summary>
    /// Advances the stored address by 4 bytes, so 0x1000 becomes 0x1004. A loop using yts stops
    /// once the address equals that of the other iterator.
    /// </summary>
    internal static std.dzl* ytt(std.dzl* self)
    {
        *(int*)self = *(int*)self + 4;
        return self;
    }
    internal static clientsdk.etPresenceState* ytu(std.dzl* self)
    {
        // Returns the stored address as an element pointer with no bounds check.
        return (clientsdk.etPresenceState*)*(int*)self;
    }
    /// <summary>
    /// Copies the word at offset 4 of the container into result, while ytw copies word 0. Both go
    /// through yub's layout, with one address per dzn.
    /// </summary>
    internal static std.dzn* ytv(std.dzm* self, std.dzn* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }
    internal static std.dzn* ytw(std.dzm* self, std.dzn* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static void ytx(std.dzm* self)
    {
        // Forwards the container to yug.
        yug(self);
    }
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static void yty(dzk* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle _t = (System.Runtime.InteropServices.GCHandle)p;
        // Same free-then-zero sequence for the service slot. A second call throws because the
        // zeroed slot cannot be converted back to a handle.
        _t.Free();
        *(int*)self = 0;
        return;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static dzk* ytz(dzk* self, dzk* r)
    {
        System.IntPtr p = new System.IntPtr(*(int*)r);
        System.IntPtr t;
        System.Runtime.InteropServices.GCHandle _x = (System.Runtime.InteropServices.GCHandle)p;
        // Fresh strong handle to r's target, so self and r each need their own yty call.
        t = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_x.Target);
        *(int*)self = t.ToInt32();
        return self;
    }
    internal static dzk* ytz(dzk* self, Galdevia.ClientServices.PresenceService t)
    {
        // Strong handle on the service; ToInt32 throws OverflowException for a handle value beyond
        // 32 bits.
        System.IntPtr p = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = p.ToInt32();
        return self;
    }
    /// <summary>
    /// Same two-word move as agyh; _Right is left empty.
    /// </summary>
    internal static std.PresenceAccessControlListSharedPtr* agse(std.PresenceAccessControlListSharedPtr* self, std.PresenceAccessControlListSharedPtr* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }
    /// <summary>
    /// Stores position as a 32-bit address; the container argument is never read.
    /// </summary>
    internal static std.dzn* yub(std.dzn* self, clientsdk.etPresenceState* position, std._Container_base0* container)
    {
        *(int*)self = (int)position;
        return self;
    }
    /// <summary>
    /// Zeroes both words, giving an empty pair.
    /// </summary>
    internal static std.cnw* yuc(std.cnw* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    /// <summary>
    /// Conditional release of the control word at offset 4, without clearing it.
    /// </summary>
    internal static void yud(std.dzo* self)
    {
        {
            uint _MyCap;
            _MyCap = *(uint*)((nint)self + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yue(std.dzl* self, std.dzl* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }
    /// <summary>
    /// Same as yub: only the address is stored, and _Pvector is ignored.
    /// </summary>
    internal static std.dzl* yuf(std.dzl* self, clientsdk.etPresenceState* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }
    /// <summary>
    /// The body is empty, so neither self nor _Right is read or written.
    /// </summary>
    internal static void yuh(std.dzl* self, std.dzl* _Right)
    {
    }
    /// <summary>
    /// Reinterprets the container at offset 0, so the dzp part begins at its start; yuk does the
    /// same for dzq.
    /// </summary>
    internal static std.dzp* yui(std.dzm* self)
    {
        return (std.dzp*)self;
    }
    internal static std.dzp* yuk(std.dzq* self)
    {
        return (std.dzp*)self;
    }
    /// <summary>
    /// Nonzero first word means a non-empty pointer; the second parameter is unused.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yul(std.PresenceServiceSharedPtr* _Left, void* unused)
    {
        return *(int*)_Left != 0;
    }
    internal static std.ceh* yun(std.ceh* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Move with no return value; _Right ends with both words zero.
    /// </summary>
    internal static void yuo(std.cpr* self, std.cpr* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return;
    }
    internal static std.dzr* yup(std.dzr* _Val)
    {
        return _Val;
    }
    internal static std.PresenceAccessControlListSharedPtr* yur(std.PresenceAccessControlListSharedPtr* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same move for std.clb.
    /// </summary>
    internal static void yus(std.clb* self, std.clb* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return;
    }
    /// <summary>
    /// Empty body: the range and allocator are never touched.
    /// </summary>
    internal static void yut(clientsdk.etPresenceState* _First, clientsdk.etPresenceState* _Last, std.dzp* _Al)
    {
    }
    internal static ku.__l2.dzj* yuv(ku.__l2.dzj* _Arg)
    {
        return _Arg;
    }
    internal static void yux(std.dzs* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        {
            uint _MyCap;
            ku.__l2.dzj* inner = (ku.__l2.dzj*)((nint)self + 4);
            // The embedded dzj pair sits at offset 4, so its control word is at self+8.
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            // Passes self and 16 to delete only when _Dealloc is true.
            if (_Dealloc)
            {
                delete((void*)self, 16);
            }
            return;
        }
    }
    internal static void* yuy(std.dzs* self)
    {
        return (void*)((nint)self + 4);
    }
    internal static void yva(std.dzs* self)
    {
        // Forwards the embedded pair at offset 4 to ytn.
        ytn((ku.__l2.dzj*)((nint)self + 4));
    }
    internal static void* yvd(std.dzs* self, uint flags)
    {
        {
            uint _MyCap;
            ku.__l2.dzj* inner = (ku.__l2.dzj*)((nint)self + 4);
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            // Bit 0 of flags alone decides deletion; self is returned either way.
            if ((flags & 1) != 0)
            {
                delete((void*)self, 16);
            }
            return (void*)self;
        }
    }
    /// <summary>
    /// Release only, with no deallocation path.
    /// </summary>
    internal static void yve(std.dzs* self)
    {
        {
            uint _MyCap;
            ku.__l2.dzj* inner = (ku.__l2.dzj*)((nint)self + 4);
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yvf(ku.__l2.dzj* _Arg)
    {
        // Returns true for any argument.
        return(true);
    }
    internal static ku.__l2.dzj* yvh(ku.__l2.dzj* _Val)
    {
        return _Val;
    }
    internal static void yvi(ku.__l2.dzj* _Obj)
    {
        // Forwards the object to ytn.
        ytn(_Obj);
    }
    internal static ku.__l2.dzj* yvj(ku.__l2.dzj* _Arg)
    {
        return _Arg;
    }
    internal static ku.__l2.dzj* yvl(ku.__l2.dzj* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Placement delete that does nothing, paired with the placement new below.
    /// </summary>
    internal static void delete(void* block, void* place, bz.__clr_placement_new_t tag)
    {
    }
    internal static void* @new(uint size, void* _Where, bz.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Move: both words are copied and _Right is zeroed, so ytr later skips it.
    /// </summary>
    internal static std.cel* agym(std.cel* self, std.cel* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }
    [System.Security.SecuritySafeCritical()]
    internal static Galdevia.ClientServices.PresenceService ywc(dzk* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        // Casts the target to PresenceService; a zeroed slot throws InvalidOperationException.
        return (Galdevia.ClientServices.PresenceService)((System.Runtime.InteropServices.GCHandle)p).Target;
    }
    [System.Security.SecuritySafeCritical()]
    internal static System.WeakReference<Galdevia.ClientServices.PresenceService> ywd(dzt* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        // Returns the wrapper; the service may already have been collected.
        return (System.WeakReference<Galdevia.ClientServices.PresenceService>)((System.Runtime.InteropServices.GCHandle)p).Target;
    }
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void ywe(dzt* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle _t = (System.Runtime.InteropServices.GCHandle)p;
        // Frees the weak-reference handle and then zeroes the slot.
        _t.Free();
        *(int*)self = 0;
        return;
    }
    internal static dzt* ywf(dzt* self, System.WeakReference<Galdevia.ClientServices.PresenceService> t)
    {
        // Strong handle on the WeakReference wrapper only.
        System.IntPtr p = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = p.ToInt32();
        return self;
    }
    /// <summary>
    /// Empty pair: both words zero, so yud skips it.
    /// </summary>
    internal static std.dzo* ywg(std.dzo* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    internal static std.cel* ywh(std.cel* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Move that leaves _Right empty.
    /// </summary>
    internal static void ywi(std.dzo* self, std.dzo* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return;
    }
    internal static void* @new(uint size, void* _Where, be.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal static void* @new(uint size, void* _Where, eo.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Reinterprets the group pointer, so the bnb list occupies offset 0 of CRegistrationGroup.
    /// </summary>
    internal static std.bnb* ywt(clientsdk.CRegistrationGroup* self)
    {
        return (std.bnb*)self;
    }
    internal static ushort ywu(clientsdk.CRegistrationGroup* self)
    {
        // Reads a 16-bit value at offset 8, which lies past the 8-byte list header at 0.
        return *(ushort*)((nint)self + 8);
    }
    internal static void ywv(std.bnb* self, clientsdk.CSignalingServer* _Val)
    {
        // Passes word 0, which is the head node set up by yww, along with _Val to ywz.
        ywz(self, *(int*)self, _Val);
    }
    internal static std.bnb* ofq(std.bnb* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        // Both words are zeroed first, then yww replaces word 0 with a fresh node. Word 4 stays 0,
        // which is what yxe reports right after construction.
        yww(self);
        return self;
    }
    internal static void yww(std.bnb* self)
    {
        std.bnf* allocator = (std.bnf*)self;
        // Requests one node from ogs, then points both of its link words back at the node itself,
        // so the head links only to itself while no elements exist.
        std.bng* node = ogs(allocator, 1);
        *(int*)node = (int)node;
        *(int*)((nint)node + 4) = (int)node;
        *(int*)self = (int)node;
        return;
    }
    internal static clientsdk.CSignalingServer* ywy(clientsdk.CSignalingServer* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// The tag parameter is not read; both words are simply zeroed.
    /// </summary>
    internal static std.bni* yxa(std.bni* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    internal static uint yxd(std.bnb* self)
    {
        // Returns a fixed constant without reading self; yxf returns the same value.
        return(48806446);
    }
    internal static uint yxe(std.bnb* self)
    {
        // Returns the word at offset 4, which ofq sets to 0.
        return *(uint*)((nint)self + 4);
    }
    internal static std.bnf* ofw(std.bnf* self)
    {
        return self;
    }
    internal static uint yxf(std.bnf* allocator)
    {
        return(48806446);
    }
    internal static clientsdk.CSignalingServer* yxh(clientsdk.CSignalingServer* _Arg)
    {
        return _Arg;
    }
    internal static void yxj(std.bnf* allocator, clientsdk.CSignalingServer* _Ptr, clientsdk.CSignalingServer* value)
    {
        // Forwards the slot and value to ohi; the allocator is not read.
        ohi(_Ptr, value);
    }
    internal static void delete(void* block, void* place, cq.__clr_placement_new_t tag)
    {
    }
    internal static void* @new(uint size, void* _Where, cq.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal static void yxm(clientsdk.CSCEPConfiguration* self, std.StlString* serverUrl)
    {
        // The SCEP strings lie at offsets 0, 24, 48, 72, 96 and 120, each 24 bytes apart. Six of
        // them end at 144, where the integer field begins.
        jpk((std.StlString*)self, serverUrl);
    }
    internal static void yxo(clientsdk.CSCEPConfiguration* self, std.StlString* httpProxy)
    {
        jpk((std.StlString*)((nint)self + 24), httpProxy);
    }
    internal static void yxq(clientsdk.CSCEPConfiguration* self, std.StlString* certCN)
    {
        jpk((std.StlString*)((nint)self + 48), certCN);
    }
    internal static void yxs(clientsdk.CSCEPConfiguration* self, std.StlString* certDN)
    {
        jpk((std.StlString*)((nint)self + 72), certDN);
    }
    internal static void yxu(clientsdk.CSCEPConfiguration* self, std.StlString* certCAIdentifier)
    {
        jpk((std.StlString*)((nint)self + 96), certCAIdentifier);
    }
    internal static void yxw(clientsdk.CSCEPConfiguration* self, std.StlString* scepPassword)
    {
        jpk((std.StlString*)((nint)self + 120), scepPassword);
    }
    internal static int yxx(clientsdk.CSCEPConfiguration* self)
    {
        // Key length is a signed 32-bit value at 144, and yxy writes it back unchanged.
        return *(int*)((nint)self + 144);
    }
    internal static void yxy(clientsdk.CSCEPConfiguration* self, int certKeyLen)
    {
        *(int*)((nint)self + 144) = certKeyLen;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yxz(clientsdk.CSCEPConfiguration* self)
    {
        // Flag byte at 148, directly after the 4-byte integer; any nonzero value reads as true.
        return *(byte*)((nint)self + 148) != 0;
    }
    internal static void yya(clientsdk.CSCEPConfiguration* self, [MarshalAs(UnmanagedType.U1)] bool certWait)
    {
        *(bool*)((nint)self + 148) = certWait;
    }
    internal static void yyf(Galdevia.ClientServices.mx.__l2.dzy* self)
    {
        {
            uint _MyCap;
            // Conditional release of the control word at offset 4; it does not zero the word.
            _MyCap = *(uint*)((nint)self + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    internal static void yyg(std.dzz* self)
    {
        {
            uint _MyCap;
            // Same release for std.dzz, so a pair moved out by agyn is skipped.
            _MyCap = *(uint*)((nint)self + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    /// <summary>
    /// Move: _Right ends empty after its words are copied into self.
    /// </summary>
    internal static std.dzz* agyn(std.dzz* self, std.dzz* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }
    /// <summary>
    /// Zeroes both words, giving an empty pair that yyj skips.
    /// </summary>
    internal static std.eab* yyi(std.eab* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    internal static void yyj(std.eab* self)
    {
        {
            uint _MyCap;
            _MyCap = *(uint*)((nint)self + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    internal static std.amx* yyk(std.amx* self, std.dsx* _Other)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        // Both words are zeroed before yzb runs, so yzb starts from an empty pair whatever the
        // memory held before.
        yzb((std.anc*)self, _Other);
        return self;
    }
    /// <summary>
    /// Moves across two types, reading _Right as aoa and writing amf, with each treated as two
    /// 32-bit words.
    /// </summary>
    internal static std.amf* agwn(std.amf* self, std.aoa* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }
    internal static std.dzz* yyo(std.dzz* _Arg)
    {
        return _Arg;
    }
    internal static void yyp(std.eab* self, std.eab* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return;
    }
    internal static std.dsx* yyr(std.dsx* _Arg)
    {
        return _Arg;
    }
    internal static dmt* yys(dmt* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Writes only the pointer into word 0; no control word is set.
    /// </summary>
    internal static std.ead* yyx(std.ead* self, Galdevia.ClientServices.SearchMessageDataReturnListener* _Ptr_)
    {
        *(int*)self = (int)_Ptr_;
        return self;
    }
    /// <summary>
    /// Empty body: nothing in self is changed.
    /// </summary>
    internal static void yza(std.eac* self)
    {
    }
    internal static Galdevia.ClientServices.mx.__l2.dzy* yzc(Galdevia.ClientServices.mx.__l2.dzy* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Stores yzp's result as a 32-bit value at offset 36 of self.
    /// </summary>
    internal static void yzd(std.anb* self, Galdevia.ClientServices.mx.__l2.dzy* _Val)
    {
        *(int*)((nint)self + 36) = (int)yzp((std.eae*)self, _Val);
    }
    internal static void yze(std.dar* self, std.auh* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return;
    }
    /// <summary>
    /// Stores the pointer and control block directly; no reference count call is made here.
    /// </summary>
    internal static void yzf(std.dzz* self, Galdevia.ClientServices.SearchMessageDataReturnListener* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }
    /// <summary>
    /// Same release pattern, but the block size passed to delete is 12 rather than 16.
    /// </summary>
    internal static void yzg(std.eae* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        {
            uint _MyCap;
            Galdevia.ClientServices.mx.__l2.dzy* inner = (Galdevia.ClientServices.mx.__l2.dzy*)((nint)self + 4);
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            if (_Dealloc)
            {
                delete((void*)self, 12);
            }
            return;
        }
    }
    internal static void* yzh(std.eae* self)
    {
        return (void*)((nint)self + 4);
    }
    /// <summary>
    /// Returns yyd's result for the embedded pair at offset 4 as object.
    /// </summary>
    internal static object yzj(std.eae* self)
    {
        return yyd((Galdevia.ClientServices.mx.__l2.dzy*)((nint)self + 4));
    }
    internal static std.ane* yzk(std.eae* self, void* _Where)
    {
        // _Where is treated as an eae and built by yzp from the pair at self+4. The same address
        // is then returned as ane.
        return (std.ane*)yzp((std.eae*)_Where, (Galdevia.ClientServices.mx.__l2.dzy*)((nint)self + 4));
    }
    internal static void* yzm(std.eae* self, uint flags)
    {
        {
            uint _MyCap;
            Galdevia.ClientServices.mx.__l2.dzy* inner = (Galdevia.ClientServices.mx.__l2.dzy*)((nint)self + 4);
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            // Bit 0 of flags selects deleting the 12-byte block.
            if ((flags & 1) != 0)
            {
                delete((void*)self, 12);
            }
            return (void*)self;
        }
    }
    /// <summary>
    /// Release only, with no deallocation.
    /// </summary>
    internal static void yzn(std.eae* self)
    {
        {
            uint _MyCap;
            Galdevia.ClientServices.mx.__l2.dzy* inner = (Galdevia.ClientServices.mx.__l2.dzy*)((nint)self + 4);
            _MyCap = *(uint*)((nint)inner + 4);
            {
                if (_MyCap != 0)
                {
                    ReleaseSharedControlBlock(_MyCap);
                }
            }
            return;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yzo(Galdevia.ClientServices.mx.__l2.dzy* _Arg)
    {
        // Returns true for any argument.
        return(true);
    }
    internal static Galdevia.ClientServices.mx.__l2.dzy* yzq(Galdevia.ClientServices.mx.__l2.dzy* _Val)
    {
        return _Val;
    }
    internal static Galdevia.ClientServices.dzw yzr(Galdevia.ClientServices.mx.__l2.dzy* _Obj)
    {
        // Forwards the object to yyd.
        return yyd(_Obj);
    }
    internal static Galdevia.ClientServices.mx.__l2.dzy* yzs(Galdevia.ClientServices.mx.__l2.dzy* _Arg)
    {
        return _Arg;
    }
    internal static Galdevia.ClientServices.mx.__l2.dzy* agyo(Galdevia.ClientServices.mx.__l2.dzy* self, Galdevia.ClientServices.mx.__l2.dzy* source)
    {
        *(int*)self = 0;
        Galdevia.ClientServices.mx.__l2.dzy* counter = (Galdevia.ClientServices.mx.__l2.dzy*)((nint)self + 4);
        *(int*)counter = 0;
        *(int*)self = *(int*)source;
        Galdevia.ClientServices.mx.__l2.dzy* counter2 = (Galdevia.ClientServices.mx.__l2.dzy*)((nint)self + 4);
        *(int*)counter2 = *(int*)((nint)source + 4);
        *(int*)source = 0;
        *(int*)((nint)source + 4) = 0;
        return self;
    }
    internal static Galdevia.ClientServices.mx.__l2.dzy* yzu(Galdevia.ClientServices.mx.__l2.dzy* _Arg)
    {
        return _Arg;
    }
    internal static void delete(void* block, void* place, ez.__clr_placement_new_t tag)
    {
    }
    internal static void* @new(uint size, void* _Where, ez.__clr_placement_new_t tag)
    {
        return _Where;
    }
    [System.Security.SecuritySafeCritical()]
    internal static Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.SearchConversation, Galdevia.ClientServices.MessagingFailureEventArgs> zah(dtj* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        // Casts the handle target; this throws if the slot was zeroed by zaj or holds another
        // type.
        return (Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.SearchConversation, Galdevia.ClientServices.MessagingFailureEventArgs>)((System.Runtime.InteropServices.GCHandle)p).Target;
    }
    [System.Security.SecuritySafeCritical()]
    internal static System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.SearchConversation, Galdevia.ClientServices.MessagingFailureEventArgs>> zai(eag* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        // Returns the weak wrapper, whose target may already be gone.
        return (System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.SearchConversation, Galdevia.ClientServices.MessagingFailureEventArgs>>)((System.Runtime.InteropServices.GCHandle)p).Target;
    }
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static void zaj(eag* self)
    {
        System.IntPtr p = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle _t = (System.Runtime.InteropServices.GCHandle)p;
        // Frees the handle and then zeroes the slot, so a second call throws
        // InvalidOperationException.
        _t.Free();
        *(int*)self = 0;
        return;
    }
}
