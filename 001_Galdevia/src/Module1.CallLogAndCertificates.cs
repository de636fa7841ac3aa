/*
 * Reads and writes 32-bit words at fixed offsets to manage unmanaged buffers, shared-ownership
 * pairs and GCHandle slots for call-log, call and certificate objects. Buffers of 8-byte and
 * 12-byte elements are allocated with a count cap and a 4096-byte switch between two allocators. A
 * three-word range record of first, last and allocator lets elements be added one at a time and
 * released if construction stops partway. Pairs of pointer and control-block words are moved by
 * copying and zeroing the source, and released only when the control-block word is nonzero.
 * Managed services, weak references and completion handlers are pinned to a word through
 * GCHandle.Alloc and must later be freed by the matching free helper.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using clientsdk;
using std;
using bvz = lv.__l2.bvz;
using bzj = lw.__l2.bzj;
using cam = lx.__l2.cam;

internal unsafe partial class Module1
{

    internal static bsy* pty(bsy** _It)
    {
        // Reads the first word of the slot as the element pointer; the slot is treated as a single
        // 4-byte address.
        return (bsy*)(*(int*)_It);
    }

    internal static btc** ptz(btc** _Arg)
    {
        return _Arg;
    }

    internal static btc* pub(btc** _It)
    {
        return (btc*)(*(int*)_It);
    }

    internal static ICallLogServiceListener** puc(ICallLogServiceListener** _Val)
    {
        return _Val;
    }

    internal static void pud(bxe* A_0, ICallLogServiceListener** _Ptr)
    {
    }

    internal static void pue(bxc** _Obj)
    {
    }

    internal static bxe* puf(bxe* _Arg)
    {
        return _Arg;
    }

    internal static bvs* pug(bvs* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one pointer word from a to _Obj; nothing is released or counted.
    /// </summary>
    internal static void puj(bxc** _Obj, bxc** a)
    {
        *(int*)_Obj = *(int*)a;
    }

    /// <summary>
    /// Exchange: returns the old word of _Val after storing _New_val's word, so the caller takes
    /// ownership of what was there before.
    /// </summary>
    internal static bxc* puk(bxc** _Val, bxc** _New_val)
    {
        bxc* bxc = (bxc*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return bxc;
    }

    internal static void pul(bxc** _Obj, bxc** a)
    {
        *(int*)_Obj = *(int*)a;
    }

    /// <summary>
    /// Reads the count as a word and forwards to pvg, which sizes 8 bytes per element.
    /// </summary>
    internal static bsy* pum(btx* _Al, uint* _Count)
    {
        return pvg(_Al, (uint)(*(int*)_Count));
    }

    /// <summary>
    /// Sets the record's first word to its last word and returns it. A later puo then walks an
    /// empty range and releases nothing, which marks every element built so far as kept.
    /// </summary>
    internal static bsy* pun(bym* A_0)
    {
        bsy* bsy = (bsy*)(*(int*)((int)A_0 + 4));
        *(int*)A_0 = (int)bsy;
        return bsy;
    }

    /// <summary>
    /// Walks the range from the first word up to the last word in 8-byte steps; the second word of
    /// each element is its control-block word.
    /// </summary>
    internal static void puo(bym* A_0)
    {
        bsy* ptr = (bsy*)(*(int*)((int)A_0 + 4));
        for (bsy* ptr2 = (bsy*)(*(int*)A_0); ptr2 != ptr; ptr2 = (bsy*)((int)ptr2 + 8))
        {
            uint num = (uint)(*(int*)((int)ptr2 + 4));
            if (num != 0u)
            {
                // A zero control-block word means an empty pointer and is skipped. ReleaseSharedControlBlock is called
                // only with a nonzero value.
                ReleaseSharedControlBlock(num);
            }
        }
    }

    /// <summary>
    /// Starts a range record with first and last both at A_1, so it holds nothing, and the
    /// allocator word at offset 8. pvs and pwj then advance last by 8 per added element.
    /// </summary>
    internal static bym* pup(bym* A_0, bsy* A_1, btx* _Al_)
    {
        *(int*)A_0 = (int)A_1;
        *(int*)((int)A_0 + 4) = (int)A_1;
        *(int*)((int)A_0 + 8) = (int)_Al_;
        return A_0;
    }

    /// <summary>
    /// Tears down the object at offset 4 through pqf, then frees the whole 20-byte block only when
    /// _Dealloc is true; with false the memory stays with the caller.
    /// </summary>
    internal static void puq(byu* A_0, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        pqf((bvz*)((int)A_0 + 4));
        if (_Dealloc)
        {
            byu* ptr = A_0;
            uint n = 20u;
            delete((void*)ptr, n);
        }
    }

    /// <summary>
    /// Returns the address of the inner object stored 4 bytes into the block, the same offset that
    /// puq and put work on.
    /// </summary>
    internal static void* pur(byu* A_0)
    {
        return (byu*)((int)A_0 + 4);
    }

    internal static void put(byu* A_0)
    {
        pqd((bvz*)((int)A_0 + 4));
    }

    /// <summary>
    /// Allocates storage for one 12-byte element from the allocator word at offset 0 and stores it
    /// at offset 4; the word is zeroed first so it holds null until pvj returns.
    /// </summary>
    internal static void puw(byf* A_0)
    {
        *(int*)((int)A_0 + 4) = 0;
        *(int*)((int)A_0 + 4) = (int)pvj((bxe*)(*(int*)A_0), 1u);
    }

    /// <summary>
    /// Takes the pointer out of offset 4 and clears the field, so the holder no longer owns it and
    /// its cleanup has nothing to free.
    /// </summary>
    internal static bxc* pux(byf* A_0)
    {
        bxc* bxc = (bxc*)(*(int*)((int)A_0 + 4));
        *(int*)((int)A_0 + 4) = 0;
        return bxc;
    }

    /// <summary>
    /// Sets up the holder with its allocator and an empty pointer, the state that puw fills and pux
    /// takes back.
    /// </summary>
    internal static byf* puy(byf* A_0, bxe* _Al_)
    {
        *(int*)A_0 = (int)_Al_;
        *(int*)((int)A_0 + 4) = 0;
        return A_0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool puz(bvs* A_0, bvs* _Right)
    {
        // Iterators compare equal only when their node-pointer words match; pva is the negation.
        return *(int*)A_0 != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pva(bvs* A_0, bvs* _Right)
    {
        return *(int*)A_0 == *(int*)_Right;
    }

    internal static ICallLogServiceListener** pvc(bvs* A_0)
    {
        // Address of the field 8 bytes into the node the iterator points at, returned as the
        // listener slot.
        return (ICallLogServiceListener**)(*(int*)A_0 + 8);
    }

    internal static void pvd(btm* A_0, bsy* A_1, bsy* A_2)
    {
    }

    /// <summary>
    /// Picks a new capacity for a vector of 8-byte elements. Current capacity is (end-of-storage
    /// minus first) shifted right by 3, and growth is by half. Example: capacity 8, request 10
    /// gives 8 + 4 = 12; request 20 gives 20. If adding half would pass the limit from pti, the
    /// limit is returned instead, for example limit 100 with capacity 90 gives 100.
    /// </summary>
    internal static uint pvf(btm* A_0, uint _Newsize)
    {
        uint num = (uint)(*(int*)((int)A_0 + 8) - *(int*)A_0 >> 3);
        uint num2 = pti(A_0);
        uint num3 = num >> 1;
        // Written as num > limit - half rather than num + half > limit so the check cannot wrap
        // past 32 bits.
        bool flag = num > num2 - num3;
        uint result;
        if (flag)
        {
            result = num2;
        }
        else
        {
            uint num4 = num3 + num;
            bool flag2 = num4 >= _Newsize;
            if (flag2)
            {
                result = num4;
            }
            else
            {
                result = _Newsize;
            }
        }
        return result;
    }

    /// <summary>
    /// Allocates room for _Count 8-byte elements.
    /// </summary>
    internal static bsy* pvg(btx* A_0, uint _Count)
    {
        // 536870911 * 8 = 4294967288 still fits in a uint, while one more element would wrap to 0
        // bytes, so larger counts go to jza before the multiply.
        bool flag = _Count > 536870911u;
        if (flag)
        {
            jza();
        }
        uint num = _Count << 3;
        void* result;
        // A zero count gives a null buffer and no allocation.
        bool flag2 = num == 0u;
        if (flag2)
        {
            result = null;
        }
        else
        {
            // Requests below 4096 bytes use @new and larger ones use jzb. Example: 511 elements is
            // 4088 bytes and goes to @new; 512 elements is 4096 bytes and goes to jzb.
            bool flag3 = num < 4096u;
            if (flag3)
            {
                result = @new(num);
            }
            else
            {
                result = jzb(num);
            }
        }
        return (bsy*)result;
    }

    /// <summary>
    /// Same teardown as puq, but bit 0 of A_1 chooses whether the 20-byte block is freed; the
    /// pointer is returned either way.
    /// </summary>
    internal static void* pvh(byu* A_0, uint A_1)
    {
        pqf((bvz*)((int)A_0 + 4));
        bool flag = (A_1 & 1u) != 0u;
        if (flag)
        {
            delete((void*)A_0, 20u);
        }
        return A_0;
    }

    internal static void pvi(byu* A_0)
    {
        pqf((bvz*)((int)A_0 + 4));
    }

    /// <summary>
    /// Allocates room for _Count 12-byte elements, using the same zero, small and large split as
    /// pvg.
    /// </summary>
    internal static bxc* pvj(bxe* A_0, uint _Count)
    {
        // 357913941 * 12 = 4294967292 is the largest product that fits in a uint; 357913942 would
        // wrap, so such counts go to jza first.
        bool flag = _Count > 357913941u;
        if (flag)
        {
            jza();
        }
        uint num = _Count * 12u;
        void* result;
        bool flag2 = num == 0u;
        if (flag2)
        {
            result = null;
        }
        else
        {
            // Example: 341 elements is 4092 bytes and goes to @new; 342 elements is 4104 bytes and
            // goes to jzb.
            bool flag3 = num < 4096u;
            if (flag3)
            {
                result = @new(num);
            }
            else
            {
                result = jzb(num);
            }
        }
        return (bxc*)result;
    }

    /// <summary>
    /// Capacity in elements: the byte distance from first to end-of-storage divided by 8, the same
    /// value pvf starts from.
    /// </summary>
    internal static uint pvk(btm* A_0)
    {
        return (uint)(*(int*)((int)A_0 + 8) - *(int*)A_0 >> 3);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pvl(bvz* A_0)
    {
        return true;
    }

    /// <summary>
    /// Moves an 8-byte pointer and control-block pair into _Obj and zeroes both source words. The
    /// emptied source then has a zero control-block word, so a later release on it does nothing and
    /// the count is not dropped twice.
    /// </summary>
    internal static void pvn(bsy* _Obj, bsy* A_1)
    {
        *(int*)_Obj = 0;
        *(int*)((int)_Obj + 4) = 0;
        *(int*)_Obj = *(int*)A_1;
        *(int*)((int)_Obj + 4) = *(int*)((int)A_1 + 4);
        *(int*)A_1 = 0;
        *(int*)((int)A_1 + 4) = 0;
    }

    /// <summary>
    /// The allocator argument is ignored; construction at _Ptr is a plain pvn move.
    /// </summary>
    internal static void pvo(btx* A_0, bsy* _Ptr, bsy* A_2)
    {
        pvn(_Ptr, A_2);
    }

    internal static bsy* pvq(bsy** _It)
    {
        return (bsy*)(*(int*)_It);
    }

    internal static bsy** pvr(bsy** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds the next element at the current last position through pwl with the record's
    /// allocator, then moves last forward one 8-byte slot. If pwl fails, last stays put and puo
    /// covers only the elements already built.
    /// </summary>
    internal static void pvs(bym* A_0, bsy* A_1)
    {
        pwl(*(int*)((int)A_0 + 8), *(int*)((int)A_0 + 4), A_1);
        *(int*)((int)A_0 + 4) = *(int*)((int)A_0 + 4) + 8;
    }

    internal static btc** pvt(btc** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same append pattern as pvs for a record of btc elements, built through pwn.
    /// </summary>
    internal static void pvu(bva* A_0, btc* A_1)
    {
        pwn(*(int*)((int)A_0 + 8), *(int*)((int)A_0 + 4), A_1);
        *(int*)((int)A_0 + 4) = *(int*)((int)A_0 + 4) + 8;
    }

    internal static void pvv(bxe* A_0, ICallLogServiceListener** _Ptr, ICallLogServiceListener** A_2)
    {
        *(int*)_Ptr = *(int*)A_2;
    }

    internal static bxc* pvw(bxc** _Val, bxc** _New_val)
    {
        bxc* bxc = (bxc*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return bxc;
    }

    internal static void pvx(bxc** _Obj, bxc** a)
    {
        *(int*)_Obj = *(int*)a;
    }

    internal static bxc** pvy(bxc** _Val)
    {
        return _Val;
    }

    internal static bxc** pvz(bxc** _Arg)
    {
        return _Arg;
    }

    internal static bxc** pwa(bxc** _Arg)
    {
        return _Arg;
    }

    internal static bvz* pwb(bvz* _Val)
    {
        return _Val;
    }

    internal static void pwc(bvz* _Obj)
    {
        pqd(_Obj);
    }

    internal static bvz* pwd(bvz* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchange like pvw, except the new value is an untyped pointer word.
    /// </summary>
    internal static bxc* pwf(bxc** _Val, void** _New_val)
    {
        bxc* bxc = (bxc*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return bxc;
    }

    /// <summary>
    /// Moves a two-word value and clears the source; unlike pvn the destination is overwritten
    /// without being zeroed first.
    /// </summary>
    internal static bwa* agra(bwa* A_0, bwa* A_1)
    {
        *(int*)A_0 = *(int*)A_1;
        *(int*)((int)A_0 + 4) = *(int*)((int)A_1 + 4);
        *(int*)A_1 = 0;
        *(int*)((int)A_1 + 4) = 0;
        return A_0;
    }

    internal static bsy* pwi(bsy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Appends by moving A_1 into the slot at last, which empties A_1, then moves last forward by
    /// 8.
    /// </summary>
    internal static void pwj(bym* A_0, bsy* A_1)
    {
        bsy* ptr = (bsy*)(*(int*)((int)A_0 + 4));
        pvn(ptr, A_1);
        *(int*)((int)A_0 + 4) = *(int*)((int)A_0 + 4) + 8;
    }

    internal static bsy* pwk(bsy* _Arg)
    {
        return _Arg;
    }

    internal static btc* pwm(btc* _Arg)
    {
        return _Arg;
    }

    internal static ICallLogServiceListener** pwo(ICallLogServiceListener** _Arg)
    {
        return _Arg;
    }

    internal static bxc** pwp(bxc** _Arg)
    {
        return _Arg;
    }

    internal static bvz* pwq(bvz* _Arg)
    {
        return _Arg;
    }

    internal static bwa* pwr(bwa* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move with the source cleared, as in agra, with no return value.
    /// </summary>
    internal static void pws(bwd* A_0, bwd* A_1)
    {
        *(int*)A_0 = *(int*)A_1;
        *(int*)((int)A_0 + 4) = *(int*)((int)A_1 + 4);
        *(int*)A_1 = 0;
        *(int*)((int)A_1 + 4) = 0;
    }

    /// <summary>
    /// Default state: both words zero, so checks such as pyx report empty and the release helpers
    /// skip it.
    /// </summary>
    internal static byl* pxa(byl* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((int)A_0 + 4) = 0;
        return A_0;
    }

    internal static void delete(void* A_0, void* A_1, ib.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Placement form: returns _Where unchanged without allocating; the matching delete above does
    /// nothing.
    /// </summary>
    internal static void* @new(uint __unnamed000, void* _Where, ib.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Maps the native status onto the managed enum: 0 becomes CallLogOperationStatus_Success and
    /// any other value, for example 3, becomes CallLogOperationStatus_Error.
    /// </summary>
    internal static Galdevia.ClientServices.CallLogOperationStatus pxy(Galdevia.ClientServices.CallLogServiceListener* A_0, etCallLogServiceOperationStatus A_1)
    {
        return (!(A_1 == (etCallLogServiceOperationStatus)0)) ? Galdevia.ClientServices.CallLogOperationStatus.CallLogOperationStatus_Error : Galdevia.ClientServices.CallLogOperationStatus.CallLogOperationStatus_Success;
    }

    internal static bvl* agrb(bvl* A_0, bvl* A_1)
    {
        *(int*)A_0 = *(int*)A_1;
        *(int*)((int)A_0 + 4) = *(int*)((int)A_1 + 4);
        *(int*)A_1 = 0;
        *(int*)((int)A_1 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// Reads the handle stored in the word and returns its target as a CallLogService.
    /// GCHandle.FromIntPtr throws InvalidOperationException for a zero handle, and the cast throws
    /// InvalidCastException if the target has another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static Galdevia.ClientServices.CallLogService pxz(bwb* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        return (Galdevia.ClientServices.CallLogService)gchandle.Target;
    }

    [SecuritySafeCritical]
    internal static WeakReference<Galdevia.ClientServices.CallLogService> pya(bze* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        return (WeakReference<Galdevia.ClientServices.CallLogService>)gchandle.Target;
    }

    /// <summary>
    /// Frees the handle and zeroes the word so the slot never keeps the value of a freed handle;
    /// calling this again on the zeroed slot would throw from FromIntPtr.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void pyb(bze* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        gchandle.Free();
        *(int*)A_0 = 0;
    }

    /// <summary>
    /// GCHandle.Alloc makes a normal handle that keeps the weak-reference object alive until pyb
    /// frees it; the handle's address is stored in the slot's single word.
    /// </summary>
    internal static bze* pyc(bze* A_0, WeakReference<Galdevia.ClientServices.CallLogService> A_1)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(A_1);
        *(int*)A_0 = (int)value.ToPointer();
        return A_0;
    }

    internal static bvl* pyd(bvl* _Arg)
    {
        return _Arg;
    }

    internal static void pye(bwn* A_0, bwn* A_1)
    {
        *(int*)A_0 = *(int*)A_1;
        *(int*)((int)A_0 + 4) = *(int*)((int)A_1 + 4);
        *(int*)A_1 = 0;
        *(int*)((int)A_1 + 4) = 0;
    }

    internal static void delete(void* A_0, void* A_1, fp.__clr_placement_new_t A_2)
    {
    }

    internal static void* @new(uint __unnamed000, void* _Where, fp.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Hands the vector to nib under its storage type.
    /// </summary>
    internal static void pyg(EmergencyNumberVector* A_0)
    {
        nib((EmergencyNumberStorage*)A_0);
    }

    /// <summary>
    /// Releases the control block in the second word when one is present; a zero word, as left by a
    /// move or default setup, is skipped.
    /// </summary>
    internal static void pym(bzj* A_0)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Address of the string field 8 bytes into the node the iterator points at.
    /// </summary>
    internal static StlString* pyo(bzl* A_0)
    {
        return (StlString*)((int)(*(int*)A_0) + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pyp(bzm* A_0, bzm* _Right)
    {
        return *(int*)A_0 != *(int*)_Right;
    }

    /// <summary>
    /// Moves the iterator one element forward; each CLineAppearance takes 84 bytes, the same step
    /// used by pzs and freed by pzy.
    /// </summary>
    internal static bzm* pyq(bzm* A_0)
    {
        *(int*)A_0 += 84;
        return A_0;
    }

    internal static CLineAppearance* pyr(bzm* A_0)
    {
        return (CLineAppearance*)(*(int*)A_0);
    }

    /// <summary>
    /// Writes the container's second word, the end, into the iterator; pyt writes the first word,
    /// the begin.
    /// </summary>
    internal static bzo* pys(bzn* A_0, bzo* A_1)
    {
        *(int*)A_1 = *(int*)((int)A_0 + 4);
        return A_1;
    }

    internal static bzo* pyt(bzn* A_0, bzo* A_1)
    {
        *(int*)A_1 = *(int*)A_0;
        return A_1;
    }

    internal static void pyu(bzn* A_0)
    {
        pzg((bzn*)A_0);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void pyv(bzk* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        gchandle.Free();
        *(int*)A_0 = 0;
    }

    /// <summary>
    /// Copies a handle slot by allocating a second handle to the same target. Both slots then own
    /// separate handles, and each must be freed on its own with pyv.
    /// </summary>
    [SpecialName]
    internal static bzk* pyw(bzk* A_0, bzk* A_1)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_1)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        IntPtr value = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(int*)A_0 = (int)value.ToPointer();
        return A_0;
    }

    /// <summary>
    /// Pins the CallService with a new normal handle and stores it in the slot; pyv frees it.
    /// </summary>
    internal static bzk* pyw(bzk* A_0, Galdevia.ClientServices.CallService A_1)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(A_1);
        *(int*)A_0 = (int)value.ToPointer();
        return A_0;
    }

    internal static bzl* nla(StringList* A_0, bzl* A_1)
    {
        *(int*)A_1 = *(int*)A_0;
        return A_1;
    }

    /// <summary>
    /// True when the first word, the pointer, is nonzero; the control-block word is not checked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pyx(yt* A_0)
    {
        int b;
        bool flag = *(int*)A_0 == 0;
        b = ((!flag) ? 1 : 0);
        return (byte)b != 0;
    }

    internal static void pyy(bwh* A_0)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static bzo* pza(bzo* A_0, CLineAppearance* A_1, _Container_base0* A_2)
    {
        *(int*)A_0 = (int)A_1;
        return A_0;
    }

    /// <summary>
    /// Releases the control block if present, then frees the 8-byte holder only when bit 0 of A_1
    /// is set.
    /// </summary>
    internal static void* pzb(bwh* A_0, uint A_1)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
        bool flag2 = (A_1 & 1u) != 0u;
        if (flag2)
        {
            delete((void*)A_0, 8u);
        }
        return A_0;
    }

    internal static bzl* pzc(bzl* A_0, bji* A_1, bjj* A_2)
    {
        *(int*)A_0 = (int)A_1;
        return A_0;
    }

    internal static bwz* pzd(bwz* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((int)A_0 + 4) = 0;
        return A_0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pze(bzm* A_0, bzm* _Right)
    {
        return *(int*)A_0 == *(int*)_Right;
    }

    /// <summary>
    /// Builds an iterator from the element pointer alone; the container argument is not used.
    /// </summary>
    internal static bzm* pzf(bzm* A_0, CLineAppearance* _Parg, _Container_base0* _Pvector)
    {
        *(int*)A_0 = (int)_Parg;
        return A_0;
    }

    internal static void pzh(bwz* A_0)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static ICallService* pzi(bwz* A_0)
    {
        return (ICallService*)(*(int*)A_0);
    }

    internal static void pzj(bzm* A_0, bzm* A_1)
    {
    }

    internal static bzp* pzk(bzn* A_0)
    {
        return (bzp*)A_0;
    }

    internal static bzp* pzm(bzq* A_0)
    {
        return (bzp*)A_0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool pzn(bwh* _Left, void* A_1)
    {
        int b;
        bool flag = *(int*)_Left == 0;
        b = ((!flag) ? 1 : 0);
        return (byte)b != 0;
    }

    internal static ICallService* pzo(bwh* A_0)
    {
        return (ICallService*)(*(int*)A_0);
    }

    internal static bzr* pzq(bzr* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Runs pyf on each 84-byte element from A_0 up to, but not including, A_1. Example: a 168-byte
    /// span handles two elements. Equal pointers do nothing, and A_1 must lie a whole number of
    /// 84-byte steps past A_0 or the loop does not stop at it.
    /// </summary>
    internal static void pzs(CLineAppearance* A_0, CLineAppearance* A_1, bzp* _Al)
    {
        bool flag = A_0 != A_1;
        if (flag)
        {
            do
            {
                pyf(A_0);
                A_0 = (CLineAppearance*)((int)A_0 + 84);
            }
            while (A_0 != A_1);
        }
    }

    internal static bzj* pzu(bzj* _Arg)
    {
        return _Arg;
    }

    internal static CLineAppearance* pzw(CLineAppearance* _Ptr)
    {
        return _Ptr;
    }

    internal static void pzx(bzp* A_0, CLineAppearance* _Ptr)
    {
        pyf(_Ptr);
    }

    /// <summary>
    /// Runs pyf on one element, then frees its 84 bytes only when bit 0 of A_1 is set.
    /// </summary>
    internal static void* pzy(CLineAppearance* A_0, uint A_1)
    {
        pyf(A_0);
        bool flag = (A_1 & 1u) != 0u;
        if (flag)
        {
            delete((void*)A_0, 84u);
        }
        return A_0;
    }

    /// <summary>
    /// The shared pair sits at offset 4 of the block, so its control-block word is at offset 8
    /// overall. It is released when nonzero, and the 16-byte block is freed only when _Dealloc is
    /// true.
    /// </summary>
    internal static void pzz(bzt* A_0, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        bzj* ptr = (bzj*)((int)A_0 + 4);
        uint num = (uint)(*(int*)((int)ptr + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
        bool flag2 = _Dealloc;
        if (flag2)
        {
            bzt* ptr2 = A_0;
            uint n = 16u;
            delete((void*)ptr2, n);
        }
    }

    internal static void* qaa(bzt* A_0)
    {
        return (bzt*)((int)A_0 + 4);
    }

    internal static void qac(bzt* A_0)
    {
        pyk((bzj*)((int)A_0 + 4));
    }

    /// <summary>
    /// Same teardown as pzz, with bit 0 of A_1 choosing whether the 16 bytes are freed.
    /// </summary>
    internal static void* qaf(bzt* A_0, uint A_1)
    {
        bzj* ptr = (bzj*)((int)A_0 + 4);
        uint num = (uint)(*(int*)((int)ptr + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
        bool flag2 = (A_1 & 1u) != 0u;
        if (flag2)
        {
            delete((void*)A_0, 16u);
        }
        return A_0;
    }

    internal static void qag(bzt* A_0)
    {
        bzj* ptr = (bzj*)((int)A_0 + 4);
        uint num = (uint)(*(int*)((int)ptr + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qah(bzj* A_0)
    {
        return true;
    }

    internal static bzj* qaj(bzj* _Val)
    {
        return _Val;
    }

    internal static void qak(bzj* A_0)
    {
        pyk((bzj*)A_0);
    }

    internal static bzj* qal(bzj* _Arg)
    {
        return _Arg;
    }

    internal static bzj* qan(bzj* _Arg)
    {
        return _Arg;
    }

    internal static void delete(void* A_0, void* A_1, ik.__clr_placement_new_t A_2)
    {
    }

    internal static void* @new(uint __unnamed000, void* _Where, ik.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the pinned CallService from its handle slot; the slot must hold a live handle made
    /// by pyw.
    /// </summary>
    [SecuritySafeCritical]
    internal static Galdevia.ClientServices.CallService qbf(bzk* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        return (Galdevia.ClientServices.CallService)gchandle.Target;
    }

    [SecuritySafeCritical]
    internal static WeakReference<Galdevia.ClientServices.CallService> qbg(bzu* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        return (WeakReference<Galdevia.ClientServices.CallService>)gchandle.Target;
    }

    /// <summary>
    /// Frees the weak-reference handle made by qbi and clears the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void qbh(bzu* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        gchandle.Free();
        *(int*)A_0 = 0;
    }

    internal static bzu* qbi(bzu* A_0, WeakReference<Galdevia.ClientServices.CallService> A_1)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(A_1);
        *(int*)A_0 = (int)value.ToPointer();
        return A_0;
    }

    internal static void* @new(uint __unnamed000, void* _Where, gs.__clr_placement_new_t A_2)
    {
        return _Where;
    }

    internal static CancellableData* qbj(CancellableData* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((int)A_0 + 4) = 0;
        return A_0;
    }

    internal static bzv* qbk(bzv* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((int)A_0 + 4) = 0;
        return A_0;
    }

    internal static bzw* qbl(bzw* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((int)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// Releases the control block if present; the 8-byte holder is freed only when bit 0 of A_1 is
    /// set.
    /// </summary>
    internal static void* qbm(CancellableData* A_0, uint A_1)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
        bool flag2 = (A_1 & 1u) != 0u;
        if (flag2)
        {
            delete((void*)A_0, 8u);
        }
        return A_0;
    }

    internal static void qbn(CancellableData* A_0)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qbo(bzv* A_0)
    {
        int b;
        bool flag = *(int*)A_0 == 0;
        b = ((!flag) ? 1 : 0);
        return (byte)b != 0;
    }

    internal static void qbr(bzv* A_0)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Swaps two pairs by reading them as the same two-word layout and calling qbv.
    /// </summary>
    internal static void qbs(bzv* A_0, bzv* A_1)
    {
        qbv((bzw*)A_0, (bzw*)A_1);
    }

    internal static void qbt(bzw* A_0)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static ICancellable* qbu(bzw* A_0)
    {
        return (ICancellable*)(*(int*)A_0);
    }

    /// <summary>
    /// Exchanges the pointer words, then the control-block words, so ownership moves between the
    /// two pairs without any count changing.
    /// </summary>
    internal static void qbv(bzw* A_0, bzw* A_1)
    {
        ICancellable* ptr = (ICancellable*)(*(int*)A_0);
        *(int*)A_0 = *(int*)A_1;
        *(int*)A_1 = (int)ptr;
        _Ref_count_base* ptr2 = (_Ref_count_base*)(*(int*)((int)A_0 + 4));
        *(int*)((int)A_0 + 4) = *(int*)((int)A_1 + 4);
        *(int*)((int)A_1 + 4) = (int)ptr2;
    }

    internal static ICancellable* qbw(bzv* A_0)
    {
        return (ICancellable*)(*(int*)A_0);
    }

    /// <summary>
    /// Swaps two single pointer words through a temporary.
    /// </summary>
    internal static void qby(ICancellable** A_0, ICancellable** A_1)
    {
        ICancellable* T = (ICancellable*)(*(int*)A_0);
        *(int*)A_0 = *(int*)A_1;
        *(int*)A_1 = (int)T;
    }

    internal static ICancellable** qca(ICancellable** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Calls jok on the destination before agjo copies the source into it as a plain string, then
    /// returns the destination.
    /// </summary>
    internal static CSecureString* agjj(CSecureString* A_0, CSecureString* A_1)
    {
        jok(A_0);
        agjo((StlString*)A_0, (StlString*)A_1);
        return A_0;
    }

    internal static sbyte* qcb(CSecureString* A_0)
    {
        return GetStringCStr((StlStringStorage*)A_0);
    }

    /// <summary>
    /// Returns the buffer address from jxq plus A_1 bytes. Example: A_1 = 3 points at the fourth
    /// character, and A_1 must stay within the string's storage.
    /// </summary>
    internal static sbyte* qcd(CSecureString* A_0, uint A_1)
    {
        return (sbyte*)jxq((StlStringStorage*)A_0) + (int)A_1;
    }

    /// <summary>
    /// The request keeps an untyped pointer word at offset 76; qcf stores it and qce reads it back
    /// unchanged.
    /// </summary>
    internal static void* qce(CCertificateValidationRequest* A_0)
    {
        return (void*)(*(int*)((int)A_0 + 76));
    }

    internal static void qcf(CCertificateValidationRequest* A_0, void* A_1)
    {
        *(int*)((int)A_0 + 76) = (int)A_1;
    }

    /// <summary>
    /// Reads the result enum from offset 4; qcj reads the integer at offset 8 of the same object.
    /// </summary>
    internal static etCertificateValidationResult qci(CCertificateValidationResult* A_0)
    {
        return (etCertificateValidationResult)(*(int*)((int)A_0 + 4));
    }

    internal static int qcj(CCertificateValidationResult* A_0)
    {
        return *(int*)((int)A_0 + 8);
    }

    internal static etCertificateEnrollmentResult qcn(CCertificateEnrollmentResult* A_0)
    {
        return (etCertificateEnrollmentResult)(*(int*)((int)A_0 + 4));
    }

    /// <summary>
    /// The store result holds its error code at offset 0 and an integer at offset 4, read by qcs.
    /// </summary>
    internal static CCertificateStoreResult.etCertificateStoreErrorCode qcr(CCertificateStoreResult* A_0)
    {
        return (CCertificateStoreResult.etCertificateStoreErrorCode)(*(int*)A_0);
    }

    internal static int qcs(CCertificateStoreResult* A_0)
    {
        return *(int*)((int)A_0 + 4);
    }

    internal static void qcx(cam* A_0)
    {
        uint num = (uint)(*(int*)((int)A_0 + 4));
        bool flag = num != 0u;
        if (flag)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Frees the validator handle through qdf, then frees the 4-byte slot only when bit 0 of A_1 is
    /// set.
    /// </summary>
    internal static void* qcy(cao* A_0, uint A_1)
    {
        qdf((cao*)A_0);
        bool flag = (A_1 & 1u) != 0u;
        if (flag)
        {
            delete((void*)A_0, 4u);
        }
        return A_0;
    }

    /// <summary>
    /// Same as qcy for the enrollment handler slot, freed through qdc.
    /// </summary>
    internal static void* qcz(cap* A_0, uint A_1)
    {
        qdc((cap*)A_0);
        bool flag = (A_1 & 1u) != 0u;
        if (flag)
        {
            delete((void*)A_0, 4u);
        }
        return A_0;
    }

    /// <summary>
    /// Returns the enrollment completion handler pinned by qdd; reading after qdc has zeroed the
    /// slot would throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static Galdevia.ClientServices.CertificateManager.CertificateEnrollmentCompletionHandler qdb(cap* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        return (Galdevia.ClientServices.CertificateManager.CertificateEnrollmentCompletionHandler)gchandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void qdc(cap* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        gchandle.Free();
        *(int*)A_0 = 0;
    }

    /// <summary>
    /// Pins the enrollment handler with a normal handle so it stays alive for native use until qdc
    /// or qcz frees it.
    /// </summary>
    internal static cap* qdd(cap* A_0, Galdevia.ClientServices.CertificateManager.CertificateEnrollmentCompletionHandler A_1)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(A_1);
        *(int*)A_0 = (int)value.ToPointer();
        return A_0;
    }

    /// <summary>
    /// Returns the validator completion handler from its slot, with the same zero-handle and cast
    /// rules as qdb.
    /// </summary>
    [SecuritySafeCritical]
    internal static Galdevia.ClientServices.CertificateManager.CertificateValidatorCompletionHandler qde(cao* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        return (Galdevia.ClientServices.CertificateManager.CertificateValidatorCompletionHandler)gchandle.Target;
    }

    /// <summary>
    /// Frees the validator handler's handle and zeroes the slot so later reads fail rather than use
    /// a freed handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void qdf(cao* A_0)
    {
        IntPtr intPtr = new IntPtr((long)((ulong)(*(int*)A_0)));
        GCHandle gchandle = GCHandle.FromIntPtr(intPtr);
        gchandle.Free();
        *(int*)A_0 = 0;
    }
}
