/*
 * Copies and manages native call-feature records through raw byte offsets. Field-by-field copy
 * routines rebuild nested parameter blocks and call each other for embedded sub-records, so the
 * offsets in an outer copier line up with the sizes of the inner ones. Small holders keep managed
 * completion-handler delegates alive in native memory as GCHandle values in a 4-byte slot: the
 * allocate, read and free routines for each holder type must be paired, with one free per
 * allocation. The rest are pointer-slot swaps, begin/end readers and fixed-stride iterators over
 * contiguous native arrays.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{

    /// <summary>
    /// Declared with an unmanaged implementation and no managed body. ohd and ohj both route a
    /// CSignalingServer pointer through it before any memory is released.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aeab(clientsdk.CSignalingServer* server);

    /// <summary>
    /// Exchange: reads the old 4-byte pointer value, overwrites the slot with the new one and
    /// returns the old. For example, a slot holding 0x2000 and a new value of 0x3000 leaves 0x3000
    /// in the slot and returns 0x2000.
    /// </summary>
    internal static unsafe std.bng* ogz(std.bng** _Val, std.bng** _New_val)
    {
        int num = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.bng*)num;
    }

    /// <summary>
    /// Copies only the 4-byte pointer value, so both slots then refer to the same object and
    /// nothing is duplicated or counted.
    /// </summary>
    internal static unsafe void oha(std.bng** _Obj, std.bng** other)
    {
        *(int*)_Obj = *(int*)other;
    }

    /// <summary>
    /// Identity pass-through; the argument comes back unchanged.
    /// </summary>
    internal static unsafe std.bng** ohb(std.bng** _Val)
    {
        return _Val;
    }

    internal static unsafe std.bng** ohc(std.bng** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The deleter argument is not read; the pointer goes straight to aeab and no memory is freed
    /// here.
    /// </summary>
    internal static unsafe void ohd(std.bnf* deleter, clientsdk.CSignalingServer* _Ptr)
    {
        aeab(_Ptr);
    }

    internal static unsafe std.bnf* ohe(std.bnf* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Intentionally has no effect on the slot.
    /// </summary>
    internal static unsafe void ohg(std.bng** _Obj)
    {
    }

    /// <summary>
    /// Computes a byte count of _Count elements of 88 bytes each. 48806446 is the largest count
    /// whose product with 88 still fits in a uint (48806446 * 88 = 4294967248), so larger counts go
    /// to jza first. For example, a count of 3 returns 264.
    /// </summary>
    internal static uint ohh(uint _Count)
    {
        if (_Count > 48806446)
        {
            jza();
        }
        return (_Count * 88);
    }

    /// <summary>
    /// Runs aeab on the server first, then frees its 80 bytes only when bit 0 of flags is set.
    /// Either way the original pointer is returned, so callers that pass 0 keep the memory and only
    /// the aeab step runs.
    /// </summary>
    internal static unsafe void* ohj(clientsdk.CSignalingServer* server, uint flags)
    {
        aeab(server);
        if ((flags & 1) != 0)
        {
            delete((void*)server, (uint)80);
        }
        return (void*)server;
    }

    /// <summary>
    /// Cleanup for a bob holder: the owned pointer lives at offset 4 and, when nonzero, is freed as
    /// a 24-byte block. After ohm has released it, the slot is 0 and nothing is freed.
    /// </summary>
    internal static unsafe void ohk(std.bob* holder)
    {
        uint ptr = (uint)(*(int*)((nint)holder + 4));
        if (ptr != 0)
        {
            delete((void*)ptr, 24);
        }
        return;
    }

    /// <summary>
    /// The slot is zeroed before nyw runs, so it holds 0 rather than an earlier pointer until nyw
    /// returns. nyw gets the value at offset 0, which ohn fills with the allocator pointer.
    /// </summary>
    internal static unsafe void ohl(std.bob* holder)
    {
        *(int*)((nint)holder + 4) = 0;
        *(int*)((nint)holder + 4) = nyw(*(int*)holder, 1);
    }

    /// <summary>
    /// Release: hands back the pointer at offset 4 and zeroes the slot, so a later ohk on this
    /// holder will not free it. The caller then owns the returned block.
    /// </summary>
    internal static unsafe std.bmd* ohm(std.bob* holder)
    {
        int ptr = *(int*)((nint)holder + 4);
        *(int*)((nint)holder + 4) = 0;
        return (std.bmd*)ptr;
    }

    /// <summary>
    /// Initialises a holder: offset 0 keeps the allocator pointer and offset 4 starts empty, which
    /// ohk treats as nothing to free.
    /// </summary>
    internal static unsafe std.bob* ohn(std.bob* holder, std.bis* _Al)
    {
        *(int*)holder = (int)_Al;
        *(int*)((nint)holder + 4) = 0;
        return holder;
    }

    /// <summary>
    /// Same release pattern as ohm for a boa holder: the slot is cleared and the caller takes the
    /// returned pointer.
    /// </summary>
    internal static unsafe std.bng* oho(std.boa* holder)
    {
        int ptr = *(int*)((nint)holder + 4);
        *(int*)((nint)holder + 4) = 0;
        return (std.bng*)ptr;
    }

    /// <summary>
    /// Plain pointer-value copy; no ownership moves and no reference is counted.
    /// </summary>
    internal static unsafe void ohr(std.bmd** _Obj, std.bmd** other)
    {
        *(int*)_Obj = *(int*)other;
    }

    internal static unsafe clientsdk.CSignalingServer* ohs(clientsdk.CSignalingServer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bng** oht(std.bng** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ohu(std.bng** _Obj, std.bng** other)
    {
        *(int*)_Obj = *(int*)other;
    }

    /// <summary>
    /// Exchange like ogz, taking the new value through a void** slot. Only the low 4 bytes are read
    /// from either slot.
    /// </summary>
    internal static unsafe std.bmd* ohv(std.bmd** _Val, void** _New_val)
    {
        int num = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.bmd*)num;
    }

    /// <summary>
    /// Exchange returning the previous value as a bng pointer; the slot keeps whatever the new
    /// pointer held.
    /// </summary>
    internal static unsafe std.bng* ohw(std.bng** _Val, void** _New_val)
    {
        int num = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.bng*)num;
    }

    /// <summary>
    /// Copies a 6-byte record: a 4-byte int at offset 0 and a 2-byte value at offset 4. Returns
    /// target, so copies can be chained.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bnu* ohx(std.bnu* target, std.bnu* source)
    {
        *(int*)target = *(int*)source;
        *(ushort*)((nint)target + 4) = *(ushort*)((nint)source + 4);
        return target;
    }

    internal static unsafe std.bmd** ohy(std.bmd** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bng** ohz(std.bng** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Placement delete with nothing to undo, since placement new allocated nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, dd.__clr_placement_new_t tag) { }

    /// <summary>
    /// Placement new: size is ignored and the caller-supplied address is returned as is, so the
    /// caller must already own at least size bytes there.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, dd.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* @new(uint size, void* _Where, jd.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Copies offsets 8 through 55 as one 8-byte value and twelve 4-byte values. Offsets 0 to 7 of
    /// target keep their previous contents. ojg places this record at offset 144 of a 200-byte
    /// block, so it fills the last 56 bytes.
    /// </summary>
    internal static unsafe clientsdk.CDateTime* oig(clientsdk.CDateTime* target, clientsdk.CDateTime* source)
    {
        *(long*)((nint)target + 8) = *(long*)((nint)source + 8);
        *(int*)((nint)target + 16) = *(int*)((nint)source + 16);
        *(int*)((nint)target + 20) = *(int*)((nint)source + 20);
        *(int*)((nint)target + 24) = *(int*)((nint)source + 24);
        *(int*)((nint)target + 28) = *(int*)((nint)source + 28);
        *(int*)((nint)target + 32) = *(int*)((nint)source + 32);
        *(int*)((nint)target + 36) = *(int*)((nint)source + 36);
        *(int*)((nint)target + 40) = *(int*)((nint)source + 40);
        *(int*)((nint)target + 44) = *(int*)((nint)source + 44);
        *(int*)((nint)target + 48) = *(int*)((nint)source + 48);
        *(int*)((nint)target + 52) = *(int*)((nint)source + 52);
        return target;
    }

    /// <summary>
    /// Hands the pointer to DestroySharedBlock as a bpz block; the cast changes only the pointer
    /// type, not the address.
    /// </summary>
    internal static unsafe void oik(std.bpb* value)
    {
        DestroySharedBlock((std.bpz*)value);
        return;
    }

    /// <summary>
    /// Returns the address of the string field at offset 80 inside the parameters, not a copy, so
    /// writes through it change the parameters directly.
    /// </summary>
    internal static unsafe std.StlString* oim(clientsdk.CFeatureInvocationParams* parameters) { return (std.StlString*)((nint)parameters + 80); }

    /// <summary>
    /// Stores the caller context as a 4-byte value at offset 856. oio reads it back unchanged. ojr
    /// copies that value, so copied parameters share the same context pointer.
    /// </summary>
    internal static unsafe void oin(clientsdk.CFeatureInvocationParams* parameters, void* pContext) { *(int*)((nint)parameters + 856) = (int)pContext; }

    internal static unsafe void* oio(clientsdk.CFeatureInvocationParams* parameters) { return (void*)*(int*)((nint)parameters + 856); }

    /// <summary>
    /// Zero-initialises both 4-byte slots of a two-pointer pair.
    /// </summary>
    internal static unsafe std.bpf* oiq(std.bpf* value)
    {
        *(int*)value = 0;
        *(int*)((nint)value + 4) = 0;
        return value;
    }

    internal static unsafe std.bpg* oir(std.bpg* value)
    {
        *(int*)value = 0;
        *(int*)((nint)value + 4) = 0;
        return value;
    }

    /// <summary>
    /// Copies a 172-byte block: an int at 0, then three 56-byte call-forwarding records at offsets
    /// 4, 60 and 116. The 172 bytes match the gaps in ojr (104 to 276) and ojw (140 to 312), where
    /// the next field begins.
    /// </summary>
    internal static unsafe clientsdk.CEnhancedCallForwardingStatus* ois(clientsdk.CEnhancedCallForwardingStatus* target, clientsdk.CEnhancedCallForwardingStatus* source)
    {
        *(int*)target = *(int*)source;
        oit((clientsdk.CCallForwardingStatus*)((nint)target + 4), (clientsdk.CCallForwardingStatus*)((nint)source + 4));
        oit((clientsdk.CCallForwardingStatus*)((nint)target + 60), (clientsdk.CCallForwardingStatus*)((nint)source + 60));
        oit((clientsdk.CCallForwardingStatus*)((nint)target + 116), (clientsdk.CCallForwardingStatus*)((nint)source + 116));
        return target;
    }

    /// <summary>
    /// Copies a 56-byte record: a byte at 0, a 24-byte string at 4, a byte at 28 and a second
    /// string at 32 (32 + 24 = 56). That size is the stride ois uses between its three entries.
    /// </summary>
    internal static unsafe clientsdk.CCallForwardingStatus* oit(clientsdk.CCallForwardingStatus* target, clientsdk.CCallForwardingStatus* source)
    {
        *(byte*)target = *(byte*)source;
        jpk((std.StlString*)((nint)target + 4), (std.StlString*)((nint)source + 4));
        *(byte*)((nint)target + 28) = *(byte*)((nint)source + 28);
        jpk((std.StlString*)((nint)target + 32), (std.StlString*)((nint)source + 32));
        return target;
    }

    internal static unsafe std.yt* nhy(std.yt* value)
    {
        *(int*)value = 0;
        *(int*)((nint)value + 4) = 0;
        return value;
    }

    /// <summary>
    /// Six 24-byte strings fill offsets 0 to 143, and the date-time block at 144 follows. The
    /// record ends at 200 bytes, which matches the gap from 528 to 728 in ojw.
    /// </summary>
    internal static unsafe clientsdk.CCrisisAlertFeatureStatusParams* ojg(clientsdk.CCrisisAlertFeatureStatusParams* target, clientsdk.CCrisisAlertFeatureStatusParams* source)
    {
        jpk((std.StlString*)target, (std.StlString*)source);
        jpk((std.StlString*)((nint)target + 24), (std.StlString*)((nint)source + 24));
        jpk((std.StlString*)((nint)target + 48), (std.StlString*)((nint)source + 48));
        jpk((std.StlString*)((nint)target + 72), (std.StlString*)((nint)source + 72));
        jpk((std.StlString*)((nint)target + 96), (std.StlString*)((nint)source + 96));
        jpk((std.StlString*)((nint)target + 120), (std.StlString*)((nint)source + 120));
        oig((clientsdk.CDateTime*)((nint)target + 144), (clientsdk.CDateTime*)((nint)source + 144));
        return target;
    }

    /// <summary>
    /// Copies strings at 0, 24, 56 and 80, two ints at 48 and 52, an int at 104 and bytes at 108
    /// and 109. ojw embeds this 112-byte record at 728, with the next field at 840.
    /// </summary>
    internal static unsafe clientsdk.CServiceObservingFeatureStatusParameters* oji(clientsdk.CServiceObservingFeatureStatusParameters* target, clientsdk.CServiceObservingFeatureStatusParameters* source)
    {
        jpk((std.StlString*)target, (std.StlString*)source);
        jpk((std.StlString*)((nint)target + 24), (std.StlString*)((nint)source + 24));
        *(int*)((nint)target + 48) = *(int*)((nint)source + 48);
        *(int*)((nint)target + 52) = *(int*)((nint)source + 52);
        jpk((std.StlString*)((nint)target + 56), (std.StlString*)((nint)source + 56));
        jpk((std.StlString*)((nint)target + 80), (std.StlString*)((nint)source + 80));
        *(int*)((nint)target + 104) = *(int*)((nint)source + 104);
        *(byte*)((nint)target + 108) = *(byte*)((nint)source + 108);
        *(byte*)((nint)target + 109) = *(byte*)((nint)source + 109);
        return target;
    }

    /// <summary>
    /// Hands a nonzero pointer at offset 4 to ReleaseSharedControlBlock. A zero slot is skipped.
    /// </summary>
    internal static unsafe void ojp(lu.__l2.bph* holder)
    {
        uint ptr = (uint)(*(int*)((nint)holder + 4));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
        }
        return;
    }

    /// <summary>
    /// Frees the AutodialUpdateCompletionHandler GCHandle through olr, then frees the 4-byte holder
    /// only when bit 0 of flags is set. The holder pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* ojq(bpj* holder, uint flags)
    {
        olr(holder);
        if ((flags & 1) != 0)
        {
            delete((void*)holder, 4);
        }
        return (void*)holder;
    }

    /// <summary>
    /// Copies the whole invocation block up to offset 859, member by member. Strings go through
    /// agjo; nested records go through ois (172 bytes at 104), ojs (232 bytes at 276) and olx (at
    /// 848). The context value at 856 is copied as a raw pointer, so source and copy share it.
    /// </summary>
    internal static unsafe clientsdk.CFeatureInvocationParams* ojr(clientsdk.CFeatureInvocationParams* target, clientsdk.CFeatureInvocationParams* source)
    {
        *(int*)target = *(int*)source;
        *(byte*)((nint)target + 4) = *(byte*)((nint)source + 4);
        agjo((std.StlString*)((nint)target + 8), (std.StlString*)((nint)source + 8));
        agjo((std.StlString*)((nint)target + 32), (std.StlString*)((nint)source + 32));
        agjo((std.StlString*)((nint)target + 56), (std.StlString*)((nint)source + 56));
        agjo((std.StlString*)((nint)target + 80), (std.StlString*)((nint)source + 80));
        ois((clientsdk.CEnhancedCallForwardingStatus*)((nint)target + 104), (clientsdk.CEnhancedCallForwardingStatus*)((nint)source + 104));
        ojs((clientsdk.CSimRingCallbackStatusParameters*)((nint)target + 276), (clientsdk.CSimRingCallbackStatusParameters*)((nint)source + 276));
        agjo((std.StlString*)((nint)target + 508), (std.StlString*)((nint)source + 508));
        *(int*)((nint)target + 532) = *(int*)((nint)source + 532);
        agjo((std.StlString*)((nint)target + 536), (std.StlString*)((nint)source + 536));
        agjo((std.StlString*)((nint)target + 560), (std.StlString*)((nint)source + 560));
        agjo((std.StlString*)((nint)target + 584), (std.StlString*)((nint)source + 584));
        *(int*)((nint)target + 608) = *(int*)((nint)source + 608);
        agjo((std.StlString*)((nint)target + 612), (std.StlString*)((nint)source + 612));
        *(int*)((nint)target + 636) = *(int*)((nint)source + 636);
        *(int*)((nint)target + 640) = *(int*)((nint)source + 640);
        *(int*)((nint)target + 644) = *(int*)((nint)source + 644);
        *(int*)((nint)target + 648) = *(int*)((nint)source + 648);
        agjo((std.StlString*)((nint)target + 652), (std.StlString*)((nint)source + 652));
        agjo((std.StlString*)((nint)target + 676), (std.StlString*)((nint)source + 676));
        agjo((std.StlString*)((nint)target + 700), (std.StlString*)((nint)source + 700));
        agjo((std.StlString*)((nint)target + 724), (std.StlString*)((nint)source + 724));
        *(int*)((nint)target + 748) = *(int*)((nint)source + 748);
        *(int*)((nint)target + 752) = *(int*)((nint)source + 752);
        *(int*)((nint)target + 756) = *(int*)((nint)source + 756);
        *(byte*)((nint)target + 760) = *(byte*)((nint)source + 760);
        *(byte*)((nint)target + 761) = *(byte*)((nint)source + 761);
        *(byte*)((nint)target + 762) = *(byte*)((nint)source + 762);
        agjo((std.StlString*)((nint)target + 764), (std.StlString*)((nint)source + 764));
        agjo((std.StlString*)((nint)target + 788), (std.StlString*)((nint)source + 788));
        *(byte*)((nint)target + 812) = *(byte*)((nint)source + 812);
        *(byte*)((nint)target + 813) = *(byte*)((nint)source + 813);
        *(int*)((nint)target + 816) = *(int*)((nint)source + 816);
        *(byte*)((nint)target + 820) = *(byte*)((nint)source + 820);
        *(byte*)((nint)target + 821) = *(byte*)((nint)source + 821);
        agjo((std.StlString*)((nint)target + 824), (std.StlString*)((nint)source + 824));
        olx((std.bpf*)((nint)target + 848), (std.bpf*)((nint)source + 848));
        *(int*)((nint)target + 856) = *(int*)((nint)source + 856);
        return target;
    }

    /// <summary>
    /// Copies the 232-byte sim-ring block: two strings and a byte, then three inline 52-byte
    /// destinations at 52, 104 and 156, each copied like ojt, and a final string at 208 that ends
    /// at 232.
    /// </summary>
    internal static unsafe clientsdk.CSimRingCallbackStatusParameters* ojs(clientsdk.CSimRingCallbackStatusParameters* target, clientsdk.CSimRingCallbackStatusParameters* source)
    {
        agjo((std.StlString*)target, (std.StlString*)source);
        agjo((std.StlString*)((nint)target + 24), (std.StlString*)((nint)source + 24));
        *(byte*)((nint)target + 48) = *(byte*)((nint)source + 48);
        // The destination copies reuse these two locals and reassign them to the next 52-byte slot
        // before each group.
        clientsdk.CSimRingCallbackDestination* sourceDestination = (clientsdk.CSimRingCallbackDestination*)((nint)source + 52);
        clientsdk.CSimRingCallbackDestination* targetDestination = (clientsdk.CSimRingCallbackDestination*)((nint)target + 52);
        agjo((std.StlString*)targetDestination, (std.StlString*)sourceDestination);
        agjo((std.StlString*)((nint)targetDestination + 24), (std.StlString*)((nint)sourceDestination + 24));
        *(byte*)((nint)targetDestination + 48) = *(byte*)((nint)sourceDestination + 48);
        sourceDestination = (clientsdk.CSimRingCallbackDestination*)((nint)source + 104);
        targetDestination = (clientsdk.CSimRingCallbackDestination*)((nint)target + 104);
        agjo((std.StlString*)targetDestination, (std.StlString*)sourceDestination);
        agjo((std.StlString*)((nint)targetDestination + 24), (std.StlString*)((nint)sourceDestination + 24));
        *(byte*)((nint)targetDestination + 48) = *(byte*)((nint)sourceDestination + 48);
        sourceDestination = (clientsdk.CSimRingCallbackDestination*)((nint)source + 156);
        targetDestination = (clientsdk.CSimRingCallbackDestination*)((nint)target + 156);
        agjo((std.StlString*)targetDestination, (std.StlString*)sourceDestination);
        agjo((std.StlString*)((nint)targetDestination + 24), (std.StlString*)((nint)sourceDestination + 24));
        *(byte*)((nint)targetDestination + 48) = *(byte*)((nint)sourceDestination + 48);
        agjo((std.StlString*)((nint)target + 208), (std.StlString*)((nint)source + 208));
        return target;
    }

    /// <summary>
    /// Copies one 52-byte destination: two 24-byte strings and a flag byte at 48.
    /// </summary>
    internal static unsafe clientsdk.CSimRingCallbackDestination* ojt(clientsdk.CSimRingCallbackDestination* target, clientsdk.CSimRingCallbackDestination* source)
    {
        agjo((std.StlString*)target, (std.StlString*)source);
        agjo((std.StlString*)((nint)target + 24), (std.StlString*)((nint)source + 24));
        *(byte*)((nint)target + 48) = *(byte*)((nint)source + 48);
        return target;
    }

    /// <summary>
    /// Same teardown as ojq for a FeatureLabelCompletionHandler holder: oll frees the handle first,
    /// and the 4-byte holder is freed only when flags bit 0 is set.
    /// </summary>
    internal static unsafe void* ojv(bpk* holder, uint flags)
    {
        oll(holder);
        if ((flags & 1) != 0)
        {
            delete((void*)holder, 4);
        }
        return (void*)holder;
    }

    /// <summary>
    /// Copies a 1200-byte feature status record. Nested records begin at 140 (172 bytes), 312
    /// (132), 444 (84), 528 (200), 728 (112) and 840 (232). The final int at 1192 ends the record
    /// at 1196, inside the 1200-byte stride that old uses to step through arrays of these records.
    /// </summary>
    internal static unsafe clientsdk.CFeatureStatusParams* ojw(clientsdk.CFeatureStatusParams* target, clientsdk.CFeatureStatusParams* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        agjo((std.StlString*)((nint)target + 12), (std.StlString*)((nint)source + 12));
        agjo((std.StlString*)((nint)target + 36), (std.StlString*)((nint)source + 36));
        agjo((std.StlString*)((nint)target + 60), (std.StlString*)((nint)source + 60));
        agjo((std.StlString*)((nint)target + 84), (std.StlString*)((nint)source + 84));
        *(byte*)((nint)target + 108) = *(byte*)((nint)source + 108);
        *(int*)((nint)target + 112) = *(int*)((nint)source + 112);
        agjo((std.StlString*)((nint)target + 116), (std.StlString*)((nint)source + 116));
        ois((clientsdk.CEnhancedCallForwardingStatus*)((nint)target + 140), (clientsdk.CEnhancedCallForwardingStatus*)((nint)source + 140));
        ojx((clientsdk.CCallPickupFeatureStatusParameters*)((nint)target + 312), (clientsdk.CCallPickupFeatureStatusParameters*)((nint)source + 312));
        ojy((clientsdk.CTeamButtonFeatureStatusParameters*)((nint)target + 444), (clientsdk.CTeamButtonFeatureStatusParameters*)((nint)source + 444));
        ojg((clientsdk.CCrisisAlertFeatureStatusParams*)((nint)target + 528), (clientsdk.CCrisisAlertFeatureStatusParams*)((nint)source + 528));
        oji((clientsdk.CServiceObservingFeatureStatusParameters*)((nint)target + 728), (clientsdk.CServiceObservingFeatureStatusParameters*)((nint)source + 728));
        ojs((clientsdk.CSimRingCallbackStatusParameters*)((nint)target + 840), (clientsdk.CSimRingCallbackStatusParameters*)((nint)source + 840));
        *(byte*)((nint)target + 1072) = *(byte*)((nint)source + 1072);
        agjo((std.StlString*)((nint)target + 1076), (std.StlString*)((nint)source + 1076));
        agjo((std.StlString*)((nint)target + 1100), (std.StlString*)((nint)source + 1100));
        omn((std.tg*)((nint)target + 1124), (std.tg*)((nint)source + 1124));
        agjo((std.StlString*)((nint)target + 1136), (std.StlString*)((nint)source + 1136));
        agjo((std.StlString*)((nint)target + 1160), (std.StlString*)((nint)source + 1160));
        omi((std.yt*)((nint)target + 1184), (std.yt*)((nint)source + 1184));
        *(int*)((nint)target + 1192) = *(int*)((nint)source + 1192);
        return target;
    }

    /// <summary>
    /// Copies two ints, five 24-byte strings from offset 8 and three flag bytes at 128 to 130. ojw
    /// reserves 132 bytes for this record.
    /// </summary>
    internal static unsafe clientsdk.CCallPickupFeatureStatusParameters* ojx(clientsdk.CCallPickupFeatureStatusParameters* target, clientsdk.CCallPickupFeatureStatusParameters* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        agjo((std.StlString*)((nint)target + 8), (std.StlString*)((nint)source + 8));
        agjo((std.StlString*)((nint)target + 32), (std.StlString*)((nint)source + 32));
        agjo((std.StlString*)((nint)target + 56), (std.StlString*)((nint)source + 56));
        agjo((std.StlString*)((nint)target + 80), (std.StlString*)((nint)source + 80));
        agjo((std.StlString*)((nint)target + 104), (std.StlString*)((nint)source + 104));
        *(byte*)((nint)target + 128) = *(byte*)((nint)source + 128);
        *(byte*)((nint)target + 129) = *(byte*)((nint)source + 129);
        *(byte*)((nint)target + 130) = *(byte*)((nint)source + 130);
        return target;
    }

    /// <summary>
    /// Copies an int, a 12-byte bqd via ome at 4, strings at 16 and 40, three ints and five flag
    /// bytes ending at offset 80. ojw reserves 84 bytes for this record.
    /// </summary>
    internal static unsafe clientsdk.CTeamButtonFeatureStatusParameters* ojy(clientsdk.CTeamButtonFeatureStatusParameters* target, clientsdk.CTeamButtonFeatureStatusParameters* source)
    {
        *(int*)target = *(int*)source;
        ome((std.bqd*)((nint)target + 4), (std.bqd*)((nint)source + 4));
        agjo((std.StlString*)((nint)target + 16), (std.StlString*)((nint)source + 16));
        agjo((std.StlString*)((nint)target + 40), (std.StlString*)((nint)source + 40));
        *(int*)((nint)target + 64) = *(int*)((nint)source + 64);
        *(int*)((nint)target + 68) = *(int*)((nint)source + 68);
        *(int*)((nint)target + 72) = *(int*)((nint)source + 72);
        *(byte*)((nint)target + 76) = *(byte*)((nint)source + 76);
        *(byte*)((nint)target + 77) = *(byte*)((nint)source + 77);
        *(byte*)((nint)target + 78) = *(byte*)((nint)source + 78);
        *(byte*)((nint)target + 79) = *(byte*)((nint)source + 79);
        *(byte*)((nint)target + 80) = *(byte*)((nint)source + 80);
        return target;
    }

    /// <summary>
    /// Frees the FeatureCompletionHandler handle through oko; the 4-byte holder itself is freed
    /// only when flags bit 0 is set.
    /// </summary>
    internal static unsafe void* ojz(bpl* holder, uint flags)
    {
        oko(holder);
        if ((flags & 1) != 0)
        {
            delete((void*)holder, (uint)4);
        }
        return (void*)holder;
    }

    /// <summary>
    /// Frees the ServiceObservingCompletionHandler handle through okc; the 4-byte holder itself is
    /// freed only when flags bit 0 is set.
    /// </summary>
    internal static unsafe void* oka(bpm* holder, uint flags)
    {
        okc(holder);
        if ((flags & 1) != 0)
        {
            delete((void*)holder, (uint)4);
        }
        return (void*)holder;
    }

    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.CallFeatureService.ServiceObservingCompletionHandler okb(bpm* holder)
    {
        // The slot holds the 4-byte GCHandle value written by okd. A zero value, left behind after
        // okc, makes the GCHandle conversion throw InvalidOperationException.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;

        return (Galdevia.ClientServices.CallFeatureService.ServiceObservingCompletionHandler)gcHandle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void okc(bpm* holder)
    {
        // Frees the handle so the delegate can be collected. The slot is then zeroed, and a later
        // read or free of the same holder hits a zero handle.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Free();
        *(int*)holder = 0;
    }

    internal static unsafe bpm* okd(bpm* holder, Galdevia.ClientServices.CallFeatureService.ServiceObservingCompletionHandler t)
    {
        // A normal GCHandle keeps the delegate reachable while native code holds only the integer
        // value. It stays allocated until okc, or oka, frees it.
        var ptr = (IntPtr)GCHandle.Alloc((object)t);

        *(int*)holder = (int)ptr.ToPointer();
        return holder;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oke(std.bpn* left, std.bpn* _Right)
    {
        // Returns true when the two iterator pointers differ: an equal pair gives 1, and comparing
        // 1 with 0 yields false.
        return ((byte)((*(int*)left == *(int*)_Right) ? (byte)1 : (byte)0)) == 0;
    }

    /// <summary>
    /// Advances by 8 bytes, one bpa element.
    /// </summary>
    internal static unsafe std.bpn* okf(std.bpn* iterator)
    {
        *(int*)iterator = *(int*)iterator + 8;
        return iterator;
    }

    internal static unsafe std.bpa* okg(std.bpn* iterator)
    {
        return (std.bpa*)(*(int*)iterator);
    }

    /// <summary>
    /// Element count is (end - begin) / 8, using the begin pointer at offset 0 and the end pointer
    /// at offset 4. For example, begin 0x1000 and end 0x1028 give 40 bytes &gt;&gt; 3 = 5 elements.
    /// An empty vector gives 0.
    /// </summary>
    internal static unsafe uint okh(std.bpo* vector) { return (uint)((*(int*)((nint)vector + 4) - *(int*)vector) >> 3); }

    internal static unsafe std.bpa* oki(std.bpo* vector) { return (std.bpa*)(*(int*)((nint)vector + 4)); }

    internal static unsafe std.bpa* okj(std.bpo* vector) { return (std.bpa*)(*(int*)vector); }

    /// <summary>
    /// Sets the iterator to the end pointer at offset 4. okl sets it to begin at offset 0, and a
    /// loop built from the two runs while oke reports them unequal.
    /// </summary>
    internal static unsafe std.bpn* okk(std.bpo* vector, std.bpn* iter)
    {
        *(int*)iter = *(int*)((nint)vector + 4);
        return iter;
    }

    internal static unsafe std.bpn* okl(std.bpo* vector, std.bpn* iter)
    {
        *(int*)iter = *(int*)vector;
        return iter;
    }

    /// <summary>
    /// Delegates teardown of the vector to omw.
    /// </summary>
    internal static unsafe void okm(std.bpo* vector)
    {
        omw(vector);
        return;
    }

    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.CallFeatureService.FeatureCompletionHandler okn(bpl* holder)
    {
        // Reads the FeatureCompletionHandler stored by okp. The cast fails if a different delegate
        // type was put in this holder.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        return (Galdevia.ClientServices.CallFeatureService.FeatureCompletionHandler)gcHandle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void oko(bpl* holder)
    {
        // Frees the handle allocated by okp and zeroes the slot, so each okp must be matched by
        // exactly one oko.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Free();
        *(int*)holder = 0;
    }

    internal static unsafe bpl* okp(bpl* holder, Galdevia.ClientServices.CallFeatureService.FeatureCompletionHandler t)
    {
        // Allocates a strong GCHandle for the delegate and stores its 4-byte value; oko releases
        // it.
        var ptr = (IntPtr)GCHandle.Alloc((object)t);

        *(int*)holder = (int)ptr.ToPointer();
        return holder;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool okq(std.bpp* left, std.bpp* _Right)
    {
        // Inequality test for CAutodial iterators; true while the addresses differ.
        return ((byte)((*(int*)left == *(int*)_Right) ? (byte)1 : (byte)0) == 0);
    }

    /// <summary>
    /// Advances by 56 bytes, one CAutodial element.
    /// </summary>
    internal static unsafe std.bpp* okr(std.bpp* iterator)
    {
        *(int*)iterator = *(int*)iterator + 56;
        return iterator;
    }

    internal static unsafe clientsdk.CAutodial* oks(std.bpp* iterator) { return ((clientsdk.CAutodial*)(*(int*)iterator)); }

    /// <summary>
    /// End and begin readers for the CAutodial vector; the end pointer at offset 4 is one past the
    /// last element.
    /// </summary>
    internal static unsafe std.bpr* okt(std.bpq* vector, std.bpr* iter)
    {
        *(int*)iter = *(int*)((nint)vector + 4);
        return iter;
    }

    internal static unsafe std.bpr* oku(std.bpq* vector, std.bpr* iter)
    {
        *(int*)iter = *(int*)vector;
        return iter;
    }

    /// <summary>
    /// Delegates teardown to omz.
    /// </summary>
    internal static unsafe void okv(std.bpq* vector)
    {
        omz(vector);
        return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool okw(std.bps* left, std.bps* _Right)
    {
        // Inequality test for CBusyIndicator iterators; true while the addresses differ.
        return ((byte)((*(int*)left == *(int*)_Right) ? (byte)1 : (byte)0) == 0);
    }

    /// <summary>
    /// Advances by 80 bytes, one CBusyIndicator element.
    /// </summary>
    internal static unsafe std.bps* okx(std.bps* iterator)
    {
        *(int*)iterator = *(int*)iterator + 80;
        return iterator;
    }

    internal static unsafe clientsdk.CBusyIndicator* oky(std.bps* iterator) { return ((clientsdk.CBusyIndicator*)(*(int*)iterator)); }

    /// <summary>
    /// Writes the end pointer at offset 4 into the iterator; ola writes begin at offset 0.
    /// </summary>
    internal static unsafe std.bpu* okz(std.bpt* vector, std.bpu* iter)
    {
        *(int*)iter = *(int*)((nint)vector + 4);
        return iter;
    }

    internal static unsafe std.bpu* ola(std.bpt* vector, std.bpu* iter)
    {
        *(int*)iter = *(int*)vector;
        return iter;
    }

    /// <summary>
    /// Delegates teardown to onc.
    /// </summary>
    internal static unsafe void olb(std.bpt* vector)
    {
        onc(vector);
        return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool olc(std.bpv* left, std.bpv* _Right)
    {
        // Inequality test for feature status iterators; true while the addresses differ.
        return ((byte)((*(int*)left == *(int*)_Right) ? (byte)1 : (byte)0) == 0);
    }

    /// <summary>
    /// Advances by 1200 bytes, the size of one CFeatureStatusParams laid out as in ojw.
    /// </summary>
    internal static unsafe std.bpv* old(std.bpv* iterator)
    {
        *(int*)iterator = *(int*)iterator + 1200;
        return iterator;
    }

    internal static unsafe clientsdk.CFeatureStatusParams* ole(std.bpv* iterator) { return ((clientsdk.CFeatureStatusParams*)(*(int*)iterator)); }

    /// <summary>
    /// Returns the raw end pointer at offset 4, one past the last record; olg returns begin. The
    /// count is (end - begin) / 1200.
    /// </summary>
    internal static unsafe clientsdk.CFeatureStatusParams* olf(std.bpw* vector) { return ((clientsdk.CFeatureStatusParams*)(*(int*)((nint)vector + 4))); }

    internal static unsafe clientsdk.CFeatureStatusParams* olg(std.bpw* vector) { return ((clientsdk.CFeatureStatusParams*)(*(int*)vector)); }

    /// <summary>
    /// Iterator forms of the same end and begin pointers for the feature status vector.
    /// </summary>
    internal static unsafe std.bpx* olh(std.bpw* vector, std.bpx* iter)
    {
        *(int*)iter = *(int*)((nint)vector + 4);
        return iter;
    }

    internal static unsafe std.bpx* oli(std.bpw* vector, std.bpx* iter)
    {
        *(int*)iter = *(int*)vector;
        return iter;
    }

    /// <summary>
    /// Delegates teardown to onf.
    /// </summary>
    internal static unsafe void olj(std.bpw* vector)
    {
        onf(vector);
        return;
    }

    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.CallFeatureService.FeatureLabelCompletionHandler olk(bpk* holder)
    {
        // Reads the FeatureLabelCompletionHandler stored by olm; a zero slot makes the conversion
        // throw.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        return (Galdevia.ClientServices.CallFeatureService.FeatureLabelCompletionHandler)gcHandle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void oll(bpk* holder)
    {
        // Frees the handle from olm and clears the slot.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Free();
        *(int*)holder = 0;
    }

    internal static unsafe bpk* olm(bpk* holder, Galdevia.ClientServices.CallFeatureService.FeatureLabelCompletionHandler t)
    {
        // Pins nothing; the handle only keeps the delegate alive until oll frees it.
        var ptr = (IntPtr)GCHandle.Alloc((object)t);

        *(int*)holder = (int)ptr.ToPointer();
        return holder;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool oln(std.bpy* left, std.bpy* _Right)
    {
        // Inequality test for string iterators; true while the addresses differ.
        return ((byte)((*(int*)left == *(int*)_Right) ? (byte)1 : (byte)0) == 0);
    }

    /// <summary>
    /// Advances by 24 bytes, one string element, the same stride the copy routines use between
    /// string fields.
    /// </summary>
    internal static unsafe std.bpy* olo(std.bpy* iterator)
    {
        *(int*)iterator = *(int*)iterator + 24;
        return iterator;
    }

    internal static unsafe std.StlString* olp(std.bpy* iterator) { return ((std.StlString*)(*(int*)iterator)); }

    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.CallFeatureService.AutodialUpdateCompletionHandler olq(bpj* holder)
    {
        // Reads the AutodialUpdateCompletionHandler stored by ols.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        return (Galdevia.ClientServices.CallFeatureService.AutodialUpdateCompletionHandler)gcHandle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void olr(bpj* holder)
    {
        // Frees the handle from ols and clears the slot; ojq calls this before freeing the holder.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Free();
        *(int*)holder = 0;
    }

    internal static unsafe bpj* ols(bpj* holder, Galdevia.ClientServices.CallFeatureService.AutodialUpdateCompletionHandler t)
    {
        // Allocates a strong handle for the delegate; olr releases it.
        var ptr = (IntPtr)GCHandle.Alloc((object)t);

        *(int*)holder = (int)ptr.ToPointer();
        return holder;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void olt(bpi* holder)
    {
        // Frees a handle holding the service object and zeroes the slot.
        var handle = new IntPtr(*(int*)holder);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Free();
        *(int*)holder = 0;
    }

    [SpecialName]
    internal static unsafe bpi* olu(bpi* holder, bpi* r)
    {
        // Copy overload: reads the target of the source holder and allocates a new handle to the
        // same object. The two holders then own separate handles, and each needs its own olt.
        var handle = new IntPtr(*(int*)r);
        GCHandle gcHandle = (GCHandle)handle;
        var ptr = (IntPtr)GCHandle.Alloc(gcHandle.Target);

        *(int*)holder = (int)ptr.ToPointer();
        return holder;
    }

    internal static unsafe bpi* olu(bpi* holder, Galdevia.ClientServices.CallFeatureService t)
    {
        // Allocates a strong handle for the service object so native code can refer to it; olt
        // frees it.
        var ptr = (IntPtr)GCHandle.Alloc((object)t);

        *(int*)holder = (int)ptr.ToPointer();
        return holder;
    }
}
