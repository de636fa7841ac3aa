/*
 * Low-level helpers that work on raw 32-bit memory layouts for contact groups and their callbacks.
 * One family handles a growable array addressed by three words (begin, end and capacity end) of
 * 8-byte elements: it allocates, reserves, assigns, appends and shrinks, releasing each dropped
 * element's second word through ReleaseSharedControlBlock. A second family moves, swaps and clears
 * two-word pointer/control-block pairs; a move clears the source so only one holder ever releases.
 * A third family stores GCHandles to managed ContactGroup objects and completion handlers, so
 * native structures can reach them until toc frees the handle. The rest are payload-at-offset-4
 * callable wrappers, the word at offset 36, and identity helpers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;
using clientsdk;

internal partial class Module1 {
    /// <summary>
    /// Assigns _Right's elements into self, skipping self-assignment so tnk never releases elements
    /// it is still reading from. The count comes from _Right's end minus begin, shifted right by 3.
    /// For example, begin 0x1000 and end 0x1018 give 24 bytes, which is 3 elements.
    /// </summary>
    internal static unsafe std.aqv* tkq(std.aqv* self, std.aqv* _Right)
    {
        if ((self != _Right)) {
            int first = *(int*)(_Right);
            tnk(self, (std.wh*)first, (uint)((*(int*)((int)_Right + 4) - first >> 3)));
        }

        return self;
    }

    /// <summary>
    /// Appends by moving: tnl goes through tsn, which leaves _Val's two words zeroed, so the
    /// caller's copy no longer owns the control block.
    /// </summary>
    internal static unsafe void tkr(std.aqv* self, std.wh* _Val)
    {
        tnl(self, _Val);
    }

    internal static unsafe void tks(std.aqv* self)
    {
        tlo(self);
    }

    /// <summary>
    /// Zeroes begin, end and capacity end, giving an empty array with no storage; tot then reports
    /// capacity 0.
    /// </summary>
    internal static unsafe std.aqv* tkt(std.aqv* self)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Returns the array embedded at byte 28 of the apn object, not a copy, so it is valid only
    /// while that object is.
    /// </summary>
    internal static unsafe std.aqv* tku(clientsdk.apn* self)
    {
        return (std.aqv*)((int)self + 28);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tkw(std.bsq* self)
    {
        return *(int*)(self) != 0;
    }

    /// <summary>
    /// Moves a pointer/control-block pair: self takes both words and _Right is zeroed, so exactly
    /// one holder releases later. Any control block self held before is overwritten without being
    /// released.
    /// </summary>
    internal static unsafe std.bsq* agqq(std.bsq* self, std.bsq* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
        return self;
    }

    internal static unsafe std.ddz* tla(std.ddz* self)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }

    internal static unsafe std.dea* tlb(std.dea* self)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Only the element address is kept; the container argument is ignored.
    /// </summary>
    internal static unsafe std.ddy* tlc(std.ddy* self, std.wh* pointer, std._Container_base0* container)
    {
        *(int*)(self) = (int)pointer;
        return self;
    }

    /// <summary>
    /// Zero at offset 36 is the empty state that tlv and tlz test for and that tro reports as
    /// false.
    /// </summary>
    internal static unsafe std.dds* tlf(std.dds* self)
    {
        *(int*)((int)self + 36) = 0;
        return self;
    }

    /// <summary>
    /// Releases the control block in the second word if it is non-null; the object pointer in the
    /// first word is left unchanged.
    /// </summary>
    internal static unsafe void tli(std.ddz* self)
    {
        uint refCount = (uint)(*(int*)((int)self + 4));
        if ((refCount != 0)) {
            ReleaseSharedControlBlock(refCount);
        }

    }

    /// <summary>
    /// Equality compares only the first word, so two iterators match exactly when they hold the
    /// same address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tlj(std.ddv* self, std.ddv* _Right)
    {
        return *(int*)(self) == *(int*)(_Right);
    }

    internal static unsafe std.ddv* tlk(std.ddv* self, std.wh* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(self) = (int)_Parg;
        return self;
    }

    internal static unsafe void tll(std.deb* self)
    {
        uint refCount = (uint)(*(int*)((int)self + 4));
        if ((refCount != 0)) {
            ReleaseSharedControlBlock(refCount);
        }

    }

    internal static unsafe void tlm(std.dea* self)
    {
        uint refCount = (uint)(*(int*)((int)self + 4));
        if ((refCount != 0)) {
            ReleaseSharedControlBlock(refCount);
        }

    }

    /// <summary>
    /// The array's own address is reused as its allocator; trs and tou never read the allocator
    /// pointer, so the cast address serves only as an argument.
    /// </summary>
    internal static unsafe std.auu* tln(std.aqv* self)
    {
        return (std.auu*)(self);
    }

    internal static unsafe std.auu* aguv(std.aqv* self)
    {
        return (std.auu*)(self);
    }

    /// <summary>
    /// Exchanges both words through tmd; no control block is released or added, because ownership
    /// only changes hands.
    /// </summary>
    internal static unsafe void tlp(std.bsq* self, std.bsq* _Other)
    {
        tmd((std.btr*)self, (std.btr*)_Other);
    }

    internal static unsafe clientsdk.CContactGroup* tlq(std.btr* self)
    {
        return (clientsdk.CContactGroup*)*(int*)(self);
    }

    internal static unsafe void tlr(std.wh* self, std.wh* _Other)
    {
        tme((std.aar*)self, (std.aar*)_Other);
    }

    /// <summary>
    /// Offset 36 holds the stored callable pointer; tls writes it directly, without releasing
    /// whatever was there before.
    /// </summary>
    internal static unsafe void tls(std.dds* self, std.dec* _Ptr)
    {
        *(int*)((int)self + 36) = (int)_Ptr;
    }

    internal static unsafe std.dec* tlt(std.dds* self)
    {
        return (std.dec*)*(int*)((int)self + 36);
    }

    /// <summary>
    /// True when offset 36 holds self's own address. tox stores what trz returns when given self as
    /// its target, so this identifies the value built inside self's own bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tlu(std.dds* self)
    {
        return *(int*)((int)self + 36) == (int)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tlv(std.dds* self)
    {
        return *(int*)((int)self + 36) == 0;
    }

    internal static unsafe void tlw(std.ddt* self, std.ded* _Ptr)
    {
        *(int*)((int)self + 36) = (int)_Ptr;
    }

    internal static unsafe std.ded* tlx(std.ddt* self)
    {
        return (std.ded*)*(int*)((int)self + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tly(std.ddt* self)
    {
        return *(int*)((int)self + 36) == (int)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tlz(std.ddt* self)
    {
        return *(int*)((int)self + 36) == 0;
    }

    internal static unsafe void tma(std.ddv* self, std.ddv* _Right)
    {
    }

    internal static unsafe std.auu* tmb(std.avu* self)
    {
        return (std.auu*)(self);
    }

    internal static unsafe std.auu* aguw(std.avu* self)
    {
        return (std.auu*)(self);
    }

    /// <summary>
    /// Swaps the group pointer and the control-block pointer separately, so each side ends up with
    /// the other's pair and no count is touched.
    /// </summary>
    internal static unsafe void tmd(std.btr* self, std.btr* _Right)
    {
        std._Ref_count_base* refCount = default;
        clientsdk.CContactGroup* group = (clientsdk.CContactGroup*)*(int*)(self);
        *(int*)(self) = *(int*)(_Right);
        *(int*)(_Right) = (int)group;
        refCount = (std._Ref_count_base*)*(int*)((int)self + 4);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)((int)_Right + 4) = (int)refCount;
    }

    /// <summary>
    /// Same two-word swap as tmd, applied to a contact pair.
    /// </summary>
    internal static unsafe void tme(std.aar* self, std.aar* _Right)
    {
        std._Ref_count_base* refCount = default;
        clientsdk.CContact* contact = (clientsdk.CContact*)*(int*)(self);
        *(int*)(self) = *(int*)(_Right);
        *(int*)(_Right) = (int)contact;
        refCount = (std._Ref_count_base*)*(int*)((int)self + 4);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)((int)_Right + 4) = (int)refCount;
    }

    /// <summary>
    /// The second argument is ignored; a non-null first word means the pair holds a group.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tmi(std.bsq* _Left, void* unused)
    {
        return *(int*)(_Left) != 0;
    }

    /// <summary>
    /// Moves from a ddw pair into a ddl pair and clears the source so it won't release the shared
    /// block.
    /// </summary>
    internal static unsafe std.ddl* tmk(std.ddl* self, std.ddw* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
        return self;
    }

    internal static unsafe clientsdk.CContactGroup* tml(std.bsq* self)
    {
        return (clientsdk.CContactGroup*)*(int*)(self);
    }

    internal static unsafe clientsdk.ddu* tmo(std.ddp* self)
    {
        return (clientsdk.ddu*)*(int*)(self);
    }

    internal static unsafe clientsdk.ContactError* tmp(std.bst* self)
    {
        return (clientsdk.ContactError*)*(int*)(self);
    }

    /// <summary>
    /// Returns its argument unchanged; neither the value nor its ownership changes.
    /// </summary>
    internal static unsafe std.ddn* tmw(std.ddn* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ddo* tmx(std.ddo* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ddo* tmy(std.ddo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ddp* tmz(std.ddp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same move rule as agqq: the destination's old words are overwritten and the source is left
    /// empty.
    /// </summary>
    internal static unsafe void tna(std.ddz* self, std.ddz* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
    }

    internal static unsafe std.ddl* tnc(std.ddl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tnd(std.dea* self, std.dea* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
    }

    internal static unsafe std.bsq* tnf(std.bsq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wh* tng(std.wh* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.axi* tnh(std.axi* _Val)
    {
        return _Val;
    }

    internal static unsafe std.aqv* tni(std.aqv* _Val)
    {
        return _Val;
    }

    internal static unsafe void tnj(std.auu* _Left, std.auu* _Right)
    {
    }

    /// <summary>
    /// Replaces the contents with _Newsize elements read from _First, in one of three ways. If
    /// capacity is too small, tok runs first and tpt builds every element at the current begin. If
    /// capacity suffices but the array grows, existing slots are assigned with tky and only the
    /// extra elements are built with tpt. If the array shrinks or keeps its size, the first
    /// _Newsize slots are assigned and the rest release their control blocks.
    /// </summary>
    internal static unsafe void tnk(std.aqv* self, std.wh* _First, uint _Newsize)
    {
        int begin = *(int*)(self);
        // Capacity in elements is (capacity end − begin) >> 3; with 32 bytes reserved, a _Newsize
        // of 6 takes this branch because 6 > 4.
        if ((_Newsize > (uint)((*(int*)((int)self + 8) - begin >> 3)))) {
            tok(self, _Newsize);
            *(int*)((int)self + 4) = (int)tpt(_First, _Newsize, *(int*)(self), (std.auu*)(self));
            return;
        }

        int end = *(int*)((int)self + 4);
        uint size = (uint)((end - begin >> 3));
        std.wh* current;
        // Growth within capacity: for size 3 and _Newsize 5, three slots are assigned in place and
        // tpt builds the remaining 2 at the old end.
        if ((_Newsize > size)) {
            current = (std.wh*)begin;
            // An empty array skips the assignment loop, so tpt builds all _Newsize elements
            // starting at end.
            if (((int)current != end)) {
                do {
                    tky(current, _First);
                    current = (std.wh*)((int)current + 8);
                    _First = (std.wh*)((int)_First + 8);
                }
                while (((int)current != *(int*)((int)self + 4))) ;
            }

            *(int*)((int)self + 4) = (int)tpt(_First, _Newsize - size, *(int*)((int)self + 4), (std.auu*)(self));
            return;
        }

        // New end is begin + _Newsize × 8; for example, begin 0x2000 and _Newsize 2 give 0x2010.
        std.wh* newEnd = (std.wh*)(begin + (int)((_Newsize << 3)));
        std.wh* target = (std.wh*)begin;
        uint remaining = _Newsize;
        std.wh* source = _First;
        // With _Newsize 0 nothing is assigned, and the release loop below drops every element.
        if (_Newsize != 0) {
            do {
                tky(target, source);
                target = (std.wh*)((int)target + 8);
                source = (std.wh*)((int)source + 8);
                remaining--;
            }
            while ((remaining != 0)) ;
        }

        // For size 5 shrinking to 2, elements 2, 3 and 4 lose their control blocks, and end
        // becomes begin + 16.
        std.wh* oldEnd = (std.wh*)*(int*)((int)self + 4);
        if ((newEnd != oldEnd)) {
            // Starts at the second word of the first surplus element; the loop stops once refSlot
            // − 4 reaches the old end. The inequality guard keeps the do-while from running on an
            // empty range.
            std.wh* refSlot = (std.wh*)((int)newEnd + 4);
            do {
                uint refCount = (uint)(*(int*)(refSlot));
                // A null reference-count pointer marks an empty reference and is skipped; only
                // non-null counts are released through ReleaseSharedControlBlock.
                if ((refCount != 0)) {
                    ReleaseSharedControlBlock(refCount);
                }

                refSlot = (std.wh*)((int)refSlot + 8);
            }
            while (((int)refSlot - 4 != (int)oldEnd)) ;
        }

        *(int*)((int)self + 4) = (int)newEnd;
    }

    /// <summary>
    /// Appends by moving value into the slot at end and advancing end by 8, then returns that slot.
    /// When end equals capacity end, tpx handles the insertion instead.
    /// </summary>
    internal static unsafe std.wh* tnl(std.aqv* self, std.wh* value)
    {
        int* last = (int*)((int)self + 4);
        uint end = (uint)(*last);
        if (((int)end != *(int*)((int)self + 8))) {
            tsn((std.wh*)*last, value);
            std.wh* slot = (std.wh*)*last;
            *last = (int)slot + 8;
            return slot;
        }

        return tpx(self, end, value);
    }

    /// <summary>
    /// The tag argument is ignored; all three words start at zero.
    /// </summary>
    internal static unsafe std.avu* tnm(std.avu* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe std.bsq* tnn(std.bsq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves a pair and clears the source, like tna.
    /// </summary>
    internal static unsafe void tno(std.btr* self, std.btr* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
    }

    /// <summary>
    /// Releases the control block of each element in [_First, _Last) without touching the object
    /// words; the allocator is unused. For _First 0x100 and _Last 0x118, the words at 0x104, 0x10C
    /// and 0x114 are released, then refSlot − 4 equals 0x118 and the loop ends.
    /// </summary>
    internal static unsafe void tnp(std.wh* _First, std.wh* _Last, std.auu* _Al)
    {
        if ((_First != _Last)) {
            std.wh* refSlot = (std.wh*)((int)_First + 4);
            do {
                uint refCount = (uint)(*(int*)(refSlot));
                if ((refCount != 0)) {
                    ReleaseSharedControlBlock(refCount);
                }

                refSlot = (std.wh*)((int)refSlot + 8);
            }
            while (((int)refSlot - 4 != (int)_Last)) ;
        }

    }

    /// <summary>
    /// Swaps raw group pointers only; there is no control block here to adjust.
    /// </summary>
    internal static unsafe void tnq(clientsdk.CContactGroup** _Left, clientsdk.CContactGroup** _Right)
    {
        clientsdk.CContactGroup* group = (clientsdk.CContactGroup*)*(int*)(_Left);
        *(int*)(_Left) = *(int*)(_Right);
        *(int*)(_Right) = (int)group;
    }

    internal static unsafe void tnr(clientsdk.CContact** _Left, clientsdk.CContact** _Right)
    {
        clientsdk.CContact* contact = (clientsdk.CContact*)*(int*)(_Left);
        *(int*)(_Left) = *(int*)(_Right);
        *(int*)(_Right) = (int)contact;
    }

    internal static unsafe std.ddw* tns(std.ddw* self)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }

    internal static unsafe std.deb* tnt(std.deb* self)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }

    internal static unsafe std.ddp* tkc(std.ddp* self)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Turns the stored word back into a GCHandle and returns its target as a completion handler. A
    /// zero word makes the handle conversion throw InvalidOperationException, and a target of
    /// another type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.ContactGroup.ContactGroupOperationCompletionHandler tob(def* self)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle)handlePtr;
        return (Galdevia.ClientServices.ContactGroup.ContactGroupOperationCompletionHandler)handle.Target;
    }

    /// <summary>
    /// Frees the handle so the handler can be collected, then zeroes the word so it no longer names
    /// the freed handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void toc(def* self)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)(self) = 0;
    }

    /// <summary>
    /// Copies by allocating a new handle to the same target, so each copy owns its own handle and
    /// each must be freed with toc on its own.
    /// </summary>
    [SpecialName]
    internal static unsafe def* tod(def* self, def* other)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(int*)(other));
        GCHandle source = (GCHandle)sourcePtr;
        System.IntPtr copyPtr = (System.IntPtr)GCHandle.Alloc(source.Target);
        *(int*)(self) = (int)copyPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Allocates a normal handle that keeps the handler reachable until toc frees it. Only 32 bits
    /// of the handle value are stored, matching the 4-byte words used throughout.
    /// </summary>
    internal static unsafe def* tod(def* self, Galdevia.ClientServices.ContactGroup.ContactGroupOperationCompletionHandler handler)
    {
        System.IntPtr handlePtr = (System.IntPtr)GCHandle.Alloc(handler);
        *(int*)(self) = (int)handlePtr.ToPointer();
        return self;
    }

    internal static unsafe clientsdk.ddu* tog(std.ddz* self)
    {
        return (clientsdk.ddu*)*(int*)(self);
    }

    internal static unsafe std.ddw* tns(std.ddw* self, std.ddw* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same lookup as tob, returning the ContactGroup the handle keeps alive.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.ContactGroup toh(ddx* self)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle)handlePtr;
        return (Galdevia.ClientServices.ContactGroup)handle.Target;
    }

    /// <summary>
    /// Gives self its own new handle to other's target, following the same rule as tod.
    /// </summary>
    [SpecialName]
    internal static unsafe ddx* tki(ddx* self, ddx* other)
    {
        System.IntPtr sourcePtr = new System.IntPtr(*(int*)(other));
        GCHandle source = (GCHandle)sourcePtr;
        System.IntPtr copyPtr = (System.IntPtr)GCHandle.Alloc(source.Target);
        *(int*)(self) = (int)copyPtr.ToPointer();
        return self;
    }

    internal static unsafe std.axi* toj(std.axi* self)
    {
        *(int*)(self) = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe std.auu* tol(std.auu* self)
    {
        return self;
    }

    /// <summary>
    /// Allocates room for _Newcapacity elements and sets begin = end = storage, with capacity end =
    /// storage + capacity × 8. For 4 elements at 0x2000, capacity end is 0x2020. Previous storage
    /// is overwritten, not freed, and 0 yields three null words.
    /// </summary>
    internal static unsafe void toq(std.aqv* self, uint _Newcapacity)
    {
        std.wh* storage = trs((std.auu*)(self), _Newcapacity);
        *(int*)(self) = (int)storage;
        *(int*)((int)self + 4) = (int)storage;
        *(int*)((int)self + 8) = (int)_Newcapacity * 8 + (int)storage;
    }

    /// <summary>
    /// Grows by half the current capacity but never below _Newsize, and returns the maximum when
    /// adding half would pass it. For capacity 10: half is 5 and the result is 15 for _Newsize 12,
    /// or 20 for _Newsize 20.
    /// </summary>
    internal static unsafe uint tor(std.aqv* self, uint _Newsize)
    {
        uint capacity = (uint)(*(int*)((int)self + 8) - *(int*)(self) >> 3);
        uint maxSize = tos(self);
        uint half = capacity >> 1;
        if ((capacity > maxSize - half)) {
            return maxSize;
        }

        uint grown = half + capacity;
        uint result;
        if ((grown >= _Newsize)) {
            result = grown;
        }
        else {
            result = _Newsize;
        }

        return result;
    }

    /// <summary>
    /// The largest element count whose byte size (count × 8 = 4294967288) still fits in 32 bits;
    /// self is unused.
    /// </summary>
    internal static unsafe uint tos(std.aqv* self)
    {
        return 536870911u;
    }

    internal static unsafe uint tot(std.aqv* self)
    {
        return (uint)(*(int*)((int)self + 8) - *(int*)(self) >> 3);
    }

    internal static unsafe uint tou(std.auu* allocator)
    {
        return 536870911u;
    }

    internal static unsafe Galdevia.ClientServices.mt.__l2.ddj* tow(Galdevia.ClientServices.mt.__l2.ddj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores in offset 36 whatever trz returns when handed self and _Val.
    /// </summary>
    internal static unsafe void tox(std.anb* self, Galdevia.ClientServices.mt.__l2.ddj* _Val)
    {
        *(int*)((int)self + 36) = (int)trz((std.dep*)(self), _Val);
    }

    internal static unsafe ddx* toy(ddx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.CContactGroupListener* tpa(Galdevia.ClientServices.CContactGroupListener* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Sets both words directly without touching the count, so the caller's control-block reference
    /// passes into self.
    /// </summary>
    internal static unsafe void tpb(std.ddw* self, Galdevia.ClientServices.CContactGroupListener* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)(self) = (int)_Px;
        *(int*)((int)self + 4) = (int)_Rx;
    }

    internal static unsafe std.ddw* tpc(std.ddw* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Move from deb into dea; the source is cleared.
    /// </summary>
    internal static unsafe void tpd(std.dea* self, std.deb* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
    }

    internal static unsafe lh.__l2.ddk* tpe(lh.__l2.ddk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.ddu* tph(clientsdk.ddu* _Val)
    {
        return _Val;
    }

    internal static unsafe void tpi(std.ddp* self, clientsdk.ddu* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)(self) = (int)_Px;
        *(int*)((int)self + 4) = (int)_Rx;
    }

    /// <summary>
    /// The second argument is ignored; the result is true when offset 36 is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tpj(std.ddn* _Other, void* unused)
    {
        return tro(_Other);
    }

    internal static unsafe std.bsq* tpk(std.bsq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mn.__l2.ddm* tpm(Galdevia.ClientServices.mn.__l2.ddm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mm.__l2.ddq* tpo(Galdevia.ClientServices.mm.__l2.ddq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mo.__l2.ddr* tpq(Galdevia.ClientServices.mo.__l2.ddr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wh** tps(std.wh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wh* tpu(std.wh** _It)
    {
        return (std.wh*)*(int*)(_It);
    }

    /// <summary>
    /// Assigns _Count elements from _First onward into _Dest onward and returns one past the last
    /// slot written. The constant offset lets one advancing pointer address both ranges: for _First
    /// 0x300, _Dest 0x100 and _Count 2, it writes 0x100 and 0x108 from 0x300 and 0x308 and returns
    /// 0x110.
    /// </summary>
    internal static unsafe std.wh* tpv(std.wh* _First, uint _Count, std.wh* _Dest)
    {
        if ((_Count != 0)) {
            int offset = (int)_First - (int)_Dest;
            do {
                tky(_Dest, (std.wh*)(offset + (int)_Dest));
                _Dest = (std.wh*)((int)_Dest + 8);
                _Count--;
            }
            while ((_Count != 0)) ;
        }

        return _Dest;
    }

    /// <summary>
    /// The fast path of tnl without the capacity test, so there must be spare room at end before
    /// calling it.
    /// </summary>
    internal static unsafe std.wh* tpw(std.aqv* self, std.wh* value)
    {
        int* last = (int*)((int)self + 4);
        tsn((std.wh*)*last, value);
        std.wh* slot = (std.wh*)*last;
        *last = (int)slot + 8;
        return slot;
    }

    internal static unsafe std.wh* tpy(std.wh* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Releasing the second word is the whole teardown of one element; the allocator is unused.
    /// </summary>
    internal static unsafe void tpz(std.auu* allocator, std.wh* _Ptr)
    {
        uint refCount = (uint)(*(int*)((int)_Ptr + 4));
        if ((refCount != 0)) {
            ReleaseSharedControlBlock(refCount);
        }

    }

    internal static unsafe clientsdk.CContactGroup** tqa(clientsdk.CContactGroup** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.CContact** tqb(clientsdk.CContact** _Arg)
    {
        return _Arg;
    }

    internal static unsafe def* tqe(def* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tqf(std.deb* self, std.deb* _Right)
    {
        *(int*)(self) = *(int*)(_Right);
        *(int*)((int)self + 4) = *(int*)((int)_Right + 4);
        *(int*)(_Right) = 0;
        *(int*)((int)_Right + 4) = 0;
    }

    /// <summary>
    /// Allocates *_Count elements through trs.
    /// </summary>
    internal static unsafe std.wh* tqg(std.auu* _Al, uint* _Count)
    {
        return trs(_Al, (uint)(*(int*)(_Count)));
    }

    /// <summary>
    /// Marks the built range as kept by moving start up to the current end, so a later tqi finds an
    /// empty range and releases nothing.
    /// </summary>
    internal static unsafe std.wh* tqh(std.dek* self)
    {
        std.wh* last = (std.wh*)*(int*)((int)self + 4);
        *(int*)(self) = (int)last;
        return last;
    }

    /// <summary>
    /// Releases the control block of every element built between start and current end, that is,
    /// those tsm added since tqj and before any tqh.
    /// </summary>
    internal static unsafe void tqi(std.dek* self)
    {
        std.wh* last = (std.wh*)*(int*)((int)self + 4);
        std.wh* current = (std.wh*)*(int*)(self);
        if ((current != last)) {
            do {
                uint refCount = (uint)(*(int*)((int)current + 4));
                if ((refCount != 0)) {
                    ReleaseSharedControlBlock(refCount);
                }

                current = (std.wh*)((int)current + 8);
            }
            while ((current != last)) ;
        }

    }

    /// <summary>
    /// Sets start and current end to _Dest and keeps the allocator at offset 8 for tsm to pass to
    /// tud.
    /// </summary>
    internal static unsafe std.dek* tqj(std.dek* self, std.wh* _Dest, std.auu* _Al_)
    {
        *(int*)(self) = (int)_Dest;
        *(int*)((int)self + 4) = (int)_Dest;
        *(int*)((int)self + 8) = (int)_Al_;
        return self;
    }

    /// <summary>
    /// Frees the 8-byte block only when _Dealloc is set; nothing else is torn down.
    /// </summary>
    internal static unsafe void tqk(std.del* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc) {
            delete(self, 8u);
        }

    }

    /// <summary>
    /// The payload begins 4 bytes into the block.
    /// </summary>
    internal static unsafe void* tql(std.del* self)
    {
        return (void*)((int)self + 4);
    }

    /// <summary>
    /// Resolves both GCHandles to managed objects and calls tjv on the payload with the group and
    /// error pairs.
    /// </summary>
    internal static unsafe void tqn(std.del* self, ddx* groupHandle, def* handlerHandle, std.bsq* group, std.bst* error)
    {
        tjv((Galdevia.ClientServices.mo.__l2.ddr*)((int)self + 4), toh(groupHandle), tob(handlerHandle), group, error);
    }

    /// <summary>
    /// Same 8-byte teardown as tqk, for dem.
    /// </summary>
    internal static unsafe void tqq(std.dem* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc) {
            delete(self, 8u);
        }

    }

    internal static unsafe void* tqr(std.dem* self)
    {
        return (void*)((int)self + 4);
    }

    /// <summary>
    /// Same dispatch as tqn, calling tju instead.
    /// </summary>
    internal static unsafe void tqt(std.dem* self, ddx* groupHandle, def* handlerHandle, std.bsq* group, std.bst* error)
    {
        tju((Galdevia.ClientServices.mm.__l2.ddq*)((int)self + 4), toh(groupHandle), tob(handlerHandle), group, error);
    }

    internal static unsafe void tqw(std.den* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc) {
            delete(self, 8u);
        }

    }

    internal static unsafe void* tqx(std.den* self)
    {
        return (void*)((int)self + 4);
    }

    /// <summary>
    /// Same dispatch as tqn, calling tjq instead.
    /// </summary>
    internal static unsafe void tqz(std.den* self, ddx* groupHandle, def* handlerHandle, std.bsq* group, std.bst* error)
    {
        tjq((Galdevia.ClientServices.mn.__l2.ddm*)((int)self + 4), toh(groupHandle), tob(handlerHandle), group, error);
    }

    /// <summary>
    /// Runs tjp on the payload first, then frees the 20-byte block when asked; the payload is
    /// cleaned up either way.
    /// </summary>
    internal static unsafe void trc(std.deo* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        tjp((lh.__l2.ddk*)((int)self + 4));
        if (_Dealloc) {
            delete(self, 20u);
        }

    }

    internal static unsafe void* trd(std.deo* self)
    {
        return (void*)((int)self + 4);
    }

    internal static unsafe void trf(std.deo* self)
    {
        tjn((lh.__l2.ddk*)((int)self + 4));
    }

    /// <summary>
    /// The payload at offset 4 is a pointer/control-block pair; its block word sits at offset 8 of
    /// self and is released if non-null before the optional 12-byte free.
    /// </summary>
    internal static unsafe void tri(std.dep* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        Galdevia.ClientServices.mt.__l2.ddj* stored = (Galdevia.ClientServices.mt.__l2.ddj*)((int)self + 4);
        uint refCount = (uint)(*(int*)((int)stored + 4));
        if ((refCount != 0)) {
            ReleaseSharedControlBlock(refCount);
        }

        if (_Dealloc) {
            delete(self, 12u);
        }

    }

    internal static unsafe void* trj(std.dep* self)
    {
        return (void*)((int)self + 4);
    }

    /// <summary>
    /// Returns tjj's result for the payload as a managed object.
    /// </summary>
    internal static unsafe object trl(std.dep* self)
    {
        return tjj((Galdevia.ClientServices.mt.__l2.ddj*)((int)self + 4));
    }

    /// <summary>
    /// Asks trz to build from this payload using _Where as the target and returns its result.
    /// </summary>
    internal static unsafe std.ane* trm(std.dep* self, void* _Where)
    {
        return (std.ane*)(trz((std.dep*)_Where, (Galdevia.ClientServices.mt.__l2.ddj*)((int)self + 4)));
    }

    /// <summary>
    /// True when offset 36 is non-zero, through a double negation of the zero test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tro(std.ddn* self)
    {
        return (((*(int*)((int)self + 36) == 0) ? ((byte)1) : ((byte)0)) == 0);
    }

    internal static unsafe std.ddt* trp(std.ddt* self)
    {
        *(int*)((int)self + 36) = 0;
        return self;
    }

    internal static unsafe void trq(std.aqv* self, std.wh* first, std.wh* last)
    {
    }

    internal static unsafe std.wh* trs(std.auu* self, uint _Count)
    {
        if (_Count > 536870911u) {
            jza();
        }

        uint byteCount = _Count << 3;
        void* block;
        if ((byteCount == 0)) {
            block = null;
        }
        else if ((byteCount >= 4096)) {
            block = (void*)jzb(byteCount);
        }
        else {
            block = (void*)@new(byteCount);
        }

        return (std.wh*)(block);
    }

    /// <summary>
    /// Cleans up the payload, frees 20 bytes only when bit 0 of flags is set, and returns self's
    /// address in both cases.
    /// </summary>
    internal static unsafe void* trt(std.deo* self, uint flags)
    {
        tjp((lh.__l2.ddk*)((int)self + 4));
        if (((flags & 1) != 0)) {
            delete(self, 20u);
        }

        return self;
    }

    /// <summary>
    /// Releases the payload's control block, frees 12 bytes when bit 0 is set, and returns self.
    /// </summary>
    internal static unsafe void* tru(std.dep* self, uint flags)
    {
        Galdevia.ClientServices.mt.__l2.ddj* stored = (Galdevia.ClientServices.mt.__l2.ddj*)((int)self + 4);
        uint refCount = (uint)(*(int*)((int)stored + 4));
        if ((refCount != 0)) {
            ReleaseSharedControlBlock(refCount);
        }

        if (((flags & 1) != 0)) {
            delete(self, 12u);
        }

        return self;
    }

    internal static unsafe void trv(std.deo* self)
    {
        tjp((lh.__l2.ddk*)((int)self + 4));
    }

    internal static unsafe void trw(std.dep* self)
    {
        Galdevia.ClientServices.mt.__l2.ddj* stored = (Galdevia.ClientServices.mt.__l2.ddj*)((int)self + 4);
        uint refCount = (uint)(*(int*)((int)stored + 4));
        if ((refCount != 0)) {
            ReleaseSharedControlBlock(refCount);
        }

    }

    /// <summary>
    /// Returns true without looking at its argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool trx(Galdevia.ClientServices.mt.__l2.ddj* _Arg)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tsb(lh.__l2.ddk* _Arg)
    {
        return true;
    }

    internal static unsafe void tsd(clientsdk.ddu* _Obj)
    {
        ttv(_Obj);
    }

    internal static unsafe j.__l2.dee* tse(j.__l2.dee* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores tua's result for _Val in offset 36.
    /// </summary>
    internal static unsafe void tsf(std.ddt* self, j.__l2.dee* _Val)
    {
        *(int*)((int)self + 36) = (int)tua(_Val);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tsg(Galdevia.ClientServices.mn.__l2.ddm* _Arg)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tsi(Galdevia.ClientServices.mm.__l2.ddq* _Arg)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tsk(Galdevia.ClientServices.mo.__l2.ddr* _Arg)
    {
        return true;
    }

    /// <summary>
    /// Builds an element at the current end through tud with the kept allocator, then advances end
    /// by 8 so tqi will cover it.
    /// </summary>
    internal static unsafe void tsm(std.dek* self, std.wh* value)
    {
        tud(*(int*)((int)self + 8), *(int*)((int)self + 4), value);
        *(int*)((int)self + 4) = *(int*)((int)self + 4) + 8;
    }

    /// <summary>
    /// Move-construct: the destination takes both of source's words and source is left zeroed, so
    /// the count is unchanged. The initial zeroing is overwritten at once.
    /// </summary>
    internal static unsafe void tsn(std.wh* _Obj, std.wh* source)
    {
        *(int*)(_Obj) = 0;
        *(int*)((int)_Obj + 4) = 0;
        *(int*)(_Obj) = *(int*)(source);
        *(int*)((int)_Obj + 4) = *(int*)((int)source + 4);
        *(int*)(source) = 0;
        *(int*)((int)source + 4) = 0;
    }

    /// <summary>
    /// Same move as tsn; the allocator argument is ignored.
    /// </summary>
    internal static unsafe void tso(std.auu* allocator, std.wh* _Ptr, std.wh* source)
    {
        *(int*)(_Ptr) = 0;
        *(int*)((int)_Ptr + 4) = 0;
        *(int*)(_Ptr) = *(int*)(source);
        *(int*)((int)_Ptr + 4) = *(int*)((int)source + 4);
        *(int*)(source) = 0;
        *(int*)((int)source + 4) = 0;
    }

    internal static unsafe std.wh* tsq(std.wh** _It)
    {
        return (std.wh*)*(int*)(_It);
    }

    internal static unsafe Galdevia.ClientServices.mo.__l2.ddr* tsr(Galdevia.ClientServices.mo.__l2.ddr* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Resolves both handles and calls tjv directly on _Obj, as tqn does for its payload.
    /// </summary>
    internal static unsafe void tss(Galdevia.ClientServices.mo.__l2.ddr* _Obj, ddx* groupHandle, def* handlerHandle, std.bsq* group, std.bst* error)
    {
        tjv(_Obj, toh(groupHandle), tob(handlerHandle), group, error);
    }

    internal static unsafe Galdevia.ClientServices.mo.__l2.ddr* tst(Galdevia.ClientServices.mo.__l2.ddr* _Arg)
    {
        return _Arg;
    }
}
