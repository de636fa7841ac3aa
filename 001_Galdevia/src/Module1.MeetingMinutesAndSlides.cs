/*
 * Lets managed wrapper objects work with native client SDK structures through raw pointers. It
 * provides fixed-offset field accessors for minute messages, participant data and shared
 * application windows, and routines that store, read, copy and free GCHandles in four-byte native
 * slots. It also releases shared-pointer control blocks found at offset 4 of two-field holders.
 * Native listener callbacks reach a Slider only through a WeakReference held by a strong handle,
 * so events for a collected Slider are dropped. Completion handlers cross as void* contexts: achb
 * and acjb wrap a handler in a four-byte holder, and acey, aciq and acis take it back out, free
 * the holder and null the caller's pointer.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Galdevia.ClientServices;

internal partial class Module1
{
    internal unsafe static md.__l2.ehe* acby(md.__l2.ehe* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void delete(void* pointer, void* where, kg.__clr_placement_new_t placement)
    {
    }

    /// <summary>
    /// Ignores size and returns _Where, so the object is built in storage the caller already owns.
    /// </summary>
    internal unsafe static void* @new(uint size, void* _Where, kg.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Reads the first four bytes of the slot as a GCHandle value and casts its target. A zero slot
    /// makes the IntPtr-to-GCHandle conversion throw InvalidOperationException, and a target of
    /// another type makes the cast throw.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static MeetingMinutes accu(ehf* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (MeetingMinutes)handle.Target;
    }

    /// <summary>
    /// The target is the WeakReference itself, not the MeetingMinutes, so the caller still has to
    /// call TryGetTarget and handle a collected object.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static global::System.WeakReference<Galdevia.ClientServices.MeetingMinutes> accv(ehk* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (global::System.WeakReference<Galdevia.ClientServices.MeetingMinutes>)handle.Target;
    }

    /// <summary>
    /// Zeroes the slot after Free so the freed handle value cannot be read back; any later read or
    /// free of this slot then fails on the zero value.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal unsafe static void accw(ehk* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Allocates a normal strong handle to the WeakReference object, which keeps the WeakReference
    /// alive while the MeetingMinutes it points to can still be collected. The handle value is
    /// narrowed to int to fit the four-byte slot.
    /// </summary>
    internal unsafe static ehk* accx(ehk* a, global::System.WeakReference<Galdevia.ClientServices.MeetingMinutes> t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)handlePtr;
        return a;
    }

    internal unsafe static void* @new(uint size, void* _Where, db.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Hands the string at offset 0 of the message and sId to jpk, the same routine acdo uses for
    /// every string field.
    /// </summary>
    internal unsafe static void accy(clientsdk.CMinuteMessage* a, std.StlString* sId)
    {
        jpk((std.StlString*)a, sId);
    }

    internal unsafe static clientsdk.CDateTime* accz(clientsdk.CMinuteMessage* a)
    {
        // Returns the address of the CDateTime embedded at offset 24, not a copy, so writes
        // through it change the message.
        return (clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)a + 24L)));
    }

    internal unsafe static void acdc(clientsdk.CMinuteMessage* a, std.StlString* sMessage)
    {
        jpk((std.StlString*)(checked((IntPtr)unchecked((long)a + 80L))), sMessage);
    }

    internal unsafe static clientsdk.CProviderMinuteMessage.etMinuteType acdd(clientsdk.CMinuteMessage* a)
    {
        // The minute type is a four-byte int at offset 104 and is cast without range checks, so
        // unknown values pass through unchanged.
        clientsdk.CProviderMinuteMessage.etMinuteType minuteType = (clientsdk.CProviderMinuteMessage.etMinuteType)(*(int*)(checked((IntPtr)unchecked((long)a + 104L))));
        return minuteType;
    }

    internal unsafe static void acde(clientsdk.CMinuteMessage* a, clientsdk.CProviderMinuteMessage.etMinuteType eType)
    {
        *(int*)(checked((IntPtr)unchecked((long)a + 104L))) = (Int32)eType;
    }

    internal unsafe static clientsdk.CParticipantData* acdf(clientsdk.CMinuteMessage* a)
    {
        return (clientsdk.CParticipantData*)(checked((IntPtr)unchecked((long)a + 112L)));
    }

    internal unsafe static void acdg(clientsdk.CMinuteMessage* a, clientsdk.CParticipantData* sender)
    {
        // The sender is embedded at offset 112, and acdo fills it field by field from sender.
        acdo((clientsdk.CParticipantData*)(checked((IntPtr)unchecked((long)a + 112L))), sender);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acdh(clientsdk.CMinuteMessage* a)
    {
        // Any nonzero byte at offset 584 counts as true.
        return *(byte*)(checked((IntPtr)unchecked((long)a + 584L))) != 0;
    }

    /// <summary>
    /// A C# bool occupies one byte, so this writes exactly the byte that acdh reads.
    /// </summary>
    internal unsafe static void acdi(clientsdk.CMinuteMessage* a, [MarshalAs(UnmanagedType.U1)] bool bPersonal)
    {
        *(bool*)(checked((IntPtr)unchecked((long)a + 584L))) = bPersonal;
    }

    internal unsafe static clientsdk.CMinuteMessage.etMinuteStatus acdj(clientsdk.CMinuteMessage* a)
    {
        // The status is a four-byte int at offset 588, the first aligned slot after the flag bytes
        // at 584 and 585.
        clientsdk.CMinuteMessage.etMinuteStatus minuteStatus = (clientsdk.CMinuteMessage.etMinuteStatus)(*(int*)(checked((IntPtr)unchecked((long)a + 588L))));
        return minuteStatus;
    }

    internal unsafe static void acdk(clientsdk.CMinuteMessage* a, clientsdk.CMinuteMessage.etMinuteStatus eStatus)
    {
        *(int*)(checked((IntPtr)unchecked((long)a + 588L))) = (Int32)eStatus;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acdl(clientsdk.CMinuteMessage* a)
    {
        // Reads the byte at offset 585; any nonzero value means true.
        return *(byte*)(checked((IntPtr)unchecked((long)a + 585L))) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acdm(clientsdk.CMinuteMessage* a)
    {
        return *(byte*)(checked((IntPtr)unchecked((long)a + 585L))) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acdn(clientsdk.CMinuteMessage* a)
    {
        return *(byte*)(checked((IntPtr)unchecked((long)a + 585L))) != 0;
    }

    /// <summary>
    /// Copies a CParticipantData one field at a time. String slots are 24 bytes apart (0, 24, 48)
    /// and go through jpk, CDateTime slots go through oig, and flag bytes and four-byte ints are
    /// assigned directly. Bytes not listed, such as 74 to 79, are left as they are in a. Returns a
    /// for chaining.
    /// </summary>
    internal unsafe static clientsdk.CParticipantData* acdo(clientsdk.CParticipantData* a, clientsdk.CParticipantData* source)
    {
        jpk((std.StlString*)a, (std.StlString*)source);
        jpk((std.StlString*)(checked((IntPtr)unchecked((long)a + 24L))), (std.StlString*)(checked((IntPtr)unchecked((long)source + 24L))));
        jpk((std.StlString*)(checked((IntPtr)unchecked((long)a + 48L))), (std.StlString*)(checked((IntPtr)unchecked((long)source + 48L))));
        *(byte*)(checked((IntPtr)unchecked((long)a + 72L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 72L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 73L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 73L)));
        // The two CDateTime fields start 56 bytes apart (80 and 136), which matches the spacing of
        // the later group at 296, 352 and 408.
        oig((clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)a + 80L))), (clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)source + 80L))));
        oig((clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)a + 136L))), (clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)source + 136L))));
        *(byte*)(checked((IntPtr)unchecked((long)a + 192L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 192L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 193L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 193L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 194L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 194L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 195L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 195L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 196L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 196L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 197L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 197L)));
        *(int*)(checked((IntPtr)unchecked((long)a + 200L))) = (*(int*)(checked((IntPtr)unchecked((long)source + 200L))));
        *(int*)(checked((IntPtr)unchecked((long)a + 204L))) = (*(int*)(checked((IntPtr)unchecked((long)source + 204L))));
        *(int*)(checked((IntPtr)unchecked((long)a + 208L))) = (*(int*)(checked((IntPtr)unchecked((long)source + 208L))));
        *(int*)(checked((IntPtr)unchecked((long)a + 212L))) = (*(int*)(checked((IntPtr)unchecked((long)source + 212L))));
        // Strings at 216 and 240 follow the four ints at 200 to 212.
        jpk((std.StlString*)(checked((IntPtr)unchecked((long)a + 216L))), (std.StlString*)(checked((IntPtr)unchecked((long)source + 216L))));
        jpk((std.StlString*)(checked((IntPtr)unchecked((long)a + 240L))), (std.StlString*)(checked((IntPtr)unchecked((long)source + 240L))));
        *(byte*)(checked((IntPtr)unchecked((long)a + 264L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 264L)));
        // The string at 268 follows the single flag byte at 264.
        jpk((std.StlString*)(checked((IntPtr)unchecked((long)a + 268L))), (std.StlString*)(checked((IntPtr)unchecked((long)source + 268L))));
        // Three consecutive CDateTime fields, each 56 bytes long, are followed by the flag bytes
        // at 464 to 466.
        oig((clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)a + 296L))), (clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)source + 296L))));
        oig((clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)a + 352L))), (clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)source + 352L))));
        oig((clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)a + 408L))), (clientsdk.CDateTime*)(checked((IntPtr)unchecked((long)source + 408L))));
        *(byte*)(checked((IntPtr)unchecked((long)a + 464L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 464L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 465L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 465L)));
        *(byte*)(checked((IntPtr)unchecked((long)a + 466L))) = *(byte*)(checked((IntPtr)unchecked((long)source + 466L)));
        clientsdk.CParticipantData* result = a;
        return result;
    }

    internal unsafe static void* @new(uint size, void* _Where, ho.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal unsafe static uint acdt(clientsdk.CSharingApplicationWindow* a)
    {
        // The id is read as int and reinterpreted as uint, so a stored -1 comes back as
        // 4294967295.
        uint windowId = (uint)(*(int*)a);
        return windowId;
    }

    internal unsafe static clientsdk.CBitmap* acdx(clientsdk.CSharingApplicationWindow* a)
    {
        // Returns a pointer into the window object at offset 76; the bitmap is not copied.
        return (clientsdk.CBitmap*)(checked((IntPtr)unchecked((long)a + 76L)));
    }

    internal unsafe static clientsdk.CSharingApplicationWindow* agzu(std.efs* a)
    {
        // The pointer is stored as four bytes at offset 4; agzv reads the one at offset 0.
        return (clientsdk.CSharingApplicationWindow*)(*(int*)(checked((IntPtr)unchecked((long)a + 4L))));
    }

    internal unsafe static clientsdk.CSharingApplicationWindow* agzv(std.efs* a)
    {
        return (clientsdk.CSharingApplicationWindow*)(*(int*)a);
    }

    internal unsafe static void* @new(uint size, void* _Where, gw.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// The holder keeps its control block in the four bytes at offset 4. A zero there means an
    /// empty holder and nothing is released; the pointer at offset 0 is never touched.
    /// </summary>
    internal unsafe static void acec(me.__l2.ehn* a)
    {
        uint controlBlock = (uint)(*(int*)((long)a + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
    }

    /// <summary>
    /// Returns the ehm pointer stored at offset 4; acee returns the one at offset 0.
    /// </summary>
    internal unsafe static std.ehm* aced(std.czj* a)
    {
        return (std.ehm*)(*(int*)(checked((IntPtr)unchecked((long)a + 4L))));
    }

    internal unsafe static std.ehm* acee(std.czj* a)
    {
        return (std.ehm*)(*(int*)a);
    }

    internal unsafe static void acef(std.czj* a)
    {
        acek(a);
    }

    /// <summary>
    /// Frees the Slider handle written by aceh and zeroes the slot so it cannot be freed twice
    /// through this pointer.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal unsafe static void aceg(eho* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Allocates a fresh handle to the same target instead of copying the handle value, so a and r
    /// each own a separate handle and freeing one leaves the other valid.
    /// </summary>
    [SpecialName()]
    internal unsafe static eho* aceh(eho* a, eho* r)
    {
        IntPtr sourcePtr = new IntPtr(*(int*)r);
        IntPtr ptr = default(IntPtr);
        GCHandle sourceHandle = (GCHandle)sourcePtr;
        ptr = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(int*)a = (int)ptr;
        return a;
    }

    /// <summary>
    /// Stores a strong handle, which keeps the Slider alive until aceg frees it.
    /// </summary>
    internal unsafe static eho* aceh(eho* a, Galdevia.ClientServices.Slider t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)handlePtr;
        return a;
    }

    /// <summary>
    /// Bit 0 of flags chooses whether the eight-byte object is also deleted. flags 1 releases the
    /// control block and frees the memory; flags 0 only releases.
    /// </summary>
    internal unsafe static void* acei(std.ehm* a, uint flags)
    {
        uint controlBlock = (uint)(*(int*)((long)a + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
        if ((flags & 1u) != 0u)
        {
            delete(a, 8u);
        }
        return (void*)a;
    }

    /// <summary>
    /// Same release as acei, without ever freeing the object's own memory.
    /// </summary>
    internal unsafe static void acej(std.ehm* a)
    {
        uint controlBlock = (uint)(*(int*)((long)a + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
    }

    internal unsafe static void acel(std.ehp* a)
    {
        uint controlBlock = (uint)(*(int*)((long)a + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
    }

    internal unsafe static std.ehq* acem(std.czj* a)
    {
        return (std.ehq*)a;
    }

    internal unsafe static std.ehq* aceo(std.ehr* a)
    {
        return (std.ehq*)a;
    }

    /// <summary>
    /// True when the stored object pointer is nonzero; the second argument is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acep(std.SliderSharedPtr* _Left, void* unused)
    {
        return *(int*)_Left != 0;
    }

    /// <summary>
    /// Returns the stored ISlider pointer with no null check; callers test with acep first.
    /// </summary>
    internal unsafe static clientsdk.ISlider* aceq(std.SliderSharedPtr* a)
    {
        return (clientsdk.ISlider*)(*(int*)a);
    }

    internal unsafe static std.ehm* aceu(std.ehm* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Walks eight-byte elements from _First up to _Last, releasing the control block at offset 4
    /// of each. current starts four bytes into an element and the loop stops when current - 4
    /// equals _Last. With _First 1000 and _Last 1016, it releases at 1004 and 1012 and stops at
    /// 1020. The distance from _First to _Last must be a multiple of 8. _Al is unused.
    /// </summary>
    internal unsafe static void acev(std.ehm* _First, std.ehm* _Last, std.ehq* _Al)
    {
        if (_First != _Last)
        {
            std.ehm* current = (std.ehm*)((long)_First + 4L);
            do
            {
                uint controlBlock = (uint)(*(int*)current);
                if (controlBlock != 0u)
                {
                    ReleaseSharedControlBlock(controlBlock);
                }
                current = (std.ehm*)((long)current + 8L);
            }
            while ((long)current - 4L != (long)_Last);
        }
    }

    internal unsafe static me.__l2.ehn* acew(me.__l2.ehn* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the handler first and then frees the holder and nulls *pContext, so the same context
    /// cannot be redeemed or freed a second time through this pointer.
    /// </summary>
    internal unsafe static SliderSlide.FetchImageCompletionHandler acey(void** pContext)
    {
        SliderSlide.FetchImageCompletionHandler result = acfl(*pContext);
        acfm(*pContext);
        *pContext = null;
        return result;
    }

    internal unsafe static std.ehm* acez(std.ehm* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Releases one element's control block; the allocator is not used.
    /// </summary>
    internal unsafe static void acfa(std.ehq* allocator, std.ehm* _Ptr)
    {
        uint controlBlock = (uint)(*(int*)((long)_Ptr + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
    }

    /// <summary>
    /// The holder sits at offset 4, so its control block is at offset 8 of a. When _Dealloc is
    /// true, the whole 16-byte block is deleted.
    /// </summary>
    internal unsafe static void acfb(std.eht* a, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        me.__l2.ehn* holder = (me.__l2.ehn*)((long)a + 4L);
        uint controlBlock = (uint)(*(int*)((long)holder + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
        if (_Dealloc)
        {
            delete(a, 16u);
        }
    }

    /// <summary>
    /// Returns the address of the holder embedded at offset 4.
    /// </summary>
    internal unsafe static void* acfc(std.eht* a)
    {
        return (void*)((long)a + 4L);
    }

    internal unsafe static void acfe(std.eht* a)
    {
        acea((me.__l2.ehn*)((long)a + 4L));
    }

    /// <summary>
    /// Same as acfb, but deletion is chosen by bit 0 of flags instead of a bool.
    /// </summary>
    internal unsafe static void* acfh(std.eht* a, uint flags)
    {
        me.__l2.ehn* holder = (me.__l2.ehn*)((long)a + 4L);
        uint controlBlock = (uint)(*(int*)((long)holder + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
        if ((flags & 1u) != 0u)
        {
            delete(a, 16u);
        }
        return (void*)a;
    }

    internal unsafe static void acfi(std.eht* a)
    {
        me.__l2.ehn* holder = (me.__l2.ehn*)((long)a + 4L);
        uint controlBlock = (uint)(*(int*)((long)holder + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acfj(me.__l2.ehn* _Arg)
    {
        return true;
    }

    /// <summary>
    /// A null context is ignored. Otherwise the handle inside the four-byte holder is freed before
    /// the holder itself is deleted.
    /// </summary>
    internal unsafe static void acfm(void* pContext)
    {
        if (pContext != null)
        {
            acft((ehu*)pContext);
            delete(pContext, 4u);
        }
    }

    internal unsafe static me.__l2.ehn* acfn(me.__l2.ehn* _Val)
    {
        return _Val;
    }

    internal unsafe static void acfo(me.__l2.ehn* _Obj)
    {
        acea(_Obj);
    }

    internal unsafe static me.__l2.ehn* acfp(me.__l2.ehn* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always frees the handle; the holder's memory is deleted only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* acfr(ehu* a, uint flags)
    {
        acft(a);
        if ((flags & 1u) != 0u)
        {
            delete(a, 4u);
        }
        return (void*)a;
    }

    /// <summary>
    /// Gets the completion handler back from the handle stored in a four-byte holder.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SliderSlide.FetchImageCompletionHandler acfs(ehu* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (SliderSlide.FetchImageCompletionHandler)handle.Target;
    }

    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal unsafe static void acft(ehu* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Copies by allocating a new handle to r's target, so both holders can be freed independently.
    /// </summary>
    [SpecialName()]
    internal unsafe static ehu* acfu(ehu* a, ehu* r)
    {
        IntPtr sourcePtr = new IntPtr(*(int*)r);
        IntPtr ptr = default(IntPtr);
        GCHandle sourceHandle = (GCHandle)sourcePtr;
        ptr = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(int*)a = (int)ptr;
        return a;
    }

    /// <summary>
    /// Stores a strong handle to the handler; acft frees it.
    /// </summary>
    internal unsafe static ehu* acfu(ehu* a, SliderSlide.FetchImageCompletionHandler t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)handlePtr;
        return a;
    }

    internal unsafe static me.__l2.ehn* acfv(me.__l2.ehn* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void delete(void* pointer, void* where, je.__clr_placement_new_t placement)
    {
    }

    internal unsafe static void* @new(uint size, void* _Where, je.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// The listener keeps a handle to a WeakReference&lt;Slider&gt; at offset 4. If the Slider has
    /// been collected, TryGetTarget fails and the added slides are dropped. pSlider is not used.
    /// </summary>
    internal unsafe static void acgc(CSliderListener* a, std.SliderSharedPtr* pSlider, std.czj* slides)
    {
        Slider slider = default(Slider);
        WeakReference<Slider> weakReference = acgh((ehw*)((long)a + 4L));
        if (weakReference.TryGetTarget(out slider))
        {
            slider.OnSlidesAdded(slides);
        }
    }

    /// <summary>
    /// Same weak dispatch as acgc, forwarding the removed slides.
    /// </summary>
    internal unsafe static void acgd(CSliderListener* a, std.SliderSharedPtr* pSlider, std.czj* slides)
    {
        Slider slider = default(Slider);
        WeakReference<Slider> weakReference = acgh((ehw*)((long)a + 4L));
        if (weakReference.TryGetTarget(out slider))
        {
            slider.OnSlidesRemoved(slides);
        }
    }

    /// <summary>
    /// Only imageData and pContext reach the Slider; pSlider and pSlide are not used.
    /// </summary>
    internal unsafe static void acge(CSliderListener* a, std.SliderSharedPtr* pSlider, std.ehm* pSlide, std.RetrievedByteVector* imageData, void* pContext)
    {
        Slider slider = default(Slider);
        WeakReference<Slider> weakReference = acgh((ehw*)((long)a + 4L));
        if (weakReference.TryGetTarget(out slider))
        {
            slider.OnThumbnailFetchSucceeded(imageData, pContext);
        }
    }

    /// <summary>
    /// The failure and the context are forwarded only while the Slider is still alive.
    /// </summary>
    internal unsafe static void acgf(CSliderListener* a, std.SliderSharedPtr* pSlider, std.ehm* pSlide, clientsdk.CollaborationFailure* failure, void* pContext)
    {
        Slider slider = default(Slider);
        WeakReference<Slider> weakReference = acgh((ehw*)((long)a + 4L));
        if (weakReference.TryGetTarget(out slider))
        {
            slider.OnThumbnailFetchFailed(failure, pContext);
        }
    }

    /// <summary>
    /// Reads a strong Slider handle such as one written by aceh.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static Slider acgg(eho* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (Slider)handle.Target;
    }

    [SecuritySafeCritical()]
    internal unsafe static global::System.WeakReference<Slider> acgh(ehw* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (global::System.WeakReference<Slider>)handle.Target;
    }

    /// <summary>
    /// Frees the WeakReference handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal unsafe static void acgi(ehw* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// The strong handle keeps the WeakReference object alive for the listener while the Slider
    /// itself stays collectable.
    /// </summary>
    internal unsafe static ehw* acgj(ehw* a, global::System.WeakReference<Slider> t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)handlePtr;
        return a;
    }

    /// <summary>
    /// In this node the slide's ehm is at offset 0 and the Slider handle at offset 8. A new
    /// SliderSlide is created on each call, so repeated calls return distinct wrappers over the
    /// same native slide.
    /// </summary>
    internal unsafe static SliderSlide acgk(Galdevia.ClientServices.mz.__l2.ehx* a)
    {
        std.ehm* slide = (std.ehm*)a;
        return new SliderSlide(slide, acgg((eho*)(checked((IntPtr)unchecked((long)a + 8L)))));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acgn(std.ehm* a)
    {
        return *(int*)a != 0;
    }

    /// <summary>
    /// Zeroes both fields so the holder is empty and holds no control block.
    /// </summary>
    internal unsafe static std.ehp* acgp(std.ehp* a)
    {
        *(int*)a = 0;
        *(int*)((long)a + 4L) = 0;
        return a;
    }

    internal unsafe static clientsdk.ISliderSlide* acgq(std.ehp* a)
    {
        return (clientsdk.ISliderSlide*)(*(int*)a);
    }

    /// <summary>
    /// A null handler yields a null context; see achb.
    /// </summary>
    internal unsafe static void* acgu(SliderSlide.FetchImageCompletionHandler completionHandler)
    {
        return achb(completionHandler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acgw(std.ehm* _Left, void* unused)
    {
        return *(int*)_Left != 0;
    }

    internal unsafe static Galdevia.ClientServices.mz.__l2.ehx* acgz(Galdevia.ClientServices.mz.__l2.ehx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the result of achl, narrowed to four bytes, at offset 36.
    /// </summary>
    internal unsafe static void acha(std.anb* a, Galdevia.ClientServices.mz.__l2.ehx* _Val)
    {
        *(int*)((long)a + 36L) = (int)achl(_Val);
    }

    internal unsafe static void* achb(SliderSlide.FetchImageCompletionHandler pObject)
    {
        void* result;
        if (pObject != null)
        {
            ehu* holder = (ehu*)@new(4u);
            bool constructed = false;
            try
            {
                if (holder != null)
                {
                    IntPtr handlePtr = (IntPtr)GCHandle.Alloc(pObject);
                    *(int*)holder = (int)handlePtr;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(holder, 4u);
                }
            }
            result = holder;
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Calls achi with zero first, then deletes the 16-byte block only when _Dealloc is true.
    /// </summary>
    internal unsafe static void achc(std.ehy* a, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        achi(a, 0u);
        if (_Dealloc)
        {
            delete(a, 16u);
        }
    }

    internal unsafe static void* achd(std.ehy* a)
    {
        return (void*)((long)a + 4L);
    }

    /// <summary>
    /// The value at offset 4 has the same layout as the node read by acgk: the ehm at offset 4 and
    /// the Slider handle at offset 12. The new SliderSlide is returned as object.
    /// </summary>
    internal unsafe static object achf(std.ehy* a)
    {
        std.ehm* slide = (std.ehm*)((long)a + 4L);
        return new SliderSlide(slide, acgg((eho*)((long)a + 4L + 8L)));
    }

    /// <summary>
    /// Returns null whatever _Where is.
    /// </summary>
    internal unsafe static std.ane* achg(std.ehy* a, void* _Where)
    {
        return null;
    }

    /// <summary>
    /// Passes the node embedded at offset 4 to achp.
    /// </summary>
    internal unsafe static std.ane* achh(std.ehy* a, void* _Where)
    {
        Galdevia.ClientServices.mz.__l2.ehx* node = (Galdevia.ClientServices.mz.__l2.ehx*)((long)a + 4L);
        return (std.ane*)achp(node);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool achk(Galdevia.ClientServices.mz.__l2.ehx* _Arg)
    {
        return true;
    }

    /// <summary>
    /// A nonzero pointer in the guard means it still owns a 16-byte block, which is deleted; zero
    /// means nothing is owned.
    /// </summary>
    internal unsafe static void achm(std.oa.__l2._Guard_type* a)
    {
        void* guarded = (void*)(uint)(*(int*)a);
        if (guarded != null)
        {
            delete(guarded, 16u);
        }
    }

    internal unsafe static Galdevia.ClientServices.mz.__l2.ehx* achn(Galdevia.ClientServices.mz.__l2.ehx* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Builds a wrapper the same way as acgk, with the slide at offset 0 and the Slider handle at
    /// offset 8.
    /// </summary>
    internal unsafe static SliderSlide acho(Galdevia.ClientServices.mz.__l2.ehx* _Obj)
    {
        std.ehm* slide = (std.ehm*)_Obj;
        return new SliderSlide(slide, acgg((eho*)(checked((IntPtr)unchecked((long)_Obj + 8L)))));
    }

    internal unsafe static void achq(std.nz.__l2._Guard_type* a)
    {
        void* guarded = (void*)(uint)(*(int*)a);
        if (guarded != null)
        {
            delete(guarded, 16u);
        }
    }

    internal unsafe static Galdevia.ClientServices.mz.__l2.ehx* achs(Galdevia.ClientServices.mz.__l2.ehx* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void* @new(uint size, void* _Where, bf.__clr_placement_new_t placement)
    {
        return _Where;
    }

    /// <summary>
    /// Releases the control block at offset 4 when present.
    /// </summary>
    internal unsafe static void acid(ly.__l2.eia* a)
    {
        uint controlBlock = (uint)(*(int*)((long)a + 4L));
        if (controlBlock != 0u)
        {
            ReleaseSharedControlBlock(controlBlock);
        }
    }

    /// <summary>
    /// Moves both fields and then zeroes _Right, so only a refers to the object and its control
    /// block afterwards.
    /// </summary>
    internal unsafe static std.cdy* ahag(std.cdy* a, std.cdy* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((long)a + 4L) = *(int*)((long)_Right + 4L);
        *(int*)_Right = 0;
        *(int*)((long)_Right + 4L) = 0;
        return a;
    }

    /// <summary>
    /// Makes an empty holder; nullValue is ignored.
    /// </summary>
    internal unsafe static std.cdy* acie(std.cdy* a, void* nullValue)
    {
        *(int*)a = 0;
        *(int*)((long)a + 4L) = 0;
        return a;
    }

    internal unsafe static std.cpm* acif(std.cpm* a)
    {
        *(int*)a = 0;
        *(int*)((long)a + 4L) = 0;
        return a;
    }

    /// <summary>
    /// Returns the stored surface pointer with no null check.
    /// </summary>
    internal unsafe static clientsdk.IWhiteboardSurface* acig(std.cpm* a)
    {
        return (clientsdk.IWhiteboardSurface*)(*(int*)a);
    }

    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal unsafe static void acih(eib* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// A new handle to r's target gives a its own handle that can be freed separately.
    /// </summary>
    [SpecialName()]
    internal unsafe static eib* acii(eib* a, eib* r)
    {
        IntPtr sourcePtr = new IntPtr(*(int*)r);
        IntPtr ptr = default(IntPtr);
        GCHandle sourceHandle = (GCHandle)sourcePtr;
        ptr = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(int*)a = (int)ptr;
        return a;
    }

    /// <summary>
    /// Stores a strong handle to the Whiteboard; acih frees it.
    /// </summary>
    internal unsafe static eib* acii(eib* a, Whiteboard t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)handlePtr;
        return a;
    }

    internal unsafe static std.cpn* acik(std.cpn* a)
    {
        *(int*)a = 0;
        *(int*)((long)a + 4L) = 0;
        return a;
    }

    /// <summary>
    /// True when the stored object pointer is nonzero; the second argument is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acil(std.cdz* _Left, void* unused)
    {
        return *(int*)_Left != 0;
    }

    internal unsafe static clientsdk.IWhiteboard* acim(std.cdz* a)
    {
        return (clientsdk.IWhiteboard*)(*(int*)a);
    }

    /// <summary>
    /// Wraps the handler in an eid holder through acjb.
    /// </summary>
    internal unsafe static void* acio(Whiteboard.WhiteboardCompletionHandler completionHandler)
    {
        return acjb(completionHandler);
    }

    /// <summary>
    /// Passes only the raw surface pointer from offset 0 to adyi; the control block at offset 4 is
    /// not passed.
    /// </summary>
    internal unsafe static std.sx* acip(std.sx* _Out, std.cdy* _Px)
    {
        clientsdk.IWhiteboardSurface* surface = (clientsdk.IWhiteboardSurface*)(*(int*)_Px);
        return adyi(_Out, (void*)surface);
    }

    /// <summary>
    /// Reads the WhiteboardSurface handler from its eic holder, then frees the holder and nulls the
    /// context so it is used once.
    /// </summary>
    internal unsafe static WhiteboardSurface.WhiteboardCompletionHandler aciq(void** pContext)
    {
        WhiteboardSurface.WhiteboardCompletionHandler result = acjc(*pContext);
        acjd(*pContext);
        *pContext = null;
        return result;
    }

    /// <summary>
    /// Compares only the stored object pointers; the control blocks at offset 4 are ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool acir(std.cdy* _Left, std.cdy* _Right)
    {
        return *(int*)_Left == *(int*)_Right;
    }

    /// <summary>
    /// The Whiteboard handler lives in an eid holder, which acjf frees.
    /// </summary>
    internal unsafe static Whiteboard.WhiteboardCompletionHandler acis(void** pContext)
    {
        Whiteboard.WhiteboardCompletionHandler result = acje(*pContext);
        acjf(*pContext);
        *pContext = null;
        return result;
    }

    internal unsafe static std.cdy* acit(std.cdy* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Move like ahag, but nothing is returned.
    /// </summary>
    internal unsafe static void aciu(std.cpm* a, std.cpm* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((long)a + 4L) = *(int*)((long)_Right + 4L);
        *(int*)_Right = 0;
        *(int*)((long)_Right + 4L) = 0;
    }

    internal unsafe static ly.__l2.eia* aciz(ly.__l2.eia* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same construction as achb: a four-byte eid holder with a strong handle, deleted if the
    /// allocation throws, and null for a null handler.
    /// </summary>
    internal unsafe static void* acjb(Whiteboard.WhiteboardCompletionHandler pObject)
    {
        void* result;
        if (pObject != null)
        {
            eid* holder = (eid*)@new(4u);
            bool constructed = false;
            try
            {
                if (holder != null)
                {
                    IntPtr handlePtr = (IntPtr)GCHandle.Alloc(pObject);
                    *(int*)holder = (int)handlePtr;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(holder, 4u);
                }
            }
            result = holder;
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Null is ignored; otherwise the eic handle is freed before the holder is deleted.
    /// </summary>
    internal unsafe static void acjd(void* pContext)
    {
        if (pContext != null)
        {
            acjj((eic*)pContext);
            delete(pContext, 4u);
        }
    }

    /// <summary>
    /// Same as acjd for an eid holder.
    /// </summary>
    internal unsafe static void acjf(void* pContext)
    {
        if (pContext != null)
        {
            acjm((eid*)pContext);
            delete(pContext, 4u);
        }
    }

    /// <summary>
    /// Always frees the handle; the holder's memory is deleted only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* acjg(eic* a, uint flags)
    {
        acjj(a);
        if ((flags & 1u) != 0u)
        {
            delete(a, 4u);
        }
        return (void*)a;
    }

    internal unsafe static void* acjh(eid* a, uint flags)
    {
        acjm(a);
        if ((flags & 1u) != 0u)
        {
            delete(a, 4u);
        }
        return (void*)a;
    }

    /// <summary>
    /// Reads the WhiteboardSurface handler from an eic holder without freeing it.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static WhiteboardSurface.WhiteboardCompletionHandler acji(eic* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (WhiteboardSurface.WhiteboardCompletionHandler)handle.Target;
    }

    /// <summary>
    /// Zeroes the holder after freeing so the freed handle cannot be read again.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal unsafe static void acjj(eic* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Allocates an independent handle to r's target, so the two holders can be freed separately.
    /// </summary>
    [SpecialName()]
    internal unsafe static eic* acjk(eic* a, eic* r)
    {
        IntPtr sourcePtr = new IntPtr(*(int*)r);
        IntPtr ptr = default(IntPtr);
        GCHandle sourceHandle = (GCHandle)sourcePtr;
        ptr = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(int*)a = (int)ptr;
        return a;
    }
}
