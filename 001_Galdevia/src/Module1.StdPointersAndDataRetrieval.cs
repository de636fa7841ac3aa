/*
 * Static helpers on a partial class that read and write native structures through raw pointers at
 * fixed byte offsets, with every pointer held in a 4-byte int slot. Most pair types keep an object
 * pointer at offset 0 and a control block at offset 4. Helpers zero such pairs, move them (the
 * source is zeroed afterwards), swap them, or pass a non-null control block to
 * ReleaseSharedControlBlock, so a moved-from pair releases nothing. Other groups build vector-like
 * triples from a source's begin/end span, wrap managed objects in GCHandles kept in int slots, and
 * reach a configuration block at offsets 0, 4, 40 and 44.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using clientsdk;

internal partial class Module1
{
    /// <summary>
    /// Reads the first byte of the configuration as the enabled flag; any nonzero byte counts as
    /// true, and U1 marshalling returns it as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lwq(CAMMConfiguration* self) => *(sbyte*)self != 0;
    
    /// <summary>
    /// Writes the flag as one byte at offset 0, the same byte lwq reads back.
    /// </summary>
    internal unsafe static void lwr(CAMMConfiguration* self, [MarshalAs(UnmanagedType.U1)] bool bEnabled) => *(bool*)self = bEnabled;

    /// <summary>
    /// Returns the address of the server info embedded at offset 4, not a copy, so writes through
    /// the result change the configuration itself.
    /// </summary>
    internal unsafe static CServerInfo* lws(CAMMConfiguration* self)
    {
        checked
        {
            return (CServerInfo*)((nint)self + 4);
        }
    }

    /// <summary>
    /// Copies a server info into the one embedded at offset 4 field by field: the string part
    /// through jpk, then a 2-byte value at offset 24 and a 1-byte value at offset 26.
    /// </summary>
    internal unsafe static void lwt(CAMMConfiguration* self, CServerInfo* server)
    {
        CServerInfo* ptr = (CServerInfo*)((nint)self + 4);
        // Both pointers are cast to StlString, so the string is expected to sit at the start of
        // the server info; only the fields after it are copied as raw bytes.
        jpk((std.StlString*)ptr, (std.StlString*)server);
        *(ushort*)((nint)ptr + 24) = *(ushort*)((nint)server + 24);
        *(byte*)((nint)ptr + 26) = *(byte*)((nint)server + 26);
    }

    /// <summary>
    /// The poll interval is an unsigned 16-bit value at offset 40, so it ranges from 0 to 65535 and
    /// carries no sign.
    /// </summary>
    internal unsafe static ushort lwv(CAMMConfiguration* self) => *(ushort*)((nint)self + 40);

    internal unsafe static void lww(CAMMConfiguration* self, ushort unPollInterval)
    {
        *(ushort*)((nint)self + 40) = unPollInterval;
    }

    /// <summary>
    /// The list lives at offset 44 inside the configuration; jpb receives both that address and the
    /// caller's list.
    /// </summary>
    internal unsafe static void lwx(CAMMConfiguration* self, std.rq* authenticationMethodPreferenceList)
    {
        jpb((std.rq*)((nint)self + 44), authenticationMethodPreferenceList);
    }

    /// <summary>
    /// Placement form: it allocates nothing and returns _Where unchanged, ignoring uSize; the tag
    /// type only selects this overload.
    /// </summary>
    internal unsafe static void* @new(uint uSize, void* _Where, gh.__clr_placement_new_t placement) => _Where;

    /// <summary>
    /// Reads the first 4 bytes of the object as an int and returns them as a pointer, so this
    /// relies on a 4-byte pointer layout.
    /// </summary>
    internal unsafe static void* lwz(CAssociatedObject* self) => (void*)(*(int*)self);

    internal unsafe static void lxa(std.alt* self) => lxz((std.zh*)self);

    /// <summary>
    /// Passes the int stored in self's first slot to lxb together with the associated object.
    /// </summary>
    internal unsafe static void* lxe(Galdevia.ClientServices.mp.__l2.amy* self, CAssociatedObject* associatedObject) => lxb(associatedObject, *(int*)self);

    /// <summary>
    /// Stores the pointer truncated to int in the first slot and returns self so calls can be
    /// chained.
    /// </summary>
    internal unsafe static Galdevia.ClientServices.mp.__l2.amy* lxf(Galdevia.ClientServices.mp.__l2.amy* self, std.amv* value)
    {
        *(int*)self = (int)value;
        return self;
    }

    internal unsafe static void lxg(std.amv* self) => lxx((std.anb*)self);

    internal unsafe static void lxh(std.amz* self) => lxs((std.ana*)self);

    internal unsafe static void lxj(std.ana* self) => lxs(self);

    /// <summary>
    /// Only the slot at offset 4 is examined; a zero there (fresh or moved-from) skips the release,
    /// and the slot at offset 0 is never touched.
    /// </summary>
    internal unsafe static void lxk(std.amx* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void lxl(std.anb* self) => lxx(self);

    /// <summary>
    /// Clears the pointer slot at offset 36 and returns self; lxu, lya and med repeat this for
    /// their types.
    /// </summary>
    internal unsafe static std.alt* lxn(std.alt* self)
    {
        checked
        {
            *(int*)((nint)self + 36) = 0;
            return self;
        }
    }

    internal unsafe static void lxo(std.zh* self) => lxz(self);

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lxp(std.sx.sentry* self) => *(sbyte*)((nint)self + 4) != 0;

    internal unsafe static std.ana* lxu(std.ana* self)
    {
        checked
        {
            *(int*)((nint)self + 36) = 0;
            return self;
        }
    }

    internal unsafe static void lxv(std.anc* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    /// <summary>
    /// Reads the same offset-36 slot that lyh writes.
    /// </summary>
    internal unsafe static std.ane* lxw(std.anb* self) => *(std.ane**)((nint)self + 36);

    /// <summary>
    /// True only while the offset-36 slot is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lxy(std.anb* self) => (byte)((std.ana*)(*(int*)((nint)self + 36)) == null ? 1u : 0u) != 0;

    internal unsafe static std.zh* lya(std.zh* self)
    {
        *(int*)((nint)self + 36) = 0;
        return self;
    }

    internal unsafe static void lyd(std.ana* self, std.anf* _Ptr) => *(int*)((nint)self + 36) = (int)_Ptr;

    internal unsafe static std.anf* lye(std.ana* self) => (std.anf*)(*(int*)((nint)self + 36));

    /// <summary>
    /// True when the offset-36 slot holds self's own address, a state distinct from the empty one
    /// lyg tests; the slot can therefore be null, self, or another address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lyf(std.ana* self) => (byte)((nint)(*(int*)((nint)self + 36)) == (nint)self ? 1u : 0u) != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lyg(std.ana* self) => (byte)((std.ana*)(*(int*)((nint)self + 36)) == null ? 1u : 0u) != 0;

    internal unsafe static void lyh(std.anb* self, std.ane* _Ptr) => *(int*)((nint)self + 36) = (int)_Ptr;

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lyi(std.anb* self) => (byte)((nint)(*(int*)((nint)self + 36)) == (nint)self ? 1u : 0u) != 0;

    internal unsafe static void lyj(std.zh* self, std.adu* _Ptr) => *(int*)((nint)self + 36) = (int)_Ptr;

    internal unsafe static std.adu* lyk(std.zh* self) => (std.adu*)(*(int*)((nint)self + 36));

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lyl(std.zh* self) => (byte)((nint)(*(int*)((nint)self + 36)) == (nint)self ? 1u : 0u) != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lym(std.zh* self) => (byte)((std.zh*)(*(int*)((nint)self + 36)) == null ? 1u : 0u) != 0;

    /// <summary>
    /// Writes a string to the stream by handing lyw the character buffer and the length stored at
    /// offset 16, so the count comes from that stored length rather than from a terminator.
    /// </summary>
    internal unsafe static std.sx* lyo(std.sx* _Ostr, std.StlString* _Str)
    {
        checked
        {
            // The length is read first; the checked block turns a negative int into an overflow
            // exception when cast to uint.
            uint num = (uint)(*(int*)((nint)_Str + 16));
            sbyte* value = GetStringCStr((std.StlStringStorage*)_Str);
            return lyw(_Ostr, value, num);
        }
    }

    /// <summary>
    /// True when the first slot is null; nullArg is ignored and only marks the comparison against
    /// null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lyq(std.amx* _Left, void* nullArg) => (byte)((std.StlStringStorage*)(*(int*)_Left) == null ? 1u : 0u) != 0;

    internal unsafe static CAssociatedObjectContainer* lyr(std.amx* self) => (CAssociatedObjectContainer*)(*(int*)self);

    /// <summary>
    /// Returns its argument unchanged, as do the other one-line pass-throughs taking _Arg or _Val.
    /// </summary>
    internal unsafe static std.amz* lyt(std.amz* _Arg) => _Arg;

    internal unsafe static std.sx* lyu(std.sx* _Val) => _Val;

    internal unsafe static CAssociatedObjectContainer* lyv(std.anc* self) => (CAssociatedObjectContainer*)(*(int*)self);

    internal unsafe static kh.__l22.amw* lyx(kh.__l22.amw* _Arg) => _Arg;

    internal unsafe static Galdevia.ClientServices.mp.__l2.amy* lyz(Galdevia.ClientServices.mp.__l2.amy* _Arg) => _Arg;

    /// <summary>
    /// Frees 8 bytes at self only when _Dealloc is true; nothing inside the object is released
    /// here.
    /// </summary>
    internal unsafe static void lzb(std.ang* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            void* value = self;
            delete(value, 8u);
        }
    }

    /// <summary>
    /// Returns the address of the field at offset 4, not its value.
    /// </summary>
    internal unsafe static void* lzc(std.ang* self) => (void*)((nint)self + 4);
    
    /// <summary>
    /// Passes the int stored at offset 4 to lxb along with other.
    /// </summary>
    internal unsafe static void* lze(std.ang* self, CAssociatedObject* other) => lxb(other, *(int*)((nint)self + 4));

    internal unsafe static void lzh(std.anh* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            void* value = self;
            delete(value, 8u);
        }
    }

    internal unsafe static void* lzi(std.anh* self) => (void*)((nint)self + 4);

    /// <summary>
    /// Calls lxc on the field at offset 4, using the int in the first slot of other as its
    /// argument.
    /// </summary>
    internal unsafe static void lzk(std.anh* self, void** other) => lxc((kh.__l22.amw*)((nint)self + 4), *(int*)other);

    /// <summary>
    /// Returns true whatever the argument is; lzp does the same.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lzn(kh.__l22.amw* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool lzp(Galdevia.ClientServices.mp.__l2.amy* _Arg) => true;
    
    internal unsafe static Galdevia.ClientServices.mp.__l2.amy* lzr(Galdevia.ClientServices.mp.__l2.amy* _Val) => _Val;
    
    internal unsafe static CAssociatedObject* lzs(CAssociatedObject* _Arg) => _Arg;

    /// <summary>
    /// Same call shape as lxe, with the object and the associated object passed in reverse
    /// parameter order.
    /// </summary>
    internal unsafe static void* lzt(Galdevia.ClientServices.mp.__l2.amy* _Obj, CAssociatedObject* _Arg1) => lxb(_Arg1, *(int*)_Obj);

    internal unsafe static Galdevia.ClientServices.mp.__l2.amy* lzu(Galdevia.ClientServices.mp.__l2.amy* _Arg) => _Arg;

    internal unsafe static kh.__l22.amw* lzw(kh.__l22.amw* _Val) => _Val;

    internal unsafe static void** lzx(void** _Arg) => _Arg;

    /// <summary>
    /// Calls lxc with the int held in the first slot that _Arg1 points to.
    /// </summary>
    internal unsafe static void lzy(kh.__l22.amw* _Obj, void** _Arg1) => lxc(_Obj, *(int*)_Arg1);

    internal unsafe static kh.__l22.amw* lzz(kh.__l22.amw* _Arg) => _Arg;

    internal unsafe static std.adu* mac(std.adu* self) => self;

    /// <summary>
    /// Returns self and ignores other entirely; nothing is copied.
    /// </summary>
    internal unsafe static kh.__l22.amw* mad(kh.__l22.amw* self, kh.__l22.amw* other) => self;

    internal unsafe static std.anf* mae(std.anf* self) => self;

    /// <summary>
    /// Copy overload: copies only the first int slot of other into self and returns self.
    /// </summary>
    internal unsafe static Galdevia.ClientServices.mp.__l2.amy* lxf(Galdevia.ClientServices.mp.__l2.amy* self, Galdevia.ClientServices.mp.__l2.amy* other)
    {
        *(int*)self = *(int*)other;
        return self;
    }

    internal unsafe static Galdevia.ClientServices.mp.__l2.amy* maf(Galdevia.ClientServices.mp.__l2.amy* _Arg) => _Arg;

    internal unsafe static kh.__l22.amw* mag(kh.__l22.amw* _Arg) => _Arg;

    internal unsafe static kh.__l22.amw* mah(kh.__l22.amw* _Arg) => _Arg;

    internal unsafe static sbyte* mai(std.StlString* self)
    {
        return GetStringCStr((std.StlStringStorage*)self);
    }

    /// <summary>
    /// Plain int equality; mak returns -1, for use where a sentinel value is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool maj(int _Left, int _Right) => _Left == _Right;

    internal static int mak() => -1;
    
    internal unsafe static void* @new(uint uSize, void* _Where, kb.__clr_placement_new_t placement) => _Where;

    /// <summary>
    /// Returns the address of the field 8 bytes into the log message.
    /// </summary>
    internal unsafe static std.alv* mal(CLogMessage* self)
    {
        checked
        {
            return (std.alv*)((nint)self + 8);
        }
    }

    /// <summary>
    /// Returns the text after the last occurrence of character code 58, or the whole name when
    /// there is none. The result points into the caller's buffer, so no copy is made and its
    /// lifetime is the buffer's.
    /// </summary>
    internal unsafe static sbyte* mam(sbyte* pszName)
    {
        sbyte* separator = strrchr(pszName, 58);
        nint result;
        if (separator != null)
        {
            // Example: if the separator is at index 5, the result is pszName + 6; if it is the
            // last character, the result points at the terminator, giving an empty string.
            result = (nint)separator + 1;
        }
        else
        {
            result = (nint)pszName;
        }
        return (sbyte*)result;
    }
    
    /// <summary>
    /// Zeroes both slots, object and control block, and returns self; mao, map, mcp, mcq, mcz, mda,
    /// mdb and mdd do the same for their types.
    /// </summary>
    internal unsafe static AsynchDataProgressData* man(AsynchDataProgressData* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    internal unsafe static std.ank* mao(std.ank* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    internal unsafe static std.anl* map(std.anl* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    /// <summary>
    /// Passes a non-null control block to ReleaseSharedControlBlock, then frees the 8-byte object
    /// itself when bit 0 of flags is set. With flags 1 both happen and the returned pointer no
    /// longer refers to live memory; with flags 0 only the release happens. mcr through mcv follow
    /// the same rule.
    /// </summary>
    internal unsafe static void* maq(AsynchDataProgressData* self, uint flags)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }
        return self;
    }

    internal unsafe static void mar(AsynchDataProgressData* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    /// <summary>
    /// True when the first slot holds a non-null interface pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool mas(std.ank* self)
    {
        byte b;
        if ((IAsynchDataRetrieval*)(*(int*)self) != null)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        return b != 0;
    }

    internal unsafe static void mau(std.ank* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    /// <summary>
    /// Same as the one-argument mao; nullArg is ignored.
    /// </summary>
    internal unsafe static std.ank* mao(std.ank* self, void* nullArg)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    /// <summary>
    /// Exchanges both slots of the two pairs by delegating to may.
    /// </summary>
    internal unsafe static void mav(std.ank* self, std.ank* _Other)
    {
        may((std.anl*)self, (std.anl*)_Other);
    }

    /// <summary>
    /// Moves the pair: both slots are copied into self and then zeroed in _Right, so a later
    /// release on _Right finds null and does nothing. The control block then belongs to self only.
    /// Whatever self held before is overwritten without being released.
    /// </summary>
    internal unsafe static std.ank* agmt(std.ank* self, std.ank* _Right)
    {
        checked
        {
            *(int*)self = *(int*)_Right;
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            return self;
        }
    }

    internal unsafe static void maw(std.anl* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static IAsynchDataRetrieval* max(std.anl* self) => (IAsynchDataRetrieval*)(*(int*)self);

    /// <summary>
    /// Swaps the object slot and then the control-block slot through temporaries; nothing is
    /// released, so each pair takes over the other's ownership.
    /// </summary>
    internal unsafe static void may(std.anl* self, std.anl* _Right)
    {
        IAsynchDataRetrieval* ptr = (IAsynchDataRetrieval*)(*(int*)self);
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)ptr;
        std._Ref_count_base* ptr2 = (std._Ref_count_base*)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)ptr2;
    }

    internal unsafe static IAsynchDataRetrieval* maz(std.ank* self)
    {
        return (IAsynchDataRetrieval*)(*(int*)self);
    }

    internal unsafe static std.ank* mba(std.ank* _Arg) => _Arg;

    /// <summary>
    /// Same move as agmt without returning self; _Right ends up empty.
    /// </summary>
    internal unsafe static void mbb(std.anl* self, std.anl* _Right)
    {
        checked
        {
            *(int*)self = *(int*)_Right;
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
        }
    }

    /// <summary>
    /// Swaps a single pointer slot between the two locations.
    /// </summary>
    internal unsafe static void mbd(IAsynchDataRetrieval** _Left, IAsynchDataRetrieval** _Right)
    {
        IAsynchDataRetrieval* ptr = (IAsynchDataRetrieval*)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)ptr;
    }

    internal unsafe static IAsynchDataRetrieval** mbf(IAsynchDataRetrieval** _Arg) => _Arg;

    internal unsafe static void mbs(lj.__l2.apr* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void mbv(Galdevia.ClientServices.mq.__l2.apt* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    /// <summary>
    /// Allocates a GCHandle for the completion handler and stores its value as an int in the first
    /// slot. The handler stays reachable through that handle until it is freed.
    /// </summary>
    internal unsafe static apu* mbx(apu* self, Galdevia.ClientServices.Attachment.CompletionHandler t)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    internal unsafe static std.amx* agmw(std.amx* self, std.amx* _Right)
    {
        checked
        {
            *(int*)self = *(int*)_Right;
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            return self;
        }
    }

    /// <summary>
    /// Rebuilds the GCHandle from the int slot, frees it, and zeroes the slot so the holder no
    /// longer refers to the freed handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void mca(aps* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Copy form: allocates a new handle to the same target instead of sharing r's handle, so each
    /// holder owns its own handle and each must be freed once.
    /// </summary>
    internal unsafe static aps* mcb(aps* self, aps* r)
    {
        IntPtr intPtr = new IntPtr(*(int*)r);
        GCHandle gCHandle = (GCHandle)intPtr;
        IntPtr value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(int*)self = (int)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Wraps an Attachment in a new GCHandle, stored the same way as mbx does.
    /// </summary>
    internal unsafe static aps* mcb(aps* self, Galdevia.ClientServices.Attachment t)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// True when the first slot is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool mcc(std.aob* self)
    {
        byte b;
        if (*(int*)self != 0)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        return b != 0;
    }

    internal unsafe static void mcd(std.aob* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static std.aob* agmx(std.aob* self, std.aob* _Right)
    {
        checked
        {
            *(int*)self = *(int*)_Right;
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            return self;
        }
    }

    /// <summary>
    /// Zeroes self's three slots, then builds it from _Right's begin (offset 0) and end (offset 4).
    /// The count passed to mhy is (end - begin) &gt;&gt; 3, one element per 8 bytes.
    /// </summary>
    internal unsafe static std.apo* mcf(std.apo* self, std.apo* _Right)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        std.apo* ptr = (std.apo*)((nint)_Right + 4);
        // Example: begin 0x1000 and end 0x1030 differ by 48 bytes, and 48 >> 3 gives 6 elements.
        mhy(self, (uint)(*(int*)ptr - *(int*)_Right >> 3), (std.aqo**)_Right, (std.aqo**)ptr);
        return self;
    }

    internal unsafe static std.aqw* mcg(std.aqw* self, std.aqw* _Right)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        std.aqw* ptr = (std.aqw*)((nint)_Right + 4);
        // Elements here are 60 bytes, so the byte span is divided rather than shifted: 600 bytes
        // gives 10 elements.
        mia(self, (uint)((*(int*)ptr - *(int*)_Right) / 60), (CAccessControlList**)_Right, (CAccessControlList**)ptr);
        return self;
    }

    internal unsafe static void mch(std.aqx* self)
    {
        men(self);
    }

    internal unsafe static std.aqx* mci(std.aqx* self, std.aqx* _Right)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        std.aqx* ptr = (std.aqx*)((nint)_Right + 4);
        // A shift by 7 means 128-byte elements: a span of 384 bytes gives 3.
        mic(self, (uint)(*(int*)ptr - *(int*)_Right >> 7), (CAccessControlListEntry**)_Right, (CAccessControlListEntry**)ptr);
        return self;
    }

    internal unsafe static std.arg* mcl(std.arg* self, std.arg* _Right)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        std.arg* ptr = (std.arg*)((nint)_Right + 4);
        // Same 8-byte element count as mcf, passed to mig.
        mig(self, (uint)(*(int*)ptr - *(int*)_Right >> 3), (std.aqr**)_Right, (std.aqr**)ptr);
        return self;
    }

    /// <summary>
    /// Releases the control block at offset 4 only when it is non-null; the same pattern repeats
    /// for the other pair types below.
    /// </summary>
    internal unsafe static void mcn(std.aqr* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static std.anc* mcp(std.anc* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    internal unsafe static std.arp* mcq(std.arp* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    internal unsafe static void* mcr(std.aob* self, uint flags)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }
        return self;
    }

    internal unsafe static void* mcs(std.aod* self, uint flags)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }
        return self;
    }

    internal unsafe static void* mct(std.aoc* self, uint flags)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }
        return self;
    }
    internal unsafe static void* mcu(std.anz* self, uint flags)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }
        return self;
    }

    internal unsafe static void* mcv(std.aoa* self, uint flags)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }
        return self;
    }

    /// <summary>
    /// Forwards to mfe on the same address; the wrappers down to mdx likewise forward to mfe, mfc,
    /// mfa or mey.
    /// </summary>
    internal unsafe static void mcw(std.apx* self)
    {
        mfe((std.asy*)self);
    }

    internal unsafe static void mcx(std.aqk* self)
    {
        mfc((std.ass*)self);
    }

    internal unsafe static void mcy(std.aqt* self)
    {
        mfa((std.asq*)self);
    }

    internal unsafe static std.art* mcz(std.art* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    internal unsafe static std.aru* mda(std.aru* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    internal unsafe static std.arv* mdb(std.arv* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    internal unsafe static void mdc(std.arm* self)
    {
        mey((std.aso*)self);
    }

    internal unsafe static std.arw* mdd(std.arw* self)
    {
        checked
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }
    }

    /// <summary>
    /// The embedded structure starts 8 bytes into self, so the offset is applied before forwarding;
    /// mdf, mdg and mdh do likewise.
    /// </summary>
    internal unsafe static void mde(std.arx* self)
    {
        mfe((std.asy*)((nint)self + 8));
    }

    internal unsafe static void mdf(std.ary* self)
    {
        mfc((std.ass*)((nint)self + 8));
    }

    internal unsafe static void mdg(std.arz* self)
    {
        mfa((std.asq*)((nint)self + 8));
    }

    internal unsafe static void mdh(std.asa* self)
    {
        mey((std.aso*)((nint)self + 8));
    }

    internal unsafe static void mdi(std.asb* self)
    {
        mfe((std.asy*)self);
    }

    internal unsafe static void mdj(std.asc* self)
    {
        mfc((std.ass*)self);
    }

    internal unsafe static void mdk(std.asd* self)
    {
        mfa((std.asq*)self);
    }

    internal unsafe static void mdl(std.ase* self)
    {
        mey((std.aso*)self);
    }

    internal unsafe static void mdm(std.asf* self)
    {
        mfe((std.asy*)self);
    }

    internal unsafe static void mdn(std.asg* self)
    {
        mfc((std.ass*)self);
    }

    internal unsafe static void mdo(std.ash* self)
    {
        mfa((std.asq*)self);
    }

    internal unsafe static void mdp(std.asi* self)
    {
        mey((std.aso*)self);
    }

    internal unsafe static void mdq(std.asj* self)
    {
        mfe((std.asy*)self);
    }

    internal unsafe static void mdr(std.ask* self)
    {
        mfc((std.ass*)self);
    }

    internal unsafe static void mds(std.asl* self)
    {
        mfa((std.asq*)self);
    }

    internal unsafe static void mdt(std.asm* self)
    {
        mey((std.aso*)self);
    }

    internal unsafe static void mdu(std.aso* self)
    {
        mey(self);
    }

    internal unsafe static void mdv(std.asq* self)
    {
        mfa(self);
    }

    internal unsafe static void mdw(std.ass* self)
    {
        mfc(self);
    }

    internal unsafe static void mdx(std.asy* self)
    {
        mfe(self);
    }

    internal unsafe static void mdy(std.aoa* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void mdz(std.anz* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void mea(std.aoc* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void meb(std.aod* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static std.anb* med(std.anb* self)
    {
        checked
        {
            *(int*)((nint)self + 36) = 0;
            return self;
        }
    }

    internal unsafe static void mee(std.arp* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    /// <summary>
    /// Reads the first slot as an attachment interface pointer, with no null check.
    /// </summary>
    internal unsafe static IMessagingAttachment* mef(std.arp* self) => (IMessagingAttachment*)(*(int*)self);
    
    /// <summary>
    /// Reinterprets the same address as another type; no data is converted or copied, as in the
    /// other single-cast helpers.
    /// </summary>
    internal unsafe static std.ath* meg(std.apo* self) => (std.ath*)self;

    internal unsafe static std.ath* agnc(std.apo* self) => (std.ath*)self;

    /// <summary>
    /// Returns self and ignores _Al; mel, meo and mer behave the same way.
    /// </summary>
    internal unsafe static std.ath* mei(std.ath* self, std.ath* _Al) => self;
    
    internal unsafe static std.atk* mej(std.aqw* self) => (std.atk*)self;

    internal unsafe static std.atk* mel(std.atk* self, std.atk* _Al) => self;

    internal unsafe static std.atm* mem(std.aqx* self) => (std.atm*)self;

    internal unsafe static std.atm* meo(std.atm* self, std.atm* _Al) => self;

    internal unsafe static std.atq* mep(std.arg* self) => (std.atq*)self;

    internal unsafe static std.atq* mer(std.atq* self, std.atq* _Al) => self;

    internal unsafe static void mes(std.ats* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    /// <summary>
    /// Returns self unchanged; other is not read.
    /// </summary>
    internal unsafe static std.ath* met(std.ath* self, std.ath* other) => self;

    internal unsafe static std.atk* meu(std.atk* self, std.atk* other) => self;

    internal unsafe static std.atm* mev(std.atm* self, std.atm* other) => self;

    internal unsafe static std.atq* mew(std.atq* self, std.atq* other) => self;

    /// <summary>
    /// Stores the node pointer in the first slot; _Plist is not used.
    /// </summary>
    internal unsafe static std.aoz* mex(std.aoz* self, std.auf* _Pnode, std.aug* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal unsafe static std.aow* mez(std.aow* self, std.aud* _Pnode, std.aue* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal unsafe static std.aou* mfb(std.aou* self, std.aub* _Pnode, std.auc* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal unsafe static std.aot* mfd(std.aot* self, std.atv* _Pnode, std.atw* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal unsafe static void mff(std.auh* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void mfg(std.aui* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void mfh(std.auj* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static void mfi(std.auk* self)
    {
        std.StlStringStorage* ptr = (std.StlStringStorage*)(*(int*)((nint)self + 4));
        if (ptr != null)
        {
            ReleaseSharedControlBlock((uint)ptr);
        }
    }

    internal unsafe static std.aul* mfj(std.asz* self) => (std.aul*)self;

    internal unsafe static std.aup* mfl(std.ate* self) => (std.aup*)self;

    internal unsafe static std.ath* mfn(std.aus* self) => (std.ath*)self;

    internal unsafe static std.ath* agni(std.aus* self) => (std.ath*)self;

    internal unsafe static std.aut* mfp(std.atj* self) => (std.aut*)self;

    internal unsafe static std.atk* mfr(std.auv* self) => (std.atk*)self;

    internal unsafe static std.atk* agnd(std.aqw* self) => (std.atk*)self;

    internal unsafe static std.atm* mft(std.auw* self) => (std.atm*)self;

    internal unsafe static std.atm* agne(std.aqx* self) => (std.atm*)self;

    internal unsafe static std.atq* mfv(std.ave* self) => (std.atq*)self;

    internal unsafe static std.atq* agnf(std.arg* self) => (std.atq*)self;

    internal unsafe static std.avf* mfx(std.atu* self) => (std.avf*)self;
    
    /// <summary>
    /// Writes the offset-36 slot that mga reads back.
    /// </summary>
    internal unsafe static void mfz(std.aso* self, std.avg* _Ptr)
    {
        *(int*)((nint)self + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Returns the raw value stored by mfz; it is null when nothing has been stored.
    /// </summary>
    internal unsafe static std.avg* mga(std.aso* self) => (std.avg*)(*(int*)((nint)self + 36));
}
