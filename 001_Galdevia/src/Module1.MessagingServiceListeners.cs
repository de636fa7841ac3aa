/*
 * Gives Module1 low-level helpers for holding messaging objects in native memory. It handles
 * two-word pointer-and-count pairs, three-word growable arrays of such pairs, and 4-byte blocks
 * that keep a managed object alive through a GCHandle. Pairs are filled from a pointer and a count
 * block, and moved by copying both words and zeroing the source. A pair is released by passing its
 * nonzero second word to ReleaseSharedControlBlock, so a moved-from pair releases nothing. Arrays
 * append by moving a pair into the slot at their end word, or hand off to yag or yai when full.
 * All pointers are stored as 32-bit int words, so the offsets of 4 and 8 assume 4-byte pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Galdevia.ClientServices;
using clientsdk;

internal partial class Module1
{

    /// <summary>
    /// Stores _Parg in the first word of self and returns self. _Pvector is never read.
    /// </summary>
    internal static unsafe std.dsz* xtp(std.dsz* self, std.dsx* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe void xtq(std.dta* self)
    {
        // The second word is the count pointer. Zero means empty, so ReleaseSharedControlBlock is called only when
        // something is held.
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Returns the first word as the interface pointer. The count word is neither read nor changed,
    /// so the caller gets no reference of its own.
    /// </summary>
    internal static unsafe IMessagingSearchConversation* xtr(std.dta* self)
    {
        return (IMessagingSearchConversation*)(*(int*)self);
    }

    /// <summary>
    /// Has no body, so both self and _Right are left exactly as they were.
    /// </summary>
    internal static unsafe void xts(std.dsz* self, std.dsz* _Right)
    {
    }

    internal static unsafe IMessagingSearchConversation* xtt(std.dsx* self)
    {
        return (IMessagingSearchConversation*)(*(int*)self);
    }

    /// <summary>
    /// Returns its argument unchanged. xtw, xws, xwv, xwy, xxb, xxe, xxh, xxm, xzu, yaj and yal do
    /// the same for their own types.
    /// </summary>
    internal static unsafe std.dtb* xtv(std.dtb* _Val)
    {
        return _Val;
    }

    internal static unsafe std.dsx* xtw(std.dsx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This is a move of a two-word pointer-and-count pair. The source is zeroed so that only the
    /// destination passes its second word to ReleaseSharedControlBlock later.
    /// </summary>
    internal static unsafe void xtx(std.dta* self, std.dta* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe void delete(void* ptr, void* place, u.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, u.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Moves a pair the same way as xtx, but returns self so the call can be chained. agxr, agxs,
    /// agxt, agxu and agxv do the same for their types.
    /// </summary>
    internal static unsafe std.cem* agxq(std.cem* self, std.cem* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same release rule as xtq. A pair zeroed by a move or by xvk-style initialisation reaches no
    /// ReleaseSharedControlBlock call.
    /// </summary>
    internal static unsafe void xui(std.dtl* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe std.dtl* agxr(std.dtl* self, std.dtl* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// Frees the GCHandle whose value sits in the first word and then zeroes that word. After this
    /// the managed target is no longer kept alive by this holder.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void xuk(dtj* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Copying reads other's target and allocates a second handle to it, leaving other untouched.
    /// Each holder then owns its own handle and must free it separately, for example through xuk.
    /// </summary>
    [SpecialName]
    internal unsafe static dtj* xul(dtj* self, dtj* other)
    {
        IntPtr intPtr = new IntPtr(*(int*)other);
        GCHandle gCHandle = (GCHandle)intPtr;
        *(int*)self = (int)((IntPtr)GCHandle.Alloc(gCHandle.Target)).ToPointer();
        return self;
    }

    /// <summary>
    /// Pins nothing but keeps target reachable: GCHandle.Alloc makes a normal handle, which stays
    /// in force until the holder is freed.
    /// </summary>
    internal unsafe static dtj* xul(dtj* self, DataRetrievalImpl<global::Galdevia.ClientServices.SearchConversation, MessagingFailureEventArgs> target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    internal static unsafe void xum(std.dtk* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe std.dtk* agxs(std.dtk* self, std.dtk* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// std.bcj is used as three words: start of storage, end of used slots, and end of capacity.
    /// xxc and yba read them that way. xuo returns the second word and xup the first.
    /// </summary>
    internal static unsafe std.aoa* xuo(std.bcj* self)
    {
        return (std.aoa*)(*(int*)((nint)self + 4));
    }

    internal static unsafe std.aoa* xup(std.bcj* self)
    {
        return (std.aoa*)(*(int*)self);
    }

    /// <summary>
    /// Appending goes through xxc, which moves the pair out of _Val. _Val is therefore left zeroed
    /// after the call.
    /// </summary>
    internal static unsafe void xuq(std.bcj* self, std.aoa* _Val)
    {
        xxc(self, _Val);
    }

    internal static unsafe void xur(std.bcj* self)
    {
        xvt(self);
    }

    /// <summary>
    /// Zeroing all three words gives an array with no storage, no elements and no capacity. xvb,
    /// xxd, xxl, xyz and xzd do the same for their types.
    /// </summary>
    internal static unsafe std.bcj* xus(std.bcj* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void xut(std.dti* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe std.dti* agxt(std.dti* self, std.dti* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same copy rule as xul: a fresh handle is made to the same target, so self and other are
    /// freed independently.
    /// </summary>
    [SpecialName]
    internal unsafe static dqj* xuv(dqj* self, dqj* other)
    {
        IntPtr intPtr = new IntPtr(*(int*)other);
        GCHandle gCHandle = (GCHandle)intPtr;
        *(int*)self = (int)((IntPtr)GCHandle.Alloc(gCHandle.Target)).ToPointer();
        return self;
    }

    internal unsafe static dqj* xuv(dqj* self, DataRetrievalImpl<global::Galdevia.ClientServices.LeaveConversationResponse, MessagingFailureEventArgs> target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    internal static unsafe void xuw(std.dth* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe std.dth* agxu(std.dth* self, std.dth* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    [SpecialName]
    internal unsafe static amh* xuy(amh* self, amh* other)
    {
        IntPtr intPtr = new IntPtr(*(int*)other);
        GCHandle gCHandle = (GCHandle)intPtr;
        *(int*)self = (int)((IntPtr)GCHandle.Alloc(gCHandle.Target)).ToPointer();
        return self;
    }

    internal unsafe static amh* xuy(amh* self, DataRetrievalImpl<global::Galdevia.ClientServices.AddressValidationResponse, MessagingFailureEventArgs> target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Appends to a std.bck through xxk. Like xuq, this leaves _Val zeroed.
    /// </summary>
    internal static unsafe void xuz(std.bck* self, std.aod* _Val)
    {
        xxk(self, _Val);
    }

    internal static unsafe void xva(std.bck* self)
    {
        xvw(self);
    }

    internal static unsafe std.bck* xvb(std.bck* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void xvc(std.dtg* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe std.dtg* agxv(std.dtg* self, std.dtg* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    [SpecialName]
    internal unsafe static dnr* xve(dnr* self, dnr* other)
    {
        IntPtr intPtr = new IntPtr(*(int*)other);
        GCHandle gCHandle = (GCHandle)intPtr;
        *(int*)self = (int)((IntPtr)GCHandle.Alloc(gCHandle.Target)).ToPointer();
        return self;
    }

    internal unsafe static dnr* xve(dnr* self, DataRetrievalImpl<global::Galdevia.ClientServices.Conversation, MessagingFailureEventArgs> target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    internal static unsafe void xvf(std.dte* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Returns the listener pointer held in the first word. The second word is ignored.
    /// </summary>
    internal static unsafe IMessagingServiceChangeListener* xvh(std.dtm* self)
    {
        return (IMessagingServiceChangeListener*)(*(int*)self);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void xvi(dtf* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    [SpecialName]
    internal unsafe static dtf* xvj(dtf* self, dtf* other)
    {
        IntPtr intPtr = new IntPtr(*(int*)other);
        GCHandle gCHandle = (GCHandle)intPtr;
        *(int*)self = (int)((IntPtr)GCHandle.Alloc(gCHandle.Target)).ToPointer();
        return self;
    }

    /// <summary>
    /// Wraps a MessagingService in a handle. xvi frees that handle and zeroes the word.
    /// </summary>
    internal unsafe static dtf* xvj(dtf* self, MessagingService target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Zeroes both words, so the pair holds no pointer and its release helper skips it. xvl to xvq
    /// do the same for the other pair types.
    /// </summary>
    internal static unsafe std.dsd* xvk(std.dsd* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.dto* xvl(std.dto* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.dtp* xvm(std.dtp* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.dtq* xvn(std.dtq* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.dtr* xvo(std.dtr* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.dts* xvp(std.dts* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.dtm* xvq(std.dtm* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe void xvr(std.dto* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe void xvs(std.dtp* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe void xvu(std.dtq* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe void xvv(std.dtr* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe void xvx(std.dts* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe void xvy(std.dtm* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Reads the service pointer from the first word only. The second word of the std.amo is not
    /// consulted.
    /// </summary>
    internal static unsafe IMessageService* xvz(std.amo* self)
    {
        return (IMessageService*)(*(int*)self);
    }

    /// <summary>
    /// Returns the same address typed as std.dtt, the type that xxq, yak and ybk take as their
    /// allocator argument.
    /// </summary>
    internal static unsafe std.dtt* xwa(std.bcj* self)
    {
        return (std.dtt*)self;
    }

    internal static unsafe std.dtu* xwc(std.bck* self)
    {
        return (std.dtu*)self;
    }

    internal static unsafe std.dtt* xwe(std.dtv* self)
    {
        return (std.dtt*)self;
    }

    internal static unsafe std.dtu* xwf(std.dtw* self)
    {
        return (std.dtu*)self;
    }

    /// <summary>
    /// Only the first word decides the result: nonzero gives true and zero gives false. The second
    /// argument and the count word play no part.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xwg(std.MessageServiceSharedPtr* _Left, void* __unnamed001)
    {
        byte result;
        if ((*(int*)_Left) == 0)
            result = (byte)0;
        else
            result = (byte)1;
        return (byte)result != 0;
    }

    internal static unsafe IMessageService* xwi(std.MessageServiceSharedPtr* self)
    {
        return (IMessageService*)(*(int*)self);
    }

    /// <summary>
    /// Moves a MessageServiceSharedPtr into a std.amf. _Right ends up with both words zeroed, so
    /// only self will release the count block.
    /// </summary>
    internal static unsafe std.amf* xwk(std.amf* self, std.MessageServiceSharedPtr* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// xzx returns null for a null handler. Otherwise it returns a 4-byte block that owns a
    /// GCHandle to the handler.
    /// </summary>
    internal static unsafe void* xwl(MessagingService.CompletionHandler completionHandler)
    {
        return xzx(completionHandler);
    }

    /// <summary>
    /// yad reads the handler first, then yae frees the handle and deletes the block. The managed
    /// reference in result keeps the handler alive. Zeroing *pContext means a second call sees a
    /// null context, and yae ignores that.
    /// </summary>
    internal static unsafe MessagingService.CompletionHandler xwr(void** pContext)
    {
        MessagingService.CompletionHandler result = yad(*pContext);
        yae(*pContext);
        *(int*)pContext = 0;
        return result;
    }

    internal static unsafe std.cem* xws(std.cem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void xwt(std.dsd* self, std.dsd* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe std.dtl* xwv(std.dtl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void xww(std.dto* self, std.dto* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe std.dtk* xwy(std.dtk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void xwz(std.dtp* self, std.dtp* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe std.aoa* xxb(std.aoa* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Example: if the words at +4 and +8 are 0x200 and 0x210, value is moved into the slot at
    /// 0x200, the end word becomes 0x208, and 0x200 is returned. Once +4 equals +8 the array is
    /// full, and yag receives the current end with value.
    /// </summary>
    internal static unsafe std.aoa* xxc(std.bcj* self, std.aoa* value)
    {
        std.bcj* ptr = (std.bcj*)((nint)self + 4);
        uint num = (uint)(*(int*)ptr);
        if ((int)num != *(int*)((nint)self + 8))
        {
            std.aoa** ptr2 = (std.aoa**)ptr;
            ybp(*ptr2, value);
            int num2 = *(int*)ptr2;
            std.aoa* result = (std.aoa*)num2;
            *(int*)ptr2 = num2 + 8;
            return result;
        }
        return yag(self, num, value);
    }

    internal static unsafe std.dtv* xxd(std.dtv* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.dti* xxe(std.dti* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void xxf(std.dtq* self, std.dtq* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe std.dth* xxh(std.dth* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void xxi(std.dtr* self, std.dtr* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// Same append as xxc, but for std.bck: ybu moves the pair into the free slot, and yai takes
    /// over when the end word has reached the capacity word.
    /// </summary>
    internal static unsafe std.aod* xxk(std.bck* self, std.aod* value)
    {
        std.bck* ptr = (std.bck*)((nint)self + 4);
        uint num = (uint)(*(int*)ptr);
        if ((int)num != *(int*)((nint)self + 8))
        {
            std.aod** ptr2 = (std.aod**)ptr;
            ybu(*ptr2, value);
            int num2 = *(int*)ptr2;
            std.aod* result = (std.aod*)num2;
            *(int*)ptr2 = num2 + 8;
            return result;
        }
        return yai(self, num, value);
    }

    internal static unsafe std.dtw* xxl(std.dtw* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.dtg* xxm(std.dtg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void xxn(std.dts* self, std.dts* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// Elements are 8 bytes, so _Last must be reachable from _First by whole 8-byte steps for the
    /// loop to stop. An empty range does nothing.
    /// </summary>
    internal static unsafe void xxq(std.aoa* _First, std.aoa* _Last, std.dtt* _Al)
    {
        if (_First != _Last)
        {
            // Walks the second word of each 8-byte element, starting at _First + 4, and passes
            // each nonzero value to ReleaseSharedControlBlock. Zero words are skipped.
            std.aoa* ptr = (std.aoa*)((nint)_First + 4);
            // Example: _First 0x100 and _Last 0x110 visit the words at 0x104 and 0x10C. ptr then
            // becomes 0x114, and 0x114 minus 4 equals _Last, which ends the loop.
            do
            {
                uint num = (uint)(*(int*)ptr);
                if (num != 0u)
                {
                    ReleaseSharedControlBlock(num);
                }
                ptr = (std.aoa*)((nint)ptr + 8);
            }
            while ((IntPtr)ptr - 4 != (IntPtr)_Last);
        }
    }

    internal static unsafe void xxr(std.aod* _First, std.aod* _Last, std.dtu* _Al)
    {
        if (_First != _Last)
        {
            // This is the same walk as xxq, for std.aod elements. Only the second word of each
            // element is passed to ReleaseSharedControlBlock.
            std.aod* ptr = (std.aod*)((nint)_First + 4);
            do
            {
                uint num = (uint)(*(int*)ptr);
                if (num != 0u)
                {
                    ReleaseSharedControlBlock(num);
                }
                ptr = (std.aod*)((nint)ptr + 8);
            }
            while ((IntPtr)ptr - 4 != (IntPtr)_Last);
        }
    }

    /// <summary>
    /// Stores only the raw pointer in the first word. No count word is written here. xyb, xyg, xyl,
    /// xyq and xyv do the same for their listener types.
    /// </summary>
    internal static unsafe std.dty* xxw(std.dty* self, SearchConversationDataReturnListener* _Ptr_)
    {
        *(int*)self = (int)_Ptr_;
        return self;
    }

    internal static unsafe std.dua* xyb(std.dua* self, MessagingQuery* _Ptr_)
    {
        *(int*)self = (int)_Ptr_;
        return self;
    }

    internal static unsafe std.duc* xyg(std.duc* self, LeaveConversationsDataReturnListener* _Ptr_)
    {
        *(int*)self = (int)_Ptr_;
        return self;
    }

    internal static unsafe std.due* xyl(std.due* self, AddressValidationDataReturnListener* _Ptr_)
    {
        *(int*)self = (int)_Ptr_;
        return self;
    }

    internal static unsafe std.dug* xyq(std.dug* self, ConversationDataReturnListener* _Ptr_)
    {
        *(int*)self = (int)_Ptr_;
        return self;
    }

    internal static unsafe std.dui* xyv(std.dui* self, CMessagingServiceListener* _Ptr_)
    {
        *(int*)self = (int)_Ptr_;
        return self;
    }

    internal static unsafe std.dnh* xyz(std.dnh* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.dtt* xza(std.dtt* self)
    {
        return self;
    }

    internal static unsafe std.dng* xzd(std.dng* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.dtu* xze(std.dtu* self)
    {
        return self;
    }

    /// <summary>
    /// Has no body. xzk, xzm, xzo, xzq and xzs likewise do nothing.
    /// </summary>
    internal static unsafe void xzi(std.dtx* self)
    {
    }

    internal static unsafe void xzk(std.dtz* self)
    {
    }

    internal static unsafe void xzm(std.dub* self)
    {
    }

    internal static unsafe void xzo(std.dud* self)
    {
    }

    internal static unsafe void xzq(std.duf* self)
    {
    }

    internal static unsafe void xzs(std.duh* self)
    {
    }

    /// <summary>
    /// Sets both words from a pointer and its count block. Nothing is added to the count, so _Rx
    /// must carry a reference that this pair may later pass to ReleaseSharedControlBlock in xvf.
    /// xzy, xzz, yaa, yab and yac follow the same rule.
    /// </summary>
    internal static unsafe void xzt(std.dte* self, CMessagingServiceListener* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }

    internal static unsafe kq.__l2.dtd* xzu(kq.__l2.dtd* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves a std.amo into a std.dar. Both source words are zeroed, so only the destination keeps
    /// the service pointer and its count block.
    /// </summary>
    internal static unsafe void xzw(std.dar* self, std.amo* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// Returns a 4-byte block whose only word is a GCHandle to pObject. A null handler gives null
    /// without allocating anything.
    /// </summary>
    internal unsafe static void* xzx(MessagingService.CompletionHandler pObject)
    {
        dul* ptr;
        dul* result;
        if (pObject == null)
        {
            result = null;
        }
        else
        {
            // Reserves room for one 4-byte handle word. A null result leaves ptr null, so no
            // handle is allocated.
            dul* ptr2 = (dul*)@new(4u);
            bool constructed = false;
            try
            {
                if (ptr2 != null)
                {
                    IntPtr intPtr = (IntPtr)GCHandle.Alloc(pObject);
                    *(int*)ptr2 = (int)intPtr.ToPointer();
                    ptr = ptr2;
                }
                else
                {
                    ptr = null;
                }
                // constructed is set on both branches, so the finally block deletes ptr2 only when
                // GCHandle.Alloc throws before this line.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(ptr2, 4u);
                }
            }
            result = ptr;
        }
        return result;
    }

    internal static unsafe void xzy(std.dtg* self, ConversationDataReturnListener* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }

    internal static unsafe void xzz(std.dth* self, AddressValidationDataReturnListener* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }

    internal static unsafe void yaa(std.dti* self, LeaveConversationsDataReturnListener* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }

    internal static unsafe void yab(std.dtk* self, MessagingQuery* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }

    internal static unsafe void yac(std.dtl* self, SearchConversationDataReturnListener* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }

    /// <summary>
    /// A null context is ignored. yap must run before delete because it reads the handle word
    /// stored inside the block.
    /// </summary>
    internal static unsafe void yae(void* pContext)
    {
        if (pContext != null)
        {
            yap((dul*)pContext);
            delete(pContext, 4u);
        }
    }

    /// <summary>
    /// Unlike xxc, there is no capacity check, so the word at +4 must already point at a free slot.
    /// The moved pair's address is returned and the end word moves on by 8.
    /// </summary>
    internal static unsafe std.aoa* yaf(std.bcj* self, std.aoa* value)
    {
        ybp((std.aoa*)(*(int*)((nint)self + 4)), value);
        int num = *(int*)((nint)self + 4);
        std.aoa* result = (std.aoa*)num;
        *(int*)((nint)self + 4) = num + 8;
        return result;
    }

    /// <summary>
    /// Same unchecked append as yaf, for std.bck elements moved by ybu.
    /// </summary>
    internal static unsafe std.aod* yah(std.bck* self, std.aod* value)
    {
        ybu((std.aod*)(*(int*)((nint)self + 4)), value);
        int num = *(int*)((nint)self + 4);
        std.aod* result = (std.aod*)num;
        *(int*)((nint)self + 4) = num + 8;
        return result;
    }

    internal static unsafe std.aoa* yaj(std.aoa* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void yak(std.dtt* __unnamed000, std.aoa* _Ptr)
    {
        // Only the second word of the element is checked and passed to ReleaseSharedControlBlock. The first word is left
        // as it is.
        uint num = (uint)(*(int*)((nint)_Ptr + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    internal static unsafe std.aod* yal(std.aod* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Same rule as yak, for std.aod elements.
    /// </summary>
    internal static unsafe void yam(std.dtu* __unnamed000, std.aod* _Ptr)
    {
        uint num = (uint)(*(int*)((nint)_Ptr + 4));
        if (num != 0u)
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Always frees the handle, then deletes the 4-byte block only when bit 1 of flags is set. For
    /// example, flags 1 deletes the block and flags 0 keeps it. self is returned in both cases.
    /// </summary>
    internal static unsafe void* yan(dul* self, uint flags)
    {
        yap(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 4u);
        }
        return self;
    }

    /// <summary>
    /// Reads the target through the handle without freeing it. The block still owns the handle
    /// afterwards.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MessagingService.CompletionHandler yao(dul* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (MessagingService.CompletionHandler)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void yap(dul* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    [SpecialName]
    internal static unsafe dul* yaq(dul* self, dul* other)
    {
        IntPtr intPtr = new IntPtr(*(int*)other);
        GCHandle gCHandle = (GCHandle)intPtr;
        *(int*)self = (int)((IntPtr)GCHandle.Alloc(gCHandle.Target)).ToPointer();
        return self;
    }

    /// <summary>
    /// Allocates a handle to target and stores it in the block's only word. This is the value that
    /// yao reads and yap frees.
    /// </summary>
    internal static unsafe dul* yaq(dul* self, MessagingService.CompletionHandler target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(int*)self = (int)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// The part of std.dum at offset 4 is torn down through xug. When _Dealloc is true, the whole
    /// 20-byte object is then deleted.
    /// </summary>
    internal static unsafe void yar(std.dum* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        xug((kq.__l2.dtd*)((nint)self + 4));
        if (_Dealloc)
        {
            delete(self, 20u);
        }
    }

    /// <summary>
    /// Returns the address of the part at offset 4. This is the same part that xug, xue and yau
    /// work on.
    /// </summary>
    internal static unsafe void* yas(std.dum* self)
    {
        return (void*)((nint)self + 4);
    }

    internal static unsafe void yau(std.dum* self)
    {
        xue((kq.__l2.dtd*)((nint)self + 4));
    }

    /// <summary>
    /// Has no body, so the range from first to last is left as it is. ybc is likewise empty.
    /// </summary>
    internal static unsafe void yax(std.bcj* self, std.aoa* first, std.aoa* last)
    {
    }

    /// <summary>
    /// Computes a new capacity in 8-byte slots. The current capacity grows by half, is capped at
    /// the ybb limit, and is raised to _Newsize if that is larger.
    /// </summary>
    internal static unsafe uint yba(std.bcj* self, uint _Newsize)
    {
        uint num = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
        uint num2 = ybb(self);
        uint num3 = num >> 1;
        // The cap is checked before adding, so num3 + num cannot go past num2. Example: a capacity
        // of 10 gives 15; with _Newsize 20 the result is 20 instead.
        if (num > num2 - num3)
        {
            return num2;
        }

        uint result = num3 + num;
        if (result >= _Newsize)
        {
            return result;
        }
        return _Newsize;
    }

    /// <summary>
    /// A fixed cap returned no matter what self holds. ybg, ybk and ybm return the same value.
    /// </summary>
    internal static unsafe uint ybb(std.bcj* self)
    {
        return 536870911u;
    }

    internal static unsafe void ybc(std.bck* self, std.aod* first, std.aod* last)
    {
    }

    /// <summary>
    /// Same growth rule as yba, for std.bck, with ybg as the cap.
    /// </summary>
    internal static unsafe uint ybf(std.bck* self, uint _Newsize)
    {
        uint num = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
        uint num2 = ybg(self);
        uint num3 = num >> 1;
        if (num > num2 - num3)
        {
            return num2;
        }

        uint result = num3 + num;
        if (result >= _Newsize)
        {
            return result;
        }
        return _Newsize;
    }

    internal static unsafe uint ybg(std.bck* self)
    {
        return 536870911u;
    }

    /// <summary>
    /// Same teardown as yar, except that deletion is chosen by bit 1 of flags. self is returned
    /// whichever way it goes.
    /// </summary>
    internal static unsafe void* ybh(std.dum* self, uint flags)
    {
        xug((kq.__l2.dtd*)((nint)self + 4));
        if ((flags & 1u) != 0u)
        {
            delete(self, 20u);
        }
        return self;
    }

    /// <summary>
    /// Tears down only the part at offset 4. The 20-byte std.dum itself is not deleted.
    /// </summary>
    internal static unsafe void ybi(std.dum* self)
    {
        xug((kq.__l2.dtd*)((nint)self + 4));
    }

    internal static unsafe std.dtt* agxx(std.bcj* self)
    {
        return (std.dtt*)self;
    }

    /// <summary>
    /// Counts the 8-byte slots between the first and third words. This is the capacity, not the
    /// number of used slots.
    /// </summary>
    internal static unsafe uint ybj(std.bcj* self)
    {
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
    }

    internal static unsafe uint ybk(std.dtt* allocator)
    {
        return 536870911u;
    }

    internal static unsafe std.dtu* agxy(std.bck* self)
    {
        return (std.dtu*)self;
    }

    /// <summary>
    /// Same capacity count as ybj, for std.bck.
    /// </summary>
    internal static unsafe uint ybl(std.bck* self)
    {
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
    }

    internal static unsafe uint ybm(std.dtu* allocator)
    {
        return 536870911u;
    }

    /// <summary>
    /// agxz and agya give the std.dtv and std.dtw addresses typed as std.dtt and std.dtu.
    /// </summary>
    internal static unsafe std.dtt* agxz(std.dtv* self)
    {
        return (std.dtt*)self;
    }

    internal static unsafe std.dtu* agya(std.dtw* self)
    {
        return (std.dtu*)self;
    }

    /// <summary>
    /// Always returns true. _Arg is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ybn(kq.__l2.dtd* _Arg)
    {
        return true;
    }

    /// <summary>
    /// Move-constructs a pair in the slot at _Obj: the slot is zeroed, both words are copied, and
    /// then source is zeroed. After that, source's release step finds zero and skips
    /// ReleaseSharedControlBlock.
    /// </summary>
    internal static unsafe void ybp(std.aoa* _Obj, std.aoa* source)
    {
        *(int*)_Obj = 0;
        *(int*)((nint)_Obj + 4) = 0;
        *(int*)_Obj = *(int*)source;
        *(int*)((nint)_Obj + 4) = *(int*)((nint)source + 4);
        *(int*)source = 0;
        *(int*)((nint)source + 4) = 0;
    }

    /// <summary>
    /// Reads the count through the pointer and passes it to ycj for the storage request.
    /// </summary>
    internal static unsafe std.aoa* ybq(std.dtt* _Al, uint* _Count)
    {
        return ycj(_Al, (uint)(*(int*)_Count));
    }

    /// <summary>
    /// Same move as ybp. The allocator argument is not used.
    /// </summary>
    internal static unsafe void ybr(std.dtt* __unnamed000, std.aoa* _Ptr, std.aoa* source)
    {
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)_Ptr = *(int*)source;
        *(int*)((nint)_Ptr + 4) = *(int*)((nint)source + 4);
        *(int*)source = 0;
        *(int*)((nint)source + 4) = 0;
    }

    /// <summary>
    /// Dereferences the iterator, returning the element pointer stored at _It.
    /// </summary>
    internal static unsafe std.aoa* ybt(std.aoa** _It)
    {
        return (std.aoa*)(*(int*)_It);
    }

    /// <summary>
    /// Same move as ybp, for std.aod slots. This is the step xxk and yah use to fill the slot at
    /// the end word.
    /// </summary>
    internal static unsafe void ybu(std.aod* _Obj, std.aod* source)
    {
        *(int*)_Obj = 0;
        *(int*)((nint)_Obj + 4) = 0;
        *(int*)_Obj = *(int*)source;
        *(int*)((nint)_Obj + 4) = *(int*)((nint)source + 4);
        *(int*)source = 0;
        *(int*)((nint)source + 4) = 0;
    }

    /// <summary>
    /// Same as ybq, but for std.aod storage: the count is read through the pointer and passed to
    /// yck.
    /// </summary>
    internal static unsafe std.aod* ybv(std.dtu* _Al, uint* _Count)
    {
        return yck(_Al, (uint)(*(int*)_Count));
    }
}
