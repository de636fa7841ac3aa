/*
 * Implements the low-level memory operations behind several managed conference wrappers, working
 * directly on 32-bit words at fixed byte offsets. Three layouts recur: a three-word vector (first,
 * last, end at offsets 0, 4 and 8), a two-word shared pointer (object at 0, reference-count block
 * at 4), and a one-word slot holding a GCHandle that keeps a managed handler or wrapper alive for
 * native code. Vector growth reserves a buffer (smz or snd, then snf or sni, then sof or sog),
 * copies or constructs elements into it, and uses the dai or daj range guards so that a partly
 * built range can be released. Moving a shared pointer copies both words and zeroes the source, so
 * each reference-count block is released by exactly one owner. The GCHandle helpers allocate,
 * read, duplicate and free handles; every free writes 0 back into the slot.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Hands back self and ignores the second argument, so any code that calls this to take another
    /// allocator's state changes nothing.
    /// </summary>
    internal static unsafe std.bju* smc(std.bju* self, std.bju* _Al)
    {
        return self;
    }
    /// <summary>
    /// Reinterprets the pointer without adding an offset, so a bka has to sit at byte 0 of the bep
    /// it is taken from.
    /// </summary>
    internal static unsafe std.bka* agto(std.bep* self)
    {
        return (std.bka*)(self);
    }
    internal static unsafe std.bka* smd(std.bka* self, std.bka* _Al)
    {
        return self;
    }
    /// <summary>
    /// Assigns nothing and returns self unchanged. Callers can use it as an assignment between
    /// these types because they carry no state that needs copying.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe std.bju* sme(std.bju* self, std.bju* other)
    {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe std.bka* smf(std.bka* self, std.bka* other)
    {
        return self;
    }
    /// <summary>
    /// Same zero-offset reinterpretation as agto, here taking the bju view of a bkp.
    /// </summary>
    internal static unsafe std.bju* agtp(std.bkp* self)
    {
        return (std.bju*)(self);
    }
    internal static unsafe std.bka* agtq(std.bkq* self)
    {
        return (std.bka*)(self);
    }
    internal static unsafe std.bju* smg(std.bju* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Exchange on one pointer-sized word: writes *_New_val into *_Val and returns the value it
    /// replaced. Only 4 bytes are moved, so this relies on 32-bit pointers.
    /// </summary>
    internal static unsafe clientsdk.etVideoLayout* smh(clientsdk.etVideoLayout** _Val, void** _New_val)
    {
        var old = *((int*)_Val);
        *((int*)_Val) = *((int*)_New_val);
        return (clientsdk.etVideoLayout*)(old);
    }
    /// <summary>
    /// Sets up a vector from three existing pointers, reading each one through its double pointer.
    /// The tag and allocator arguments are not used.
    /// </summary>
    internal static unsafe std.bkp* smi(std.bkp* self, std._One_then_variadic_args_t tag, std.bju* _Val1, clientsdk.etVideoLayout** first, clientsdk.etVideoLayout** last, clientsdk.etVideoLayout** end)
    {
        *((int*)self) = (int)(*((int*)(first)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)(last)));
        *((int*)((byte*)self + 8)) = (int)(*((int*)(end)));
        return self;
    }
    /// <summary>
    /// Zeroes first, last and end, which gives an empty vector with no buffer. The release helper
    /// smw sees the zero first word and skips releasing.
    /// </summary>
    internal static unsafe std.bkp* smj(std.bkp* self, std._One_then_variadic_args_t tag, std.bju* _Val1)
    {
        *((int*)self) = (int)(0);
        *((int*)((byte*)self + 4)) = (int)(0);
        *((int*)((byte*)self + 8)) = (int)(0);
        return self;
    }
    internal static unsafe std.beh* sml(std.beh* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Move of a two-word pair. Both words are copied, then the source is zeroed so that only self
    /// later releases the reference-count block at offset 4. Without the zeroing, both objects
    /// would release the same block.
    /// </summary>
    internal static unsafe void smm(std.big* self, std.big* _Right)
    {
        *((int*)self) = (int)(*((int*)(_Right)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Right + 4)));
        *((int*)(_Right)) = (int)(0);
        *((int*)((byte*)_Right + 4)) = (int)(0);
    }
    internal static unsafe std.bei* smo(std.bei* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void smp(std.bih* self, std.bih* _Right)
    {
        *((int*)self) = (int)(*((int*)(_Right)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Right + 4)));
        *((int*)(_Right)) = (int)(0);
        *((int*)((byte*)_Right + 4)) = (int)(0);
    }
    internal static unsafe std.bka* smr(std.bka* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same exchange as smh, here for an 8-byte-element buffer pointer.
    /// </summary>
    internal static unsafe std.wm* sms(std.wm** _Val, void** _New_val)
    {
        var old = *((int*)_Val);
        *((int*)_Val) = *((int*)_New_val);
        return (std.wm*)(old);
    }
    /// <summary>
    /// Counterpart of smi for vectors of 8-byte elements. It copies the three words read through
    /// first, last and end, and ignores the tag and allocator.
    /// </summary>
    internal static unsafe std.bkq* smt(std.bkq* self, std._One_then_variadic_args_t tag, std.bka* _Val1, std.wm** first, std.wm** last, std.wm** end)
    {
        *((int*)self) = (int)(*((int*)(first)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)(last)));
        *((int*)((byte*)self + 8)) = (int)(*((int*)(end)));
        return self;
    }
    internal static unsafe std.bkq* smu(std.bkq* self, std._One_then_variadic_args_t tag, std.bka* _Val1)
    {
        *((int*)self) = (int)(0);
        *((int*)((byte*)self + 4)) = (int)(0);
        *((int*)((byte*)self + 8)) = (int)(0);
        return self;
    }
    /// <summary>
    /// Releases a buffer through sfd only when the first word is nonzero, so an empty or moved-from
    /// object does nothing.
    /// </summary>
    internal static unsafe void smw(std.dag* self)
    {
        uint ptr = (uint)(*((int*)self));
        if (ptr != 0)
        {
            sfd(ptr);
            return;
        }
    }
    /// <summary>
    /// Same conditional release as smw, passing the buffer to sfc.
    /// </summary>
    internal static unsafe void smx(std.dah* self)
    {
        uint ptr = (uint)(*((int*)self));
        if (ptr != 0)
        {
            sfc(ptr);
            return;
        }
    }
    /// <summary>
    /// Stores the three raw pointers as the vector's first, last and end words.
    /// </summary>
    internal static unsafe std.blr* smy(std.blr* self, clientsdk.etVideoLayout* _First, clientsdk.etVideoLayout* _Last, clientsdk.etVideoLayout* _End)
    {
        *((int*)self) = (int)(_First);
        *((int*)((byte*)self + 4)) = (int)(_Last);
        *((int*)((byte*)self + 8)) = (int)(_End);
        return self;
    }
    /// <summary>
    /// Resets all three words to zero, which is the empty state.
    /// </summary>
    internal static unsafe std.blr* smy(std.blr* self)
    {
        *((int*)self) = (int)(0);
        *((int*)((byte*)self + 4)) = (int)(0);
        *((int*)((byte*)self + 8)) = (int)(0);
        return self;
    }
    /// <summary>
    /// Reserve step for 4-byte elements. A capacity above sng's limit of 1073741823 goes to sne
    /// first, and otherwise snf allocates and resets the buffer. For example, _Newcapacity 10
    /// passes the check and snf sets end to buffer + 40.
    /// </summary>
    internal static unsafe void smz(std.beq* self, uint _Newcapacity)
    {
        if (_Newcapacity > sng(self))
        {
            sne();
        }
        snf(self, _Newcapacity);
    }
    internal static unsafe std.bok* snc(std.bok* self, std.wm* _First, std.wm* _Last, std.wm* _End)
    {
        *((int*)self) = (int)(_First);
        *((int*)((byte*)self + 4)) = (int)(_Last);
        *((int*)((byte*)self + 8)) = (int)(_End);
        return self;
    }
    internal static unsafe std.bok* snc(std.bok* self)
    {
        *((int*)self) = (int)(0);
        *((int*)((byte*)self + 4)) = (int)(0);
        *((int*)((byte*)self + 8)) = (int)(0);
        return self;
    }
    /// <summary>
    /// Same reserve step for 8-byte elements, with the lower limit from snj. For example, capacity
    /// 3 gives end = buffer + 24.
    /// </summary>
    internal static unsafe void snd(std.bep* self, uint _Newcapacity)
    {
        if (_Newcapacity > snj(self))
        {
            snh();
        }
        sni(self, _Newcapacity);
    }
    /// <summary>
    /// Takes a fresh buffer from sof and sets both first and last to it, so the vector holds zero
    /// elements. End is buffer + capacity * 4. The old first word is overwritten without being read
    /// here.
    /// </summary>
    internal static unsafe void snf(std.beq* self, uint _Newcapacity)
    {
        var buffer = sof((std.bju*)self, _Newcapacity);
        *((int*)self) = (int)(buffer);
        *((int*)((byte*)self + 4)) = (int)(buffer);
        *((int*)((byte*)self + 8)) = (int)((int)_Newcapacity * 4 + (int)buffer);
    }
    /// <summary>
    /// 1073741823 is the largest count whose byte size at 4 bytes per element (4294967292) still
    /// fits in 32 bits. sof enforces the same bound.
    /// </summary>
    internal static unsafe uint sng(std.beq* self)
    {
        return 1073741823;
    }
    internal static unsafe void sni(std.bep* self, uint _Newcapacity)
    {
        var buffer = sog((std.bka*)self, _Newcapacity);
        *((int*)self) = (int)(buffer);
        *((int*)((byte*)self + 4)) = (int)(buffer);
        *((int*)((byte*)self + 8)) = (int)((int)_Newcapacity * 8 + (int)buffer);
    }
    /// <summary>
    /// 536870911 * 8 = 4294967288 is the largest 8-byte-element byte size that fits in 32 bits. sog
    /// checks this same limit.
    /// </summary>
    internal static unsafe uint snj(std.bep* self)
    {
        return 536870911;
    }
    internal static unsafe uint snk(std.bju* allocator)
    {
        return 1073741823;
    }
    internal static unsafe uint snl(std.bka* allocator)
    {
        return 536870911;
    }
    internal static unsafe std.bju* snm(std.bju* _Arg)
    {
        return _Arg;
    }
    internal static unsafe clientsdk.etVideoLayout** snn(clientsdk.etVideoLayout** _Arg)
    {
        return _Arg;
    }
    internal static unsafe clientsdk.etVideoLayout** sno(clientsdk.etVideoLayout** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies [_First, _Last) to _Dest through soj and returns the end of the copied range. For
    /// example, _First 0x1000 and _Last 0x1010 give 16 bytes, &gt;&gt; 2 gives 4 elements, * 4
    /// gives 16, so the result is _Dest + 16.
    /// </summary>
    internal static unsafe clientsdk.etVideoLayout* snp(clientsdk.etVideoLayout* _First, clientsdk.etVideoLayout* _Last, clientsdk.etVideoLayout* _Dest, std.bju* _Al)
    {
        soj(_First, _Last, _Dest);
        return (clientsdk.etVideoLayout*)((((int)_Last - (int)_First >> 2) * 4) + (int)_Dest);
    }
    /// <summary>
    /// Loads the pointer stored at the iterator's address. snr below does the same.
    /// </summary>
    internal static unsafe clientsdk.etVideoLayout* snq(clientsdk.etVideoLayout** _It)
    {
        return (clientsdk.etVideoLayout*)(*((int*)_It));
    }
    internal static unsafe clientsdk.etVideoLayout* snr(clientsdk.etVideoLayout** _Val)
    {
        return (clientsdk.etVideoLayout*)(*((int*)_Val));
    }
    internal static unsafe std.bka* sns(std.bka* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.wm** snt(std.wm** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.wm** snu(std.wm** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.wm* snw(std.wm** _It)
    {
        return (std.wm*)(*((int*)_It));
    }
    /// <summary>
    /// Allocates room for *_Count 4-byte elements through sof. The allocator argument only selects
    /// the overload.
    /// </summary>
    internal static unsafe clientsdk.etVideoLayout* snx(std.bju* _Al, uint* _Count)
    {
        return sof(_Al, *((uint*)_Count));
    }
    /// <summary>
    /// 8-byte-element counterpart that goes through sog.
    /// </summary>
    internal static unsafe std.wm* sny(std.bka* _Al, uint* _Count)
    {
        return sog(_Al, *((uint*)_Count));
    }
    /// <summary>
    /// Commits a construction guard: the guard's first word is set to its last word and that
    /// pointer is returned. After this the guarded range is empty, so soa releases nothing, and the
    /// caller receives the end of what was built.
    /// </summary>
    internal static unsafe std.wm* snz(std.dai* self)
    {
        var last = *((int*)((byte*)self + 4));
        *((int*)self) = (int)(last);
        return (std.wm*)(last);
    }
    /// <summary>
    /// Rollback for a partly built range of 8-byte shared-pointer elements. It walks from first to
    /// last in 8-byte steps and releases each nonzero reference-count block found at element offset
    /// 4. If first equals last, which is also the state after snz, the loop body never runs.
    /// </summary>
    internal static unsafe void soa(std.dai* self)
    {
        std.wm* current;
        uint refCount;
        std.wm* end;
        end = (std.wm*)(*((int*)((byte*)self + 4)));
        if ((current = (std.wm*)(*((int*)self))) != end)
        {
            do
            {
                refCount = (uint)(*((int*)((byte*)current + 4)));
                if (refCount != 0)
                {
                    ReleaseSharedControlBlock(refCount);
                }
                current = (std.wm*)((byte*)current + 8);
            }
            while (current != end);
        }
    }
    /// <summary>
    /// Starts a guard with both first and last at _Dest, meaning nothing is built yet. The
    /// allocator pointer is kept at offset 8 for som to use.
    /// </summary>
    internal static unsafe std.dai* sob(std.dai* self, std.wm* _Dest, std.bka* _Al_)
    {
        *((int*)self) = (int)(_Dest);
        *((int*)((byte*)self + 4)) = (int)(_Dest);
        *((int*)((byte*)self + 8)) = (int)(_Al_);
        return self;
    }
    /// <summary>
    /// Commit step for the 4-byte-element guard, working like snz.
    /// </summary>
    internal static unsafe clientsdk.etVideoLayout* soc(std.daj* self)
    {
        var last = *((int*)((byte*)self + 4));
        *((int*)self) = (int)(last);
        return (clientsdk.etVideoLayout*)(last);
    }
    /// <summary>
    /// Does nothing, because 4-byte elements hold no reference count that would need releasing on
    /// rollback.
    /// </summary>
    internal static unsafe void sod(std.daj* self)
    {
        return;
    }
    internal static unsafe std.daj* soe(std.daj* self, clientsdk.etVideoLayout* _Dest, std.bju* _Al_)
    {
        *((int*)self) = (int)(_Dest);
        *((int*)((byte*)self + 4)) = (int)(_Dest);
        *((int*)((byte*)self + 8)) = (int)(_Al_);
        return self;
    }
    internal static unsafe clientsdk.etVideoLayout* sof(std.bju* self, uint _Count)
    {
        if (_Count > 1073741823)
        {
            jza();
        }
        var size = _Count << 2;
        void* buffer;
        if (size == 0)
        {
            buffer = null;
        }
        else
        {
            if (size >= 4096)
            {
                buffer = jzb(size);
            }
            else
            {
                buffer = @new(size);
            }
        }
        return (clientsdk.etVideoLayout*)(buffer);
    }
    /// <summary>
    /// Same as sof for 8-byte elements. The cutoff comes at 512 elements, which is 4096 bytes, and
    /// counts above 536870911 reach jza.
    /// </summary>
    internal static unsafe std.wm* sog(std.bka* self, uint _Count)
    {
        if (_Count > 536870911)
        {
            jza();
        }
        var size = _Count << 3;
        void* buffer;
        if (size == 0)
        {
            buffer = null;
        }
        else
        {
            if (size >= 4096)
            {
                buffer = jzb(size);
            }
            else
            {
                buffer = @new(size);
            }
        }
        return (std.wm*)(buffer);
    }
    internal static unsafe clientsdk.etVideoLayout** soh(clientsdk.etVideoLayout** _Arg)
    {
        return _Arg;
    }
    internal static unsafe clientsdk.etVideoLayout* soi(clientsdk.etVideoLayout* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// The byte count is _Last - _First. memmove accepts overlapping source and destination. The
    /// return value points just past the last byte written.
    /// </summary>
    internal static unsafe clientsdk.etVideoLayout* soj(clientsdk.etVideoLayout* _First, clientsdk.etVideoLayout* _Last, clientsdk.etVideoLayout* _Dest)
    {
        var size = (uint)((int)_Last - (int)_First);
        memmove((void*)(_Dest), (void*)(_First), size);
        return (clientsdk.etVideoLayout*)((int)size + (int)_Dest);
    }
    internal static unsafe std.wm** sol(std.wm** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Builds one 8-byte element at the guard's current last position through soq, using the
    /// allocator stored at offset 8, then advances last by 8. soa's rollback covers this element
    /// only after that advance.
    /// </summary>
    internal static unsafe void som(std.dai* self, std.wm* value)
    {
        soq(*((int*)((byte*)self + 8)), *((int*)((byte*)self + 4)), value);
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)self + 4)) + 8);
    }
    internal static unsafe clientsdk.etVideoLayout* son(clientsdk.etVideoLayout* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Stores one 4-byte element by copying the word at value into _Ptr.
    /// </summary>
    internal static unsafe void soo(std.bju* allocator, clientsdk.etVideoLayout* _Ptr, clientsdk.etVideoLayout* value)
    {
        *((int*)_Ptr) = (int)(*((int*)value));
    }
    internal static unsafe std.wm* sop(std.wm* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Placement form: returns _Where and allocates nothing.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, an.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Releases the reference-count block held at offset 4 when it is nonzero.
    /// </summary>
    internal static unsafe void sov(kp.__l2.dal* self)
    {
        uint ptr = (uint)(*((int*)((byte*)self + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    /// <summary>
    /// Frees the object's GCHandle through spe. If bit 0 of flags is set, it also frees the 4-byte
    /// object itself. It returns self in either case.
    /// </summary>
    internal static unsafe void* sow(dan* self, uint flags)
    {
        spe(self);
        if ((flags & 1) != 0)
        {
            delete((void*)(self), 4);
        }
        return ((void*)(self));
    }
    /// <summary>
    /// Sets both the object and reference-count words to zero, which is the empty shared pointer
    /// that spn reports as false.
    /// </summary>
    internal static unsafe std.bel* sen(std.bel* self)
    {
        *((int*)self) = (int)(0);
        *((int*)((byte*)self + 4)) = (int)(0);
        return self;
    }
    internal static unsafe void sox(std.dap* self)
    {
        uint ptr = (uint)(*((int*)((byte*)self + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    /// <summary>
    /// Two-word move like smm, but it returns self so calls can be chained.
    /// </summary>
    internal static unsafe std.dap* agtw(std.dap* self, std.dap* _Right)
    {
        *((int*)self) = (int)(*((int*)(_Right)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Right + 4)));
        *((int*)(_Right)) = (int)(0);
        *((int*)((byte*)_Right + 4)) = (int)(0);
        return self;
    }
    [DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void soz(dao* self)
    {
        // Turns the stored word back into a GCHandle and frees it. The slot is then set to 0 so
        // that it no longer refers to the freed handle.
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        target.Free();
        *((int*)self) = (int)0;
    }
    /// <summary>
    /// Copy: allocates a new handle to the same managed target rather than copying the handle
    /// value. Each copy then owns its own handle, and freeing one leaves the other valid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dao* spa(dao* self, dao* r)
    {
        IntPtr new_inst = new IntPtr(*((int*)r));
        GCHandle target = (GCHandle)new_inst;
        *((int*)self) = (int)((IntPtr)GCHandle.Alloc(target.Target)).ToPointer();
        return self;
    }
    /// <summary>
    /// Allocates a normal GCHandle for t, which keeps the object reachable until the handle is
    /// freed, and stores the handle as a 32-bit word.
    /// </summary>
    internal static unsafe dao* spa(dao* self, Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ConferenceRoomSystemInformation, Galdevia.ClientServices.CallFailureEventArgs> t)
    {
        IntPtr pGchObj = (IntPtr)GCHandle.Alloc(t);
        *((int*)self) = (int)pGchObj.ToPointer();
        return self;
    }
    /// <summary>
    /// Releases the reference-count block at offset 4 of an amf when it is nonzero.
    /// </summary>
    internal static unsafe void spb(std.amf* self)
    {
        uint ptr = (uint)(*((int*)((byte*)self + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    /// <summary>
    /// Two-word move for amf that zeroes _Right and returns self.
    /// </summary>
    internal static unsafe std.amf* agtx(std.amf* self, std.amf* _Right)
    {
        *((int*)self) = (int)(*((int*)(_Right)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Right + 4)));
        *((int*)(_Right)) = (int)(0);
        *((int*)((byte*)_Right + 4)) = (int)(0);
        return self;
    }
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.ConferenceMobileLink.MobileLinkActionCompletionHandler spd(dan* self)
    {
        // Recovers the handle from the slot word and casts its target to the completion handler
        // type. The cast fails if the slot holds some other object.
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        return (Galdevia.ClientServices.ConferenceMobileLink.MobileLinkActionCompletionHandler)target.Target;
    }
    [DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void spe(dan* self)
    {
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        target.Free();
        *((int*)self) = (int)0;
    }
    /// <summary>
    /// Wraps a completion handler in a new handle. sow or spe must free it, or the handler stays
    /// reachable.
    /// </summary>
    internal static unsafe dan* spf(dan* self, Galdevia.ClientServices.ConferenceMobileLink.MobileLinkActionCompletionHandler t)
    {
        IntPtr pGchObj = (IntPtr)GCHandle.Alloc(t);
        *((int*)self) = (int)pGchObj.ToPointer();
        return self;
    }
    [DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void spg(dam* self)
    {
        // Frees the wrapper's handle and zeroes the slot, in the same way as soz.
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        target.Free();
        *((int*)self) = (int)0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dam* sph(dam* self, dam* r)
    {
        // Copy that gives self its own new handle to r's target, in the same way as the first spa
        // overload.
        IntPtr new_inst = new IntPtr(*((int*)r));
        GCHandle target = (GCHandle)new_inst;
        *((int*)self) = (int)((IntPtr)GCHandle.Alloc(target.Target)).ToPointer();
        return self;
    }
    internal static unsafe dam* sph(dam* self, Galdevia.ClientServices.ConferenceMobileLink t)
    {
        IntPtr pGchObj = (IntPtr)GCHandle.Alloc(t);
        *((int*)self) = (int)pGchObj.ToPointer();
        return self;
    }
    /// <summary>
    /// Zeroes both words, giving an empty shared pointer.
    /// </summary>
    internal static unsafe std.daq* spi(std.daq* self)
    {
        *((int*)self) = (int)(0);
        *((int*)((byte*)self + 4)) = (int)(0);
        return self;
    }
    internal static unsafe std.dar* spj(std.dar* self)
    {
        *((int*)self) = (int)(0);
        *((int*)((byte*)self + 4)) = (int)(0);
        return self;
    }
    /// <summary>
    /// Releases the reference-count block at offset 4 when it is set. spl does the same for the dar
    /// layout.
    /// </summary>
    internal static unsafe void spk(std.daq* self)
    {
        uint ptr = (uint)(*((int*)((byte*)self + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void spl(std.dar* self)
    {
        uint ptr = (uint)(*((int*)((byte*)self + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe clientsdk.IConferenceMobileLink* spm(std.bid* self)
    {
        // Returns the object word of the shared pointer without touching its reference count.
        return (clientsdk.IConferenceMobileLink*)(*((int*)self));
    }
    [return:MarshalAs(UnmanagedType.U1)] internal static unsafe bool spn(std.bel* _Left, void* nullValue)
    {
        // The nullValue argument is ignored. The result is true only when the stored object
        // pointer is nonzero.
        return ((*((int*)_Left) == 0) ? (byte)0 : (byte)1) != 0;
    }
    internal static unsafe clientsdk.IConferenceMobileLink* spo(std.bel* self)
    {
        return (clientsdk.IConferenceMobileLink*)(*((int*)self));
    }
    /// <summary>
    /// Aliasing move: self receives _Px as its object pointer but takes _Right's reference-count
    /// block, and _Right is zeroed. The count that is later released therefore belongs to whatever
    /// _Right pointed at, not necessarily to _Px.
    /// </summary>
    internal static unsafe std.bel* spq(std.bel* self, std.bel* _Right, clientsdk.IConferenceMobileLink* _Px)
    {
        *((int*)self) = (int)(_Px);
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Right + 4)));
        *((int*)(_Right)) = (int)(0);
        *((int*)((byte*)_Right + 4)) = (int)(0);
        return self;
    }
    internal static unsafe std.dap* spt(std.dap* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Two-word move that zeroes _Right. spx below is the same for dar.
    /// </summary>
    internal static unsafe void spu(std.daq* self, std.daq* _Right)
    {
        *((int*)self) = (int)(*((int*)(_Right)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Right + 4)));
        *((int*)(_Right)) = (int)(0);
        *((int*)((byte*)_Right + 4)) = (int)(0);
    }
    internal static unsafe std.amf* spw(std.amf* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void spx(std.dar* self, std.dar* _Right)
    {
        *((int*)self) = (int)(*((int*)(_Right)));
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Right + 4)));
        *((int*)(_Right)) = (int)(0);
        *((int*)((byte*)_Right + 4)) = (int)(0);
    }
    internal static unsafe std.dat* sqd(std.dat* self, Galdevia.ClientServices.CMobileLinkDiscoverDataReturnListener* _Ptr_)
    {
        *((int*)self) = (int)(_Ptr_);
        return self;
    }
    internal static unsafe void sqh(std.das* self)
    {
        return;
    }
    internal static unsafe kp.__l2.dal* sqi(kp.__l2.dal* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same aliasing move as spq, writing into a bid and returning nothing.
    /// </summary>
    internal static unsafe void sqk(std.bid* self, std.bel* _Other, clientsdk.IConferenceMobileLink* _Px)
    {
        *((int*)self) = (int)(_Px);
        *((int*)((byte*)self + 4)) = (int)(*((int*)((byte*)_Other + 4)));
        *((int*)(_Other)) = (int)(0);
        *((int*)((byte*)_Other + 4)) = (int)(0);
    }
    /// <summary>
    /// Puts the object and reference-count pointers in place without changing any count, so the
    /// caller hands over ownership of one reference.
    /// </summary>
    internal static unsafe void sqm(std.dap* self, Galdevia.ClientServices.CMobileLinkDiscoverDataReturnListener* _Px, std._Ref_count_base* _Rx)
    {
        *((int*)self) = (int)(_Px);
        *((int*)((byte*)self + 4)) = (int)(_Rx);
    }
    /// <summary>
    /// In this 16-byte block the embedded pair starts at offset 4, which puts its reference-count
    /// word at offset 8. That count is released when nonzero, and the block is freed only when
    /// _Dealloc is true.
    /// </summary>
    internal static unsafe void sqn(std.dau* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        uint ptr = (uint)(*((int*)((byte*)self + 4 + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
        }
        if (_Dealloc)
        {
            delete((void*)(self), 16);
        }
    }
    internal static unsafe void* sqo(std.dau* self)
    {
        // Returns the address of the embedded storage at offset 4, past the block's first word.
        return ((void*)((byte*)self + 4));
    }
    internal static unsafe void sqq(std.dau* self)
    {
        // Passes that embedded object at offset 4 to sot.
        sot((kp.__l2.dal*)((byte*)self + 4));
    }
    /// <summary>
    /// Same cleanup as sqn, but the free is chosen by bit 0 of flags, and self is returned.
    /// </summary>
    internal static unsafe void* sqt(std.dau* self, uint flags)
    {
        uint ptr = (uint)(*((int*)((byte*)self + 4 + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
        }
        if ((flags & 1) != 0)
        {
            delete((void*)(self), 16);
        }
        return ((void*)(self));
    }
    internal static unsafe void squ(std.dau* self)
    {
        // Releases only the embedded reference count at offset 8 and never frees the block.
        uint ptr = (uint)(*((int*)((byte*)self + 4 + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    [return:MarshalAs(UnmanagedType.U1)] internal static unsafe bool sqv(kp.__l2.dal* _Arg)
    {
        // Returns true whatever the argument.
        return true;
    }
    internal static unsafe kp.__l2.dal* sqx(kp.__l2.dal* _Val)
    {
        return _Val;
    }
    internal static unsafe void sqy(kp.__l2.dal* _Obj)
    {
        // Calls sot on _Obj in place and frees no storage.
        sot(_Obj);
    }
    internal static unsafe kp.__l2.dal* sqz(kp.__l2.dal* _Arg)
    {
        return _Arg;
    }
    internal static unsafe kp.__l2.dal* srb(kp.__l2.dal* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Placement delete: nothing was allocated, so there is nothing to free.
    /// </summary>
    internal static unsafe void delete(void* memory, void* _Where, bd.__clr_placement_new_t tag)
    {
    }
    internal static unsafe void* @new(uint size, void* _Where, bd.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal static unsafe void sre(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink, std.bos* roomSystemList)
    {
        // Each listener callback here does only one thing: it releases the reference count of the
        // shared pointer it received by value, whose block is at pMobileLink + 4. The room-system
        // list and the other arguments are not read. The callbacks from srf to srp below do the
        // same.
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void srf(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink, std.bos* roomSystemList)
    {
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void srg(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink, std.bos* roomSystemList)
    {
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void srh(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink)
    {
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void srj(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink, void* pContext)
    {
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void srm(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink, void* pContext)
    {
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void sro(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink, [MarshalAs(UnmanagedType.U1)] bool bEndedRemotely)
    {
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    internal static unsafe void srp(clientsdk.CEmptyConferenceMobileLinkListener* self, std.bel* pMobileLink, [MarshalAs(UnmanagedType.U1)] bool bResult, void* pContext)
    {
        uint ptr = (uint)(*((int*)((byte*)pMobileLink + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.ConferenceMobileLink ssf(dam* self)
    {
        // Reads the slot's handle and casts its target to the conference wrapper type.
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        return (Galdevia.ClientServices.ConferenceMobileLink)target.Target;
    }
    [System.Security.SecuritySafeCritical()]
    internal static unsafe WeakReference<Galdevia.ClientServices.ConferenceMobileLink> ssg(daw* self)
    {
        // Returns the weak-reference object kept alive by the handle. ssh below is identical.
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        return (WeakReference<Galdevia.ClientServices.ConferenceMobileLink>)target.Target;
    }
    [System.Security.SecuritySafeCritical()]
    internal static unsafe WeakReference<Galdevia.ClientServices.ConferenceMobileLink> ssh(daw* self)
    {
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        return (WeakReference<Galdevia.ClientServices.ConferenceMobileLink>)target.Target;
    }
    [DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void ssi(daw* self)
    {
        // Frees the weak-reference handle and zeroes the slot.
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        target.Free();
        *((int*)self) = (int)0;
    }
    internal static unsafe daw* ssj(daw* self, System.WeakReference<Galdevia.ClientServices.ConferenceMobileLink> t)
    {
        // Keeps the weak-reference object itself alive through a normal handle. The wrapper it
        // refers to can still be collected.
        IntPtr pGchObj = (IntPtr)GCHandle.Alloc(t);
        *((int*)self) = (int)pGchObj.ToPointer();
        return self;
    }
    internal static unsafe void* @new(uint size, void* _Where, jx.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal static unsafe void sso(ma.__l2.day* self)
    {
        // Releases the reference-count block at offset 4 when it is nonzero.
        uint ptr = (uint)(*((int*)((byte*)self + 4)));
        if (ptr != 0)
        {
            ReleaseSharedControlBlock(ptr);
            return;
        }
    }
    /// <summary>
    /// Frees the subscription handler's handle through ssv, then frees the 4-byte object if flags
    /// bit 0 is set.
    /// </summary>
    internal static unsafe void* ssp(dba* self, uint flags)
    {
        ssv(self);
        if ((flags & 1) != 0)
        {
            delete((void*)(self), 4);
        }
        return ((void*)(self));
    }
    /// <summary>
    /// Same pattern for the unsubscription handler, freeing its handle through sss.
    /// </summary>
    internal static unsafe void* ssq(dbb* self, uint flags)
    {
        sss(self);
        if ((flags & 1) != 0)
        {
            delete((void*)(self), 4);
        }
        return ((void*)(self));
    }
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.ConferenceSlideViewer.ConferenceSlideViewerUnsubscriptionCompletionHandler ssr(dbb* self)
    {
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        return (Galdevia.ClientServices.ConferenceSlideViewer.ConferenceSlideViewerUnsubscriptionCompletionHandler)target.Target;
    }
    [DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void sss(dbb* self)
    {
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        target.Free();
        *((int*)self) = (int)0;
    }
    internal static unsafe dbb* sst(dbb* self, Galdevia.ClientServices.ConferenceSlideViewer.ConferenceSlideViewerUnsubscriptionCompletionHandler t)
    {
        // Allocates a handle for the unsubscription handler, which sss later frees.
        IntPtr pGchObj = (IntPtr)GCHandle.Alloc(t);
        *((int*)self) = (int)pGchObj.ToPointer();
        return self;
    }
    [System.Security.SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.ConferenceSlideViewer.ConferenceSlideViewerSubscriptionCompletionHandler ssu(dba* self)
    {
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        return (Galdevia.ClientServices.ConferenceSlideViewer.ConferenceSlideViewerSubscriptionCompletionHandler)target.Target;
    }
    [DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void ssv(dba* self)
    {
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        target.Free();
        *((int*)self) = (int)0;
    }
    internal static unsafe dba* ssw(dba* self, Galdevia.ClientServices.ConferenceSlideViewer.ConferenceSlideViewerSubscriptionCompletionHandler t)
    {
        // Allocates a handle for the subscription handler, which ssv later frees.
        IntPtr pGchObj = (IntPtr)GCHandle.Alloc(t);
        *((int*)self) = (int)pGchObj.ToPointer();
        return self;
    }
    [return:MarshalAs(UnmanagedType.U1)] internal static unsafe bool ssx(std.dbc* self, std.dbc* _Right)
    {
        // Compares only the element pointers. Two iterators are unequal exactly when they point at
        // different addresses.
        return ((*((int*)self) != *((int*)_Right)) ? (byte)1 : (byte)0) != 0;
    }
    internal static unsafe std.dbc* ssy(std.dbc* self)
    {
        *((int*)self) = (int)(*((int*)self) + 48);
        return self;
    }
    internal static unsafe clientsdk.ConferenceSlideInformation* ssz(std.dbc* self)
    {
        // Returns the element address the iterator currently holds.
        return (clientsdk.ConferenceSlideInformation*)(*((int*)self));
    }
    [DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void sta(daz* self)
    {
        // Frees the slide-viewer handle and zeroes the slot.
        IntPtr new_inst = new IntPtr(*((int*)self));
        GCHandle target = (GCHandle)new_inst;
        target.Free();
        *((int*)self) = (int)0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe daz* stb(daz* self, daz* r)
    {
        // Copy that allocates a separate handle to the same viewer.
        IntPtr new_inst = new IntPtr(*((int*)r));
        GCHandle target = (GCHandle)new_inst;
        *((int*)self) = (int)((IntPtr)GCHandle.Alloc(target.Target)).ToPointer();
        return self;
    }
    internal static unsafe daz* stb(daz* self, Galdevia.ClientServices.ConferenceSlideViewer t)
    {
        IntPtr pGchObj = (IntPtr)GCHandle.Alloc(t);
        *((int*)self) = (int)pGchObj.ToPointer();
        return self;
    }
    internal static unsafe std.dbd* stc(std.ben* self, std.dbd* result)
    {
        *((int*)(result)) = (int)(*((int*)((byte*)self + 4)));
        return result;
    }
    internal static unsafe std.dbd* ste(std.ben* self, std.dbd* result)
    {
        *((int*)(result)) = (int)(*((int*)self));
        return result;
    }
    internal static unsafe void stf(std.ben* self)
    {
        // Hands the container to stj.
        stj(self);
    }
    internal static unsafe std.dbd* stg(std.dbd* self, clientsdk.ConferenceSlideInformation* slide, std._Container_base0* container)
    {
        *((int*)self) = (int)(slide);
        return self;
    }
}
