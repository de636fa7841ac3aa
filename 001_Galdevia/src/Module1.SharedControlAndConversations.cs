/*
 * Helpers that let managed code hold native state by reading and writing 32-bit words at fixed
 * offsets inside native objects. One group keeps a strong GCHandle to a managed object in the
 * first word of a small slot. The object can be a data retrieval object, a weak reference to one,
 * a message store, a conversation or a completion delegate. These helpers allocate that handle,
 * read its target back, copy it into a separate handle, and free it and zero the word. A second
 * group handles two-word pairs whose second word names a shared control block: a move clears the
 * source, and a release calls ReleaseSharedControlBlock only when that word is nonzero. A third
 * group covers vectors of those 8-byte pairs: begin and end words, element counts, iterators that
 * step by 8, and a range release loop. Completion delegates go to native code as 4-byte blocks
 * made by vsb and vsc, and vqr and vqs unpack each block once and free it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Galdevia.ClientServices;

internal partial class Module1
{

    /// <summary>
    /// Allocates a strong GCHandle to the WeakReference wrapper itself and writes it into the
    /// slot's first word. The wrapper stays reachable until that handle is freed, while the object
    /// it refers to stays only weakly held. The handle is stored as a 32-bit int, and the readers
    /// below rebuild an IntPtr from that word.
    /// </summary>
    internal static unsafe dhd* vda(dhd* a, System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact, Galdevia.ClientServices.DirectorySearchFailureEventArgs>> t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Counts the 8-byte elements between the begin word (offset 0) and the end word (offset 4).
    /// Subtraction binds before the shift, so begin 0x1000 and end 0x1018 give 24 &gt;&gt; 3 = 3.
    /// Equal words give 0.
    /// </summary>
    internal static unsafe uint vls(std.aqv* a)
    {
        return ((uint)(*(((int*)(a)) + 1) - *((int*)(a)) >> 3));
    }

    /// <summary>
    /// Placement delete for the cl tag. It has no body because the matching placement new allocates
    /// nothing.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, cl.__clr_placement_new_t A_2)
	{
	}

    /// <summary>
    /// Placement new returns _Where unchanged and ignores the size, so the caller must already own
    /// storage of the right size at that address.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where , cl.__clr_placement_new_t __unnamed002) 
    {
        return _Where;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the slot's first word and casts its target. A slot filled from a
    /// null object yields null, and the word must still hold a handle that has not been freed.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DataRetrievalImpl<Contact , ContactErrorEventArgs> vmh(dfp* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        return ((Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact, Galdevia.ClientServices.ContactErrorEventArgs>)(gcHandle.Target));
    }

    /// <summary>
    /// Same read as vmh, but the slot holds a handle to a WeakReference wrapper. The caller still
    /// has to ask the wrapper for its target, which may already have been collected.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.WeakReference<DataRetrievalImpl<Contact , ContactErrorEventArgs>> vmi(dml* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        return ((System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact, Galdevia.ClientServices.ContactErrorEventArgs>>)(gcHandle.Target));
    }

    /// <summary>
    /// Frees the handle and zeroes the word so the slot no longer names a released handle. Call it
    /// once per allocated handle, because a zeroed word does not name a handle that can be freed.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void vmj(dml* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        gcHandle.Free();
        *(((int*)(a))) = 0;
    }

    /// <summary>
    /// Stores a new strong handle to the wrapper. Pair each call with one vmj on the same slot, or
    /// the wrapper stays rooted.
    /// </summary>
    internal static unsafe dml* vmk(dml* a, System.WeakReference<DataRetrievalImpl<Contact , ContactErrorEventArgs>> t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Returns the end pointer, the second word. With agut it bounds the [begin, end) range of
    /// 8-byte elements.
    /// </summary>
    internal static unsafe std.wh* agus(std.aqv* a)
    {
        return ((std.wh*)(*(((int*)(a)) + 1)));
    }

    /// <summary>
    /// Returns the begin pointer, the first word. It equals the end pointer when the vector is
    /// empty.
    /// </summary>
    internal static unsafe std.wh* agut(std.aqv* a)
    {
        return ((std.wh*)(*((int*)(a))));
    }

    /// <summary>
    /// Placement delete for the fa tag, with no body for the same reason as the cl pair.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, fa.__clr_placement_new_t A_2)
	{
	}

    /// <summary>
    /// Placement new for the fa tag; it hands back _Where without allocating.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where , fa.__clr_placement_new_t __unnamed002) 
    {
        return _Where;
    }

    /// <summary>
    /// This is a move of a two-word pointer pair. The source is zeroed so its later release sees
    /// owner 0 and skips ReleaseSharedControlBlock, which keeps the count from being dropped twice.
    /// </summary>
    internal static unsafe std.bsr* agwi(std.bsr* a, std.bsr* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
        // Returns the destination so calls can be chained. _Right is left as an empty pair that
        // can be reused.
        return a;
    }

    /// <summary>
    /// Same count as vls but for std.dmm: the byte span shifted right by 3, so a 40-byte span gives
    /// 5 pairs.
    /// </summary>
    internal static unsafe uint vmy(std.dmm* a)
    {
        return ((uint)(*(((int*)(a)) + 1) - *((int*)(a)) >> 3));
    }

    /// <summary>
    /// End pointer of the std.dmm range, read from the second word.
    /// </summary>
    internal static unsafe std.bsr* vmz(std.dmm* a)
    {
        return ((std.bsr*)(*(((int*)(a)) + 1)));
    }

    /// <summary>
    /// Begin pointer of the std.dmm range, read from the first word.
    /// </summary>
    internal static unsafe std.bsr* vna(std.dmm* a)
    {
        return ((std.bsr*)(*((int*)(a))));
    }

    /// <summary>
    /// Reads back the Terminal retrieval object held by the slot's handle; a handle made from null
    /// gives null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DataRetrievalImpl<Terminal , DirectorySearchFailureEventArgs> vnb(dfo* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        return ((Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Terminal, Galdevia.ClientServices.DirectorySearchFailureEventArgs>)(gcHandle.Target));
    }

    /// <summary>
    /// Returns the WeakReference wrapper for a Terminal retrieval object. The target itself may
    /// already be gone.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.WeakReference<DataRetrievalImpl<Terminal , DirectorySearchFailureEventArgs>> vnc(dmn* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        return ((System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Terminal, Galdevia.ClientServices.DirectorySearchFailureEventArgs>>)(gcHandle.Target));
    }

    /// <summary>
    /// Frees the slot's handle and zeroes the word; use it once per allocated handle.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void vnd(dmn* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        gcHandle.Free();
        *(((int*)(a))) = 0;
    }

    /// <summary>
    /// Stores a strong handle to the wrapper, to be released later by vnd.
    /// </summary>
    internal static unsafe dmn* vne(dmn* a, System.WeakReference<DataRetrievalImpl<Terminal , DirectorySearchFailureEventArgs>> t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Default-initialises the slot with a handle whose target is null. The word is then never
    /// zero, so vnd can free it like any other handle, and vnc returns null.
    /// </summary>
    [DebuggerStepThrough()]
    [SecuritySafeCritical()]
    internal static unsafe dmn* vne(dmn* a)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)null));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Same null-target default for the dhd slot, so that slot also always holds a handle that can
    /// be freed.
    /// </summary>
    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    internal static unsafe dhd* vda(dhd* a)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)null));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Empty pair: both pointer and owner word are 0, so the release path skips ReleaseSharedControlBlock.
    /// </summary>
    internal static unsafe std.btw* vnf(std.btw* a)
    {
        *((int*)(a)) = 0;
        *(((int*)(a)) + 1) = 0;
        return a;
    }

    /// <summary>
    /// Returns its argument unchanged. Only the address passes through, with no copy and no count
    /// change.
    /// </summary>
    internal static unsafe std.bsr* vng(std.bsr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves a btw pair into a by the same clear-the-source rule as agwi, but returns nothing.
    /// Whatever a held is overwritten without a release, so a must be empty or already released.
    /// </summary>
    internal static unsafe void vnh(std.btw* a, std.btw* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe std.bsr* vnj(std.bsr* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Placement delete for the hg tag, again empty.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, hg.__clr_placement_new_t A_2)
	{
	}

    /// <summary>
    /// Placement new for the hg tag; it returns _Where as is.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where , hg.__clr_placement_new_t __unnamed002) 
    {
        return _Where;
    }

    /// <summary>
    /// Reads the endpoint's first 32-bit word, which sits before the string members that start at
    /// offset 4.
    /// </summary>
    internal static unsafe int vnm(clientsdk.CControllableEndpoint* a)
    {
        return *((int*)(a));
    }

    internal static unsafe std.StlString* vnn(clientsdk.CControllableEndpoint* a)
    {
        // The six std.StlString members sit at offsets 4, 28, 52, 76, 100 and 124, a stride of 24 bytes.
        // Any change in the native size of std.StlString shifts every offset after the first.
        return ((std.StlString*)((byte*)(a) + 4));
    }

    /// <summary>
    /// Second string member: 4 + 24 = 28.
    /// </summary>
    internal static unsafe std.StlString* vno(clientsdk.CControllableEndpoint* a)
    {
        return ((std.StlString*)((byte*)(a) + 28));
    }

    internal static unsafe std.StlString* vnp(clientsdk.CControllableEndpoint* a)
    {
        // Third string member: 28 + 24 = 52.
        return ((std.StlString*)((byte*)(a) + 52));
    }

    internal static unsafe std.StlString* vnq(clientsdk.CControllableEndpoint* a)
    {
        // Fourth string member: 52 + 24 = 76.
        return ((std.StlString*)((byte*)(a) + 76));
    }

    internal static unsafe std.StlString* vnr(clientsdk.CControllableEndpoint* a)
    {
        // Fifth string member: 76 + 24 = 100.
        return ((std.StlString*)((byte*)(a) + 100));
    }

    internal static unsafe std.StlString* vns(clientsdk.CControllableEndpoint* a)
    {
        // Sixth string member: 100 + 24 = 124.
        return ((std.StlString*)((byte*)(a) + 124));
    }

    /// <summary>
    /// The controlling endpoint has the same leading layout: an int at offset 0, then strings on a
    /// 24-byte stride. The accessors here reach four strings, at 4, 28, 52 and 76.
    /// </summary>
    internal static unsafe int vnv(clientsdk.CControllingEndpoint* a)
    {
        return *((int*)(a));
    }

    internal static unsafe std.StlString* vnw(clientsdk.CControllingEndpoint* a)
    {
        // First string of the controlling endpoint, right after the leading int.
        return ((std.StlString*)((byte*)(a) + 4));
    }

    internal static unsafe std.StlString* vnx(clientsdk.CControllingEndpoint* a)
    {
        // Second string: 4 + 24 = 28.
        return ((std.StlString*)((byte*)(a) + 28));
    }

    internal static unsafe std.StlString* vny(clientsdk.CControllingEndpoint* a)
    {
        // Third string: 28 + 24 = 52.
        return ((std.StlString*)((byte*)(a) + 52));
    }

    internal static unsafe std.StlString* vnz(clientsdk.CControllingEndpoint* a)
    {
        // Fourth string: 52 + 24 = 76.
        return ((std.StlString*)((byte*)(a) + 76));
    }

    /// <summary>
    /// Releases one reference on the control block named by the second word when that word is
    /// nonzero. The words are not cleared, so the pair must not be released again afterwards.
    /// </summary>
    internal static unsafe void vof(Galdevia.ClientServices.mu.__l2.dmr* a)
    {
        uint _Owner;
        _Owner=((uint)(*(((int*)(a)) + 1)));
        if (_Owner != 0U)
        {
            ReleaseSharedControlBlock(_Owner);
        }
    }

    /// <summary>
    /// Same release step for the dms pair type; the words are left as they were.
    /// </summary>
    internal static unsafe void voj(lc.__l2.dms* a)
    {
        uint _Owner;
        _Owner=((uint)(*(((int*)(a)) + 1)));
        if (_Owner != 0U)
        {
            ReleaseSharedControlBlock(_Owner);
        }
    }

    /// <summary>
    /// Iterator inequality: true when the current-element words differ, which is the test that ends
    /// a begin-to-end loop.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vok(std.dmx* a, std.dmx* _Right)
    {
        return (((*((int*)(a))) == (*((int*)(_Right)))==false) ? true : false);
    }

    /// <summary>
    /// Advances the iterator by one element of 8 bytes, the size of a two-word pair, so 0x2000
    /// becomes 0x2008.
    /// </summary>
    internal static unsafe std.dmx* vol(std.dmx* a)
    {
        *((int*)(a)) = *((int*)(a)) + 8;
        return a;
    }

    /// <summary>
    /// Dereferences the iterator: its only word is the address of the current pair.
    /// </summary>
    internal static unsafe std.anz* vom(std.dmx* a)
    {
        return ((std.anz*)(*((int*)(a))));
    }

    /// <summary>
    /// Releases the dmw pair's control block reference when the owner word is nonzero.
    /// </summary>
    internal static unsafe void von(std.dmw* a)
    {
        uint _Owner;
        _Owner=((uint)(*(((int*)(a)) + 1)));
        if (_Owner != 0U)
        {
            ReleaseSharedControlBlock(_Owner);
        }
    }

    /// <summary>
    /// Move for dmw pairs: the destination takes both words and the source becomes an empty pair.
    /// </summary>
    internal static unsafe std.dmw* agwj(std.dmw* a, std.dmw* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
        return a;
    }

    /// <summary>
    /// Frees the message store handle and zeroes the slot.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void vop(dmv* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        gcHandle.Free();
        *(((int*)(a))) = 0;
    }

    /// <summary>
    /// Copy for the handle slot: reads the target from r and allocates a separate handle to it. a
    /// and r then each own a handle and each must be freed once; r is not changed.
    /// </summary>
    [SpecialName()]
    internal static unsafe dmv* voq(dmv* a, dmv* r)
    {
        IntPtr ptr;
        System.IntPtr intPtr;
        intPtr=new System.IntPtr(*(((int*)(r))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle=((System.Runtime.InteropServices.GCHandle)(intPtr));
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (gcHandle.Target);
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Initialises the slot with a strong handle to the message store.
    /// </summary>
    internal static unsafe dmv* voq(dmv* a, Galdevia.ClientServices.MessagingMessageStore t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Frees the message retrieval handle and zeroes the slot.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void vor(dmu* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        gcHandle.Free();
        *(((int*)(a))) = 0;
    }

    /// <summary>
    /// Copies by allocating a second handle to r's target, so the two slots are freed
    /// independently.
    /// </summary>
    [SpecialName()]
    internal static unsafe dmu* vos(dmu* a, dmu* r)
    {
        IntPtr ptr;
        System.IntPtr intPtr;
        intPtr=new System.IntPtr(*(((int*)(r))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle=((System.Runtime.InteropServices.GCHandle)(intPtr));
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (gcHandle.Target);
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Initialises the slot with a handle to the message retrieval object.
    /// </summary>
    internal static unsafe dmu* vos(dmu* a, Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Message , Galdevia.ClientServices.MessagingFailureEventArgs> t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Builds the end iterator in b from the container's second word and returns b.
    /// </summary>
    internal static unsafe std.dmx* vot(std.bci* a, std.dmx* b)
    {
        *((int*)(b)) = *(((int*)(a)) + 1);
        return b;
    }

    /// <summary>
    /// Builds the begin iterator in b from the container's first word.
    /// </summary>
    internal static unsafe std.dmx* vou(std.bci* a, std.dmx* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }

    /// <summary>
    /// Forwards the container to vpu.
    /// </summary>
    internal static unsafe void vov(std.bci* a)
    {
        vpu(a);
    }

    /// <summary>
    /// Move for anz pairs, clearing the source so only the destination releases the reference.
    /// </summary>
    internal static unsafe std.anz* agwk(std.anz* a, std.anz* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
        return a;
    }

    /// <summary>
    /// True when the pair's pointer word is nonzero. The owner word is not checked.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vox(std.aod* a)
    {
        int val;
        val=(int)(*(((int*)(a))));
        return (((val == 0) == false) ? true : false);
    }

    /// <summary>
    /// Move for aod pairs; the source is left as pointer 0 and owner 0.
    /// </summary>
    internal static unsafe std.aod* agwl(std.aod* a, std.aod* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
        return a;
    }

    /// <summary>
    /// Inequality for dmy iterators, comparing their single words.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool voz(std.dmy* a, std.dmy* _Right)
    {
        return (((*((int*)(a))) == (*((int*)(_Right)))==false) ? true : false);
    }

    /// <summary>
    /// Steps a dmy iterator by one 8-byte pair.
    /// </summary>
    internal static unsafe std.dmy* vpa(std.dmy* a)
    {
        *((int*)(a)) = *((int*)(a)) + 8;
        return a;
    }

    /// <summary>
    /// Returns the aod pair the iterator points at.
    /// </summary>
    internal static unsafe std.aod* vpb(std.dmy* a)
    {
        return ((std.aod*)(*((int*)(a))));
    }

    /// <summary>
    /// End iterator from the container's second word.
    /// </summary>
    internal static unsafe std.dmy* vpc(std.bck* a, std.dmy* b)
    {
        *((int*)(b)) = *(((int*)(a)) + 1);
        return b;
    }

    /// <summary>
    /// Begin iterator from the container's first word.
    /// </summary>
    internal static unsafe std.dmy* vpd(std.bck* a, std.dmy* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }

    /// <summary>
    /// Frees the conversation handle and zeroes the slot.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void vpe(dmt* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        gcHandle.Free();
        *(((int*)(a))) = 0;
    }

    /// <summary>
    /// Copies by allocating a new handle to r's conversation; each slot frees its own handle.
    /// </summary>
    [SpecialName()]
    internal static unsafe dmt* vpf(dmt* a, dmt* r)
    {
        IntPtr ptr;
        System.IntPtr intPtr;
        intPtr=new System.IntPtr(*(((int*)(r))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle=((System.Runtime.InteropServices.GCHandle)(intPtr));
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (gcHandle.Target);
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Initialises the slot with a strong handle to the conversation.
    /// </summary>
    internal static unsafe dmt* vpf(dmt* a, Galdevia.ClientServices.Conversation t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Inequality for dmz iterators.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vpg(std.dmz* a, std.dmz* _Right)
    {
        return (((*((int*)(a))) == (*((int*)(_Right)))==false) ? true : false);
    }

    /// <summary>
    /// Steps a dmz iterator by 8 bytes.
    /// </summary>
    internal static unsafe std.dmz* vph(std.dmz* a)
    {
        *((int*)(a)) = *((int*)(a)) + 8;
        return a;
    }

    /// <summary>
    /// Returns the aoa pair under the iterator.
    /// </summary>
    internal static unsafe std.aoa* vpi(std.dmz* a)
    {
        return ((std.aoa*)(*((int*)(a))));
    }

    /// <summary>
    /// End iterator from the container's second word.
    /// </summary>
    internal static unsafe std.dmz* vpj(std.bcj* a, std.dmz* b)
    {
        *((int*)(b)) = *(((int*)(a)) + 1);
        return b;
    }

    /// <summary>
    /// Begin iterator from the container's first word.
    /// </summary>
    internal static unsafe std.dmz* vpk(std.bcj* a, std.dmz* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }

    /// <summary>
    /// True when the aoa pair's pointer word is nonzero.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vpl(std.aoa* a)
    {
        int val;
        val=(int)(*(((int*)(a))));
        return (((val == 0) == false) ? true : false);
    }

    /// <summary>
    /// Move for aoa pairs; the source is cleared.
    /// </summary>
    internal static unsafe std.aoa* agwm(std.aoa* a, std.aoa* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
        return a;
    }

    /// <summary>
    /// Empty-pair initialiser. With a zero owner word, the release helpers skip
    /// ReleaseSharedControlBlock for this pair; vpo, vpp and vpq do the same for their types.
    /// </summary>
    internal static unsafe std.dnc* vpn(std.dnc* a)
    {
        *((int*)(a)) = 0;
        *(((int*)(a)) + 1) = 0;
        return a;
    }

    internal static unsafe std.aui* vpo(std.aui* a)
    {
        *((int*)(a)) = 0;
        *(((int*)(a)) + 1) = 0;
        return a;
    }

    internal static unsafe std.auk* vpp(std.auk* a)
    {
        *((int*)(a)) = 0;
        *(((int*)(a)) + 1) = 0;
        return a;
    }

    internal static unsafe std.auh* vpq(std.auh* a)
    {
        *((int*)(a)) = 0;
        *(((int*)(a)) + 1) = 0;
        return a;
    }

    /// <summary>
    /// Iterator equality: true only when both words are the same address.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vpr(std.dmx* a, std.dmx* _Right)
    {
        return ((*((int*)(a))) == (*((int*)(_Right))));
    }

    /// <summary>
    /// Sets the iterator to _Parg. _Pvector is accepted but not read.
    /// </summary>
    internal static unsafe std.dmx* vps(std.dmx* a, std.anz* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(a)) = ((int)(_Parg));
        return a;
    }

    /// <summary>
    /// Releases the dnc pair's control block reference when the owner word is nonzero.
    /// </summary>
    internal static unsafe void vpt(std.dnc* a)
    {
        uint _Owner;
        _Owner=((uint)(*(((int*)(a)) + 1)));
        if (_Owner != 0U)
        {
            ReleaseSharedControlBlock(_Owner);
        }
    }

    /// <summary>
    /// Returns the raw interface pointer from the first word; no reference count changes.
    /// </summary>
    internal static unsafe clientsdk.IMessage* vpv(std.auk* a)
    {
        return ((clientsdk.IMessage*)(*((int*)(a))));
    }

    /// <summary>
    /// Equality for dmy iterators.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vpw(std.dmy* a, std.dmy* _Right)
    {
        return ((*((int*)(a))) == (*((int*)(_Right))));
    }

    /// <summary>
    /// Points a dmy iterator at _Parg; the vector argument is not used.
    /// </summary>
    internal static unsafe std.dmy* vpx(std.dmy* a, std.aod* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(a)) = ((int)(_Parg));
        return a;
    }

    /// <summary>
    /// Equality for dmz iterators.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vpy(std.dmz* a, std.dmz* _Right)
    {
        return ((*((int*)(a))) == (*((int*)(_Right))));
    }

    /// <summary>
    /// Points a dmz iterator at _Parg.
    /// </summary>
    internal static unsafe std.dmz* vpz(std.dmz* a, std.aoa* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(a)) = ((int)(_Parg));
        return a;
    }

    /// <summary>
    /// Returns the conversation interface pointer stored in the first word.
    /// </summary>
    internal static unsafe clientsdk.IMessagingConversation* vqa(std.auh* a)
    {
        return ((clientsdk.IMessagingConversation*)(*((int*)(a))));
    }

    /// <summary>
    /// Has no body, so any two iterators pass; vqe and vqf are the same.
    /// </summary>
    internal static unsafe void vqb(std.dmx* a, std.dmx* _Right)
    {
    }

    /// <summary>
    /// Reinterprets the container address as its allocator at the same address, with no offset
    /// added.
    /// </summary>
    internal static unsafe std.dnd* vqc(std.bci* a)
    {
        return ((std.dnd*)a);
    }

    internal static unsafe void vqe(std.dmy* a, std.dmy* _Right)
    {
    }

    internal static unsafe void vqf(std.dmz* a, std.dmz* _Right)
    {
    }

    /// <summary>
    /// Same reinterpretation for std.dne.
    /// </summary>
    internal static unsafe std.dnd* vqg(std.dne* a)
    {
        return ((std.dnd*)a);
    }

    /// <summary>
    /// Clears both words before calling vrv, so vrv starts from an empty pair and a's earlier
    /// contents are not released.
    /// </summary>
    internal static unsafe std.amx* vqh(std.amx* a, std.aoa* _Other)
    {
        *((int*)(a)) = 0;
        *(((int*)(a)) + 1) = 0;
        vrv(((std.anc*)a), _Other);
        return a;
    }

    /// <summary>
    /// True when the pointer word is nonzero; the second parameter is ignored.
    /// </summary>
    [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vqk(std.aoa* _Left, void* __unnamed001)
    {
        int val;
        val=(int)(*(((int*)(_Left))));
        return (((val == 0) == false) ? true : false);
    }

    /// <summary>
    /// Returns the conversation interface pointer held by the pair.
    /// </summary>
    internal static unsafe clientsdk.IMessagingConversation* vql(std.aoa* a)
    {
        return ((clientsdk.IMessagingConversation*)(*((int*)(a))));
    }

    /// <summary>
    /// Packs the delegate into a native context block through vsb; a null delegate gives null.
    /// </summary>
    internal static unsafe void* vqo(Galdevia.ClientServices.Conversation.AddParticipantAddressesCompletionHandler completionHandler)
    {
        return vsb(completionHandler);
    }

    /// <summary>
    /// Packs the completion delegate through vsc. vqr later unpacks the block and frees it.
    /// </summary>
    internal static unsafe void* vqp(Galdevia.ClientServices.Conversation.CompletionHandler completionHandler)
    {
        return vsc(completionHandler);
    }

    /// <summary>
    /// Unpacks a context made by vqp. It takes the handler through vse before vsf frees the handle
    /// and the 4-byte block, because the handler is read through that handle. The caller's pointer
    /// is then zeroed so it no longer names freed memory.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.Conversation.CompletionHandler vqr(void** pContext)
    {
        Galdevia.ClientServices.Conversation.CompletionHandler result;
        result=vse((*((dnl**)pContext)));
        vsf((*((dnl**)pContext)));
        *(((int*)(pContext))) = 0;
        return result;
    }

    /// <summary>
    /// Same unpack-then-free order for the add-participants handler, using vsg and vsh.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.Conversation.AddParticipantAddressesCompletionHandler vqs(void** pContext)
    {
        Galdevia.ClientServices.Conversation.AddParticipantAddressesCompletionHandler result;
        result=vsg((*((dnm**)pContext)));
        vsh((*((dnm**)pContext)));
        *(((int*)(pContext))) = 0;
        return result;
    }

    /// <summary>
    /// Returns the pair pointer unchanged.
    /// </summary>
    internal static unsafe std.dmw* vqt(std.dmw* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves a dnc pair, leaving the source empty.
    /// </summary>
    internal static unsafe void vqu(std.dnc* a, std.dnc* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.dnf* vqw(std.dnf* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.anz* vqx(std.anz* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves an aui pair, clearing the source.
    /// </summary>
    internal static unsafe void vqy(std.aui* a, std.aui* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.aod* vra(std.aod* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves an auk pair, clearing the source.
    /// </summary>
    internal static unsafe void vrb(std.auk* a, std.auk* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.dng* vrd(std.dng* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.dnh* vre(std.dnh* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.aoa* vrf(std.aoa* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.aoa* vrg(std.aoa* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves an auh pair, clearing the source.
    /// </summary>
    internal static unsafe void vrh(std.auh* a, std.auh* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *(((int*)(a)) + 1) = *(((int*)(_Right)) + 1);
        *((int*)(_Right)) = 0;
        *(((int*)(_Right)) + 1) = 0;
    }

    /// <summary>
    /// Releases every pair in [_First, _Last) by reading each owner word at element offset 4. For
    /// example, _First 0x100 and _Last 0x110 visit 0x104 and 0x10C and stop at 0x114, so two
    /// elements are released. The words are not cleared, and an empty range does nothing.
    /// </summary>
    internal static unsafe void vrj(std.anz* _First, std.anz* _Last, std.dnd* _Al)
    {
        uint _Owner;
        if (_First != _Last)
        {
            std.anz* current;
            current = (std.anz*)((byte*)_First + 4);
            do {
                _Owner=((uint)(*(((int*)(current)))));
                if (_Owner != 0U)
                {
                    ReleaseSharedControlBlock(_Owner);
                }
                // Moves to the next element's owner word. The loop test subtracts 4 to compare
                // that element's start with _Last.
                current = (std.anz*)((byte*)current + 8);
            }
             while ((std.anz*)((byte*)current - 4) != _Last);
        }
    }

    /// <summary>
    /// Stores the raw listener pointer in the first word without taking a reference.
    /// </summary>
    internal static unsafe std.dnj* vro(std.dnj* a, Galdevia.ClientServices.MessageDataReturnListener* _Ptr_)
    {
        *(((int*)(a))) = ((int)_Ptr_);
        return a;
    }

    /// <summary>
    /// Has no body.
    /// </summary>
    internal static unsafe void vru(std.dni* a)
    {
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.mu.__l2.dmr* vrw(Galdevia.ClientServices.mu.__l2.dmr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the pointer returned by vtj, called with a viewed as std.dno and with _Val, into the
    /// word at byte offset 36 of a.
    /// </summary>
    internal static unsafe void vrx(std.anb* a, Galdevia.ClientServices.mu.__l2.dmr* _Val)
    {
        *((int*)((byte*)(a) + 36)) = (int)vtj(((std.dno*)a), _Val);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe lc.__l2.dms* vry(lc.__l2.dms* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Creates a 4-byte native block holding a strong GCHandle to the delegate and returns it as
    /// void*. A null delegate returns null without allocating.
    /// </summary>
    internal static unsafe void* vsb(Galdevia.ClientServices.Conversation.AddParticipantAddressesCompletionHandler pObject)
    {
        dnm* ptr;
        dnm* result;
        dnm* tempCount;
        bool exceptionOccurred;
        if (((System.MulticastDelegate)(pObject) == null==true))
        {
            result = null;
        }
        else
        {
            // If @new returns null, ptr becomes null and nothing needs freeing.
            tempCount = ((dnm*)(@new(((uint)(4)))));
            // exceptionOccurred starts false and becomes true only when the try body finishes. The
            // finally therefore deletes the block only when GCHandle.Alloc throws, and the
            // exception still propagates.
            exceptionOccurred = false;
            try {
                if (tempCount != null)
                {
                    System.IntPtr handle;
                    handle=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)pObject));
                    *(((int*)(tempCount))) = ((int)handle);
                    ptr = tempCount;
                    exceptionOccurred = true;
                }
                else
                {
                    ptr = null;
                    exceptionOccurred = true;
                }
            }
             finally {
                if (exceptionOccurred == false)
                {
                    delete(((void*)(tempCount)), ((uint)(4)));
                }
            }
            result = ptr;
        }
        return (void*)result;
    }

    /// <summary>
    /// Same packing for a CompletionHandler: a 4-byte block whose only word is the handle.
    /// </summary>
    internal static unsafe void* vsc(Galdevia.ClientServices.Conversation.CompletionHandler pObject)
    {
        dnl* ptr;
        dnl* result;
        dnl* tempCount;
        bool exceptionOccurred;
        if (((System.MulticastDelegate)(pObject) == null==true))
        {
            result = null;
        }
        else
        {
            // A null result from @new leads to a null return.
            tempCount = ((dnl*)(@new(((uint)(4)))));
            // The flag turns true on both paths of the try. The block is deleted only if handle
            // allocation throws.
            exceptionOccurred = false;
            try {
                if (tempCount != null)
                {
                    System.IntPtr handle;
                    handle=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)pObject));
                    *(((int*)(tempCount))) = ((int)handle);
                    ptr = tempCount;
                    exceptionOccurred = true;
                }
                else
                {
                    ptr = null;
                    exceptionOccurred = true;
                }
            }
             finally {
                if (exceptionOccurred == false)
                {
                    delete(((void*)(tempCount)), ((uint)(4)));
                }
            }
            result = ptr;
        }
        return (void*)result;
    }

    /// <summary>
    /// Writes the object pointer and its control block pointer into the pair. No count is
    /// incremented here, so the pair depends on a reference the caller already accounts for.
    /// </summary>
    internal static unsafe void vsd(std.dmw* a, Galdevia.ClientServices.MessageDataReturnListener* _Px, std._Ref_count_base* _Rx)
    {
        *((int*)(a)) = ((int)_Px);
        *(((int*)(a)) + 1) = ((int)_Rx);
    }

    /// <summary>
    /// Frees the handle, then the 4-byte block; a null context does nothing. The handle must be
    /// live, since vsn frees it unconditionally.
    /// </summary>
    internal static unsafe void vsf(void* pContext)
    {
        if (pContext != null)
        {
            vsn(((dnl*)pContext));
            delete(((void*)pContext), ((uint)(4)));
        }
    }

    /// <summary>
    /// Same teardown for the add-participants block, using vsq.
    /// </summary>
    internal static unsafe void vsh(void* pContext)
    {
        if (pContext != null)
        {
            vsq(((dnm*)pContext));
            delete(((void*)pContext), ((uint)(4)));
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.anz* vsi(std.anz* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Destroys one pair in place by releasing its control block when the owner word is nonzero.
    /// The allocator argument is unused and the pair's memory is not freed.
    /// </summary>
    internal static unsafe void vsj(std.dnd* param0, std.anz* _Ptr)
    {
        uint _Owner;
        _Owner=((uint)(*(((int*)(_Ptr)) + 1)));
        if (_Owner != 0U)
        {
            ReleaseSharedControlBlock(_Owner);
        }
    }

    /// <summary>
    /// Destructor with a flags word. It always frees the handle, and it frees the 4-byte block only
    /// when bit 0 is set: 1 frees both, 0 leaves the block to the caller. a is returned either way,
    /// so with bit 0 set the result must not be used.
    /// </summary>
    internal static unsafe void* vsk(dnl* a, uint A_0)
    {
        vsn(((dnl*)a));
        if ((A_0 & 1U) != 0)
        {
            delete(((void*)a), ((uint)(4)));
        }
        return (void*)a;
    }

    /// <summary>
    /// Same flag rule for the add-participants block.
    /// </summary>
    internal static unsafe void* vsl(dnm* a, uint A_0)
    {
        vsq(((dnm*)a));
        if ((A_0 & 1U) != 0)
        {
            delete(((void*)a), ((uint)(4)));
        }
        return (void*)a;
    }

    /// <summary>
    /// Reads back the completion delegate held by the block's handle.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.Conversation.CompletionHandler vsm(dnl* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        return ((Galdevia.ClientServices.Conversation.CompletionHandler)(gcHandle.Target));
    }

    /// <summary>
    /// Frees the delegate handle and zeroes the word; vsf and vsk call it before deleting the
    /// block.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void vsn(dnl* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        gcHandle.Free();
        *(((int*)(a))) = 0;
    }

    /// <summary>
    /// Copies by allocating a new handle to r's delegate, so both blocks stay valid on their own.
    /// </summary>
    [SpecialName()]
    internal static unsafe dnl* vso(dnl* a, dnl* r)
    {
        IntPtr ptr;
        System.IntPtr intPtr;
        intPtr=new System.IntPtr(*(((int*)(r))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle=((System.Runtime.InteropServices.GCHandle)(intPtr));
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (gcHandle.Target);
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Stores a strong handle to the completion delegate.
    /// </summary>
    internal static unsafe dnl* vso(dnl* a, Galdevia.ClientServices.Conversation.CompletionHandler t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Reads back the add-participants delegate.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.Conversation.AddParticipantAddressesCompletionHandler vsp(dnm* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        return ((Galdevia.ClientServices.Conversation.AddParticipantAddressesCompletionHandler)(gcHandle.Target));
    }

    /// <summary>
    /// Frees that delegate's handle and zeroes the word.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void vsq(dnm* a)
    {
        System.IntPtr intPtr;
        intPtr = new System.IntPtr(*(((int*)(a))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = ((System.Runtime.InteropServices.GCHandle)(intPtr) );
        gcHandle.Free();
        *(((int*)(a))) = 0;
    }

    /// <summary>
    /// Copies into a separate handle to the same delegate.
    /// </summary>
    [SpecialName()]
    internal static unsafe dnm* vsr(dnm* a, dnm* r)
    {
        IntPtr ptr;
        System.IntPtr intPtr;
        intPtr=new System.IntPtr(*(((int*)(r))));
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle=((System.Runtime.InteropServices.GCHandle)(intPtr));
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (gcHandle.Target);
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Stores a strong handle to the add-participants delegate.
    /// </summary>
    internal static unsafe dnm* vsr(dnm* a, Galdevia.ClientServices.Conversation.AddParticipantAddressesCompletionHandler t)
    {
        System.IntPtr ptr;
        ptr=(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc (((object)t));
        *(((int*)(a))) = ((int)ptr);
        return a;
    }

    /// <summary>
    /// Tears down a 16-byte object. The member at offset 4 is a pair whose owner word lies at
    /// offset 8 of a; that reference is released when nonzero. The 16 bytes are deleted only when
    /// _Dealloc is true.
    /// </summary>
    internal static unsafe void vss(std.dnn* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        uint _Owner;
        lc.__l2.dms* _Mylock;
        _Mylock=((lc.__l2.dms*)((int)(std.dnn*)a + 4));
        _Owner=((uint)(*(((int*)(_Mylock)) + 1)));
        if (_Owner != 0U)
        {
            ReleaseSharedControlBlock(_Owner);
        }
        if (_Dealloc == true)
        {
            delete(((void*)a), ((uint)(16)));
        }
    }

    /// <summary>
    /// Returns the address of the member at byte offset 4, the same pair that vss releases.
    /// </summary>
    internal static unsafe void* vst(std.dnn* a)
    {
        return ((void*)((lc.__l2.dms*)((int)(std.dnn*)a + 4)));
    }

    /// <summary>
    /// Passes that offset-4 member to voh.
    /// </summary>
    internal static unsafe void vsv(std.dnn* a)
    {
        voh(((lc.__l2.dms*)((int)(std.dnn*)a + 4)));
    }

}
