/*
 * Reads and writes native objects as raw 32-bit words at fixed byte offsets, so that managed code
 * can drive native whiteboard shape data. GCHandle slots keep a managed handler, surface or weak
 * whiteboard reference in their first four bytes: Construct stores the handle, the getters read
 * its Target and Free releases it and zeroes the slot. A slot must be constructed before it is
 * read or freed, and freed only once. Vectors are held as three pointers (first, last, end) over
 * 12-byte or 8-byte elements. Two-word holders pair an object pointer with a storage word that is
 * passed to ReleaseSharedControlBlock when it is non-zero.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// GCHandle.Alloc makes a strong handle, so the target stays reachable until that handle is
    /// freed; the handle's value is kept as a 32-bit int in the first word of self.
    /// </summary>
    internal static unsafe eic* Construct(eic* self, Galdevia.ClientServices.WhiteboardSurface.WhiteboardCompletionHandler target)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.Whiteboard.WhiteboardCompletionHandler GetHandler(eid* self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        return (Galdevia.ClientServices.Whiteboard.WhiteboardCompletionHandler)handle.Target;
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void Free(eid* self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe eid* Construct(eid* self, eid* other)
    {
        System.IntPtr otherValue = new System.IntPtr(*(int*)other);
        System.IntPtr handle;
        System.Runtime.InteropServices.GCHandle otherHandle = (System.Runtime.InteropServices.GCHandle)otherValue;
        handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(otherHandle.Target);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Same storage as the eic overload, but for the handler type from the Whiteboard class; the
    /// result is read back with GetHandler and released with Free.
    /// </summary>
    internal static unsafe eid* Construct(eid* self, Galdevia.ClientServices.Whiteboard.WhiteboardCompletionHandler target)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// The member embedded at byte 4 holds its storage word at its own offset 4 (byte 8 of self).
    /// That word is released when non-zero, and only then, if _Dealloc is set, is the 16-byte
    /// object freed, because the word sits inside self.
    /// </summary>
    internal static unsafe void Destroy(std.eie* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        ly.__l2.eia* allocator = (ly.__l2.eia*)((byte*)self + 4);
        uint storage = (uint)*(int*)((byte*)allocator + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
        if (_Dealloc)
        {
            delete((void*)self, 16u);
        }
    }

    /// <summary>
    /// Returns the address of the member embedded at byte 4, the same member that the Destroy
    /// overloads read their storage word from.
    /// </summary>
    internal static unsafe void* GetAllocator(std.eie* self)
    {
        return (void*)((byte*)self + 4);
    }

    internal static unsafe void DestroyAllocator(std.eie* self)
    {
        acib((ly.__l2.eia*)((byte*)self + 4));
    }

    /// <summary>
    /// Bit 0 of flags decides whether the 16-byte block is freed. Self is returned in both cases,
    /// so a caller that set bit 0 must not use the returned pointer.
    /// </summary>
    internal static unsafe void* ScalarDeletingDestroy(std.eie* self, uint flags)
    {
        ly.__l2.eia* allocator = (ly.__l2.eia*)((byte*)self + 4);
        uint storage = (uint)*(int*)((byte*)allocator + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    /// <summary>
    /// Releases the storage word only; the object's own memory stays with the caller.
    /// </summary>
    internal static unsafe void Destroy(std.eie* self)
    {
        ly.__l2.eia* allocator = (ly.__l2.eia*)((byte*)self + 4);
        uint storage = (uint)*(int*)((byte*)allocator + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    /// <summary>
    /// The argument is never read; every pair is reported as interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAlwaysEqual(ly.__l2.eia* _Arg)
    {
        return true;
    }

    /// <summary>
    /// The pointer itself carries the value, so this Move, and the Forward and AddressOf overloads
    /// below, return their argument unchanged.
    /// </summary>
    internal static unsafe ly.__l2.eia* Move(ly.__l2.eia* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyAllocator(ly.__l2.eia* _Obj)
    {
        acib(_Obj);
    }

    internal static unsafe ly.__l2.eia* Forward(ly.__l2.eia* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ly.__l2.eia* AddressOf(ly.__l2.eia* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The memory was placed by the caller, so releasing a placed object frees nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, iq.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(uint size, void* _Where, iq.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Math.Abs returns NaN for NaN and positive infinity for either infinity.
    /// </summary>
    internal static double abs(double _Xx)
    {
        return System.Math.Abs(_Xx);
    }

    internal static unsafe void* @new(uint size, void* _Where, bx.__clr_placement_new_t tag)
    {
        return _Where;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe Galdevia.ClientServices.Whiteboard GetWhiteboard(eib* self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        return (Galdevia.ClientServices.Whiteboard)handle.Target;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.Whiteboard> GetWhiteboardReference(eif* self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        return (System.WeakReference<Galdevia.ClientServices.Whiteboard>)handle.Target;
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void Free(eif* self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// The handle is strong to the WeakReference object, not to the whiteboard it points at.
    /// </summary>
    internal static unsafe eif* Construct(eif* self, System.WeakReference<Galdevia.ClientServices.Whiteboard> target)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    internal static unsafe void* @new(uint size, void* _Where, jf.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// A point is two ints, X at byte 0 and Y at byte 4, eight bytes in total, which matches the
    /// 8-byte stride the eis vector uses.
    /// </summary>
    internal static unsafe clientsdk.CPoint* Construct(clientsdk.CPoint* self, int nX, int nY)
    {
        *(int*)self = nX;
        *((int*)self + 1) = nY;
        return self;
    }

    /// <summary>
    /// Assigns through jpk to the string embedded at byte 4.
    /// </summary>
    internal static unsafe void SetGroupId(clientsdk.IAbstractShape* self, std.StlString* m_s_group_id)
    {
        jpk((std.StlString*)((byte*)self + 4), m_s_group_id);
    }

    /// <summary>
    /// Shape fields sit at fixed offsets: id at 28, a 16-bit width at 32, selection status at 44, a
    /// flag byte at 48 and the name string at 52.
    /// </summary>
    internal static unsafe uint GetId(clientsdk.IAbstractShape* self)
    {
        return (uint)*(int*)((byte*)self + 28);
    }

    internal static unsafe ushort GetWidth(clientsdk.IAbstractShape* self)
    {
        return *(ushort*)((byte*)self + 32);
    }

    /// <summary>
    /// Returns a pointer into the shape, not a copy, so it is valid only while the shape lives.
    /// </summary>
    internal static unsafe std.StlString* GetName(clientsdk.IAbstractShape* self)
    {
        return (std.StlString*)((byte*)self + 52);
    }

    /// <summary>
    /// The stored int is cast without any range check, so a value outside the enum's named members
    /// comes through unchanged.
    /// </summary>
    internal static unsafe clientsdk.IAbstractShape.etSelectionStatus GetSelectionStatus(clientsdk.IAbstractShape* self)
    {
        return (clientsdk.IAbstractShape.etSelectionStatus)(*(int*)((byte*)self + 44));
    }

    internal static unsafe void SetSelectionStatus(clientsdk.IAbstractShape* self, clientsdk.IAbstractShape.etSelectionStatus m_e_status)
    {
        *(int*)((byte*)self + 44) = (int)m_e_status;
    }

    /// <summary>
    /// Any non-zero byte counts as true. CCircle keeps its flag at 116 and CShape at 128, so the
    /// overload has to match the object's real type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagged(clientsdk.IAbstractShape* self)
    {
        return *((byte*)self + 48) != 0;
    }

    /// <summary>
    /// The holder is two words, the object pointer and then a storage word, as InitEmpty and
    /// MoveInto show; Front returns the first word, which is null for an empty holder.
    /// </summary>
    internal static unsafe clientsdk.IAbstractShape* Front(std.cpl* self)
    {
        return (clientsdk.IAbstractShape*)*(int*)self;
    }

    internal static unsafe std.cpl* InitEmpty(std.cpl* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        return self;
    }

    internal static unsafe void* @new(uint size, void* _Where, fd.__clr_placement_new_t tag)
    {
        return _Where;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagged(clientsdk.CCircle* self)
    {
        return *((byte*)self + 116) != 0;
    }

    internal static unsafe void* @new(uint size, void* _Where, ex.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The lock sits at byte 100 and the point vector begins at byte 104 of the shape.
    /// </summary>
    internal static unsafe clientsdk.CSyncLock* GetLock(clientsdk.CShape* self)
    {
        return (clientsdk.CSyncLock*)((byte*)self + 100);
    }

    internal static unsafe std.eig* GetPoints(clientsdk.CShape* self)
    {
        return (std.eig*)((byte*)self + 104);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagged(clientsdk.CShape* self)
    {
        return *((byte*)self + 128) != 0;
    }

    /// <summary>
    /// Iterators are a single address word, so comparing iterators compares addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreNotEqual(std.eih* self, std.eih* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe std.eii* Dereference(std.eih* self)
    {
        return (std.eii*)*(int*)self;
    }

    /// <summary>
    /// Elements are 12 bytes wide: with first at 0x1000 and last at 0x1024, (36) / 12 gives 3.
    /// </summary>
    internal static unsafe uint Size(std.eig* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 12);
    }

    internal static unsafe std.eih* End(std.eig* self, std.eih* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Begin copies first into the iterator and End copies last; walking from one to the other with
    /// Increment visits each element.
    /// </summary>
    internal static unsafe std.eih* Begin(std.eig* self, std.eih* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void PushBack(std.eig* self, std.eii* _Val)
    {
        EmplaceBack(self, _Val);
    }

    internal static unsafe void Destroy(std.eig* self)
    {
        acmv(self);
    }

    /// <summary>
    /// The three words are first, last and end of capacity; all zero is the empty vector with no
    /// buffer.
    /// </summary>
    internal static unsafe std.eig* InitEmpty(std.eig* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(std.eih* self, std.eih* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Advances by one 12-byte element.
    /// </summary>
    internal static unsafe std.eih* Increment(std.eih* self)
    {
        *(int*)self = *(int*)self + 12;
        return self;
    }

    /// <summary>
    /// The container argument is not stored; the iterator keeps only the element address.
    /// </summary>
    internal static unsafe std.eih* Construct(std.eih* self, std.eii* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe void VerifyCompatible(std.eih* self, std.eih* _Right)
    {
    }

    /// <summary>
    /// The allocator has no state and shares self's address, so a cast is enough.
    /// </summary>
    internal static unsafe std.eij* GetAllocator(std.eig* self)
    {
        return (std.eij*)self;
    }

    internal static unsafe std.eij* GetAllocator(std.eik* self)
    {
        return (std.eij*)self;
    }

    internal static unsafe std.eil* Forward(std.eil* _Val)
    {
        return _Val;
    }

    internal static unsafe std.eii* Forward(std.eii* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// If last has not reached end there is room, and acnl builds the value at last; otherwise acnm
    /// gets the insertion position and the value. The new element is returned in both cases.
    /// </summary>
    internal static unsafe std.eii* EmplaceBack(std.eig* self, std.eii* value)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        if ((int)last != *(int*)((byte*)self + 8))
        {
            return acnl(self, value);
        }
        return acnm(self, last, value);
    }

    internal static unsafe std.eik* Construct(std.eik* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        return self;
    }

    /// <summary>
    /// The 12-byte elements need no cleanup, so a released range is left untouched.
    /// </summary>
    internal static unsafe void DestroyRange(std.eii* _First, std.eii* _Last, std.eij* _Al)
    {
    }

    internal static unsafe std.eil* InitEmpty(std.eil* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        return self;
    }

    internal static unsafe std.eij* Forward(std.eij* self)
    {
        return self;
    }

    internal static unsafe clientsdk.CPoint* Forward(clientsdk.CPoint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.eii* Move(std.eii* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void OrphanRange(std.eig* self, std.eii* first, std.eii* last)
    {
    }

    /// <summary>
    /// Grows by half again: capacity 10 gives half 5 and geometric 15, so a request for 11 returns
    /// 15 and one for 20 returns 20; capacity 0 returns the requested size. The first check stops
    /// capacity + half from going past MaxSize.
    /// </summary>
    internal static unsafe uint CalculateGrowth(std.eig* self, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 12);
        uint geometric, half;
        uint maxSize = MaxSize(self);
        half = capacity >> 1;
        if (capacity > maxSize - half)
        {
            return maxSize;
        }
        geometric = half + capacity;
        uint result;
        if (geometric >= _Newsize)
        {
            result = geometric;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    /// <summary>
    /// 357913941 × 12 = 4294967292 still fits in 32 bits, while one more element needs 4294967304
    /// bytes.
    /// </summary>
    internal static unsafe uint MaxSize(std.eig* self)
    {
        return 357913941u;
    }

    internal static unsafe std.eij* GetConstAllocator(std.eig* self)
    {
        return (std.eij*)self;
    }

    /// <summary>
    /// Counts whole 12-byte slots between first and the end of capacity.
    /// </summary>
    internal static unsafe uint Capacity(std.eig* self)
    {
        return (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 12);
    }

    internal static unsafe uint MaxSize(std.eij* allocator)
    {
        return 357913941u;
    }

    internal static unsafe std.eij* GetConstAllocator(std.eik* self)
    {
        return (std.eij*)self;
    }

    internal static unsafe std.eii* Allocate(std.eij* _Al, uint* _Count)
    {
        return Allocate(_Al, *_Count);
    }

    internal static unsafe std.eii* Unfancy(std.eii* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The bytes are copied as they are, and the return value is the end of the copied range: a
    /// 36-byte source returns _Dest + 36.
    /// </summary>
    internal static unsafe std.eii* UninitializedMove(std.eii* _First, std.eii* _Last, std.eii* _Dest, std.eij* _Al)
    {
        CopyTrivially(_First, _Last, _Dest);
        return (std.eii*)((byte*)_Dest + ((byte*)_Last - (byte*)_First) / 12 * 12);
    }

    internal static unsafe std.eii* Unwrap(std.eii** _It)
    {
        return (std.eii*)*(int*)_It;
    }

    /// <summary>
    /// The guard's words are (first, current, allocator). Copying current into first makes the
    /// range between them empty, and the end of the built range is returned.
    /// </summary>
    internal static unsafe std.eii* Release(std.ein* self)
    {
        int last = *(int*)((byte*)self + 4);
        *(int*)self = last;
        return (std.eii*)last;
    }

    internal static unsafe void Destroy(std.ein* self)
    {
    }

    /// <summary>
    /// Both range words start at _Dest, so the guarded range begins empty; the allocator pointer
    /// goes to byte 8.
    /// </summary>
    internal static unsafe std.ein* Construct(std.ein* self, std.eii* _Dest, std.eij* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe std.eii* Allocate(std.eij* self, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }
        uint byteCount = _Count * 12u;
        void* memory;
        if (byteCount == 0u)
        {
            memory = null;
        }
        else if (byteCount >= 4096u)
        {
            memory = jzb(byteCount);
        }
        else
        {
            memory = @new(byteCount);
        }
        return (std.eii*)memory;
    }

    internal static unsafe std.eii* AddressOf(std.eii* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// memmove allows overlapping ranges. An empty range copies 0 bytes and returns _Dest.
    /// </summary>
    internal static unsafe std.eii* CopyTrivially(std.eii* _First, std.eii* _Last, std.eii* _Dest)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (std.eii*)((byte*)_Dest + (int)byteCount);
    }

    internal static unsafe std.eii* Dereference(std.eii** _Val)
    {
        return (std.eii*)*(int*)_Val;
    }

    internal static unsafe void* @new(uint size, void* _Where, ac.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* @new(uint size, void* _Where, gn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The storage word is the second word and is released only when non-zero; the first word is
    /// left as it is.
    /// </summary>
    internal static unsafe void FreeStorage(lt.__l2.eiq* self)
    {
        uint storage = (uint)*(int*)((byte*)self + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    /// <summary>
    /// Only the first word, the object pointer, is tested; a zero word means empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasElements(std.eit* self)
    {
        return *(int*)self != 0;
    }

    internal static unsafe void FreeStorage(std.eit* self)
    {
        uint storage = (uint)*(int*)((byte*)self + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasElements(std.eiu* self)
    {
        return *(int*)self != 0;
    }

    internal static unsafe void FreeStorage(std.eiu* self)
    {
        uint storage = (uint)*(int*)((byte*)self + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasElements(std.cdx* self)
    {
        return *(int*)self != 0;
    }

    /// <summary>
    /// Copies both words and then zeroes the source, so only self goes on to release the storage.
    /// </summary>
    internal static unsafe std.cdx* MoveConstruct(std.cdx* self, std.cdx* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasElements(std.eiv* self)
    {
        return *(int*)self != 0;
    }

    internal static unsafe void FreeStorage(std.eiv* self)
    {
        uint storage = (uint)*(int*)((byte*)self + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    internal static unsafe void PushBack(std.eis* self, clientsdk.CPoint* _Val)
    {
        EmplaceBack(self, _Val);
    }

    internal static unsafe void Destroy(std.eis* self)
    {
        acpl(self);
    }

    /// <summary>
    /// All three words are read from _Right and zeroed before being written to self. _Right is left
    /// an empty vector, and self is written without being read, so it must not already own a
    /// buffer.
    /// </summary>
    internal static unsafe std.eis* MoveConstruct(std.eis* self, std.eis* _Right)
    {
        clientsdk.CPoint* first, last;
        clientsdk.CPoint* end = (clientsdk.CPoint*)*(int*)((byte*)_Right + 8);
        *(int*)((byte*)_Right + 8) = 0;
        last = (clientsdk.CPoint*)*(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = 0;
        first = (clientsdk.CPoint*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)self = (int)first;
        *(int*)((byte*)self + 4) = (int)last;
        *(int*)((byte*)self + 8) = (int)end;
        return self;
    }

    /// <summary>
    /// Points are 8 bytes, so the count is (last - first) &gt;&gt; 3: 24 bytes gives 3 points. Self
    /// is zeroed first so acqm starts from an empty vector.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.eis* Construct(std.eis* self, std.eis* _Right)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        int* last = (int*)((byte*)_Right + 4);
        acqm(self, (uint)((*last - *(int*)_Right) >> 3), (clientsdk.CPoint**)_Right, (clientsdk.CPoint**)last);
        return self;
    }

    internal static unsafe std.eis* Construct(std.eis* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void Free(eir* self)
    {
        System.IntPtr handleValue = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe eir* Construct(eir* self, eir* other)
    {
        System.IntPtr otherValue = new System.IntPtr(*(int*)other);
        System.IntPtr handle;
        System.Runtime.InteropServices.GCHandle otherHandle = (System.Runtime.InteropServices.GCHandle)otherValue;
        handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(otherHandle.Target);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    internal static unsafe eir* Construct(eir* self, Galdevia.ClientServices.WhiteboardSurface target)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)target);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Each typed holder has the same two words; Front for eix returns a text object, for eiy a
    /// circle and for eiz a shape.
    /// </summary>
    internal static unsafe void FreeStorage(std.eix* self)
    {
        uint storage = (uint)*(int*)((byte*)self + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    internal static unsafe clientsdk.CWhiteboardText* Front(std.eix* self)
    {
        return (clientsdk.CWhiteboardText*)*(int*)self;
    }

    internal static unsafe void FreeStorage(std.eiy* self)
    {
        uint storage = (uint)*(int*)((byte*)self + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    internal static unsafe clientsdk.CCircle* Front(std.eiy* self)
    {
        return (clientsdk.CCircle*)*(int*)self;
    }

    internal static unsafe void FreeStorage(std.eiz* self)
    {
        uint storage = (uint)*(int*)((byte*)self + 4);
        if (storage != 0u)
        {
            ReleaseSharedControlBlock(storage);
        }
    }

    internal static unsafe clientsdk.CShape* Front(std.eiz* self)
    {
        return (clientsdk.CShape*)*(int*)self;
    }

    internal static unsafe std.eja* GetAllocator(std.eis* self)
    {
        return (std.eja*)self;
    }

    internal static unsafe std.eja* GetConstAllocator(std.eis* self)
    {
        return (std.eja*)self;
    }

    /// <summary>
    /// The allocator has no state, so _Al is ignored and self is returned.
    /// </summary>
    internal static unsafe std.eja* ConvertAllocator(std.eja* self, std.eja* _Al)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.eja* Construct(std.eja* self, std.eja* other)
    {
        return self;
    }

    internal static unsafe std.eja* GetAllocator(std.ejc* self)
    {
        return (std.eja*)self;
    }

    internal static unsafe std.eja* GetConstAllocator(std.ejc* self)
    {
        return (std.eja*)self;
    }

    /// <summary>
    /// nullValue is never read; only the first word is compared with zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotNull(std.cdy* _Left, void* nullValue)
    {
        return *(int*)_Left != 0;
    }

    internal static unsafe clientsdk.IWhiteboardSurface* Front(std.cdy* self)
    {
        return (clientsdk.IWhiteboardSurface*)*(int*)self;
    }

    /// <summary>
    /// A null handler gives a null context, because NewRoot allocates nothing in that case.
    /// </summary>
    internal static unsafe void* CreateContext(Galdevia.ClientServices.WhiteboardSurface.WhiteboardCompletionHandler completionHandler)
    {
        return NewRoot(completionHandler);
    }

    internal static unsafe void* CreateContext(Galdevia.ClientServices.WhiteboardSurface.WhiteboardSurfaceCompletionHandler completionHandler)
    {
        return NewRoot(completionHandler);
    }

    internal static unsafe std.cdx* MoveConstruct(std.cdx* self, std.eiv* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    internal static unsafe std.cdx* MoveConstruct(std.cdx* self, std.eiu* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    internal static unsafe std.cdx* MoveConstruct(std.cdx* self, std.eit* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// Only the object pointer in the first word of _Px is passed to adyi; its storage word is not
    /// read here.
    /// </summary>
    internal static unsafe std.sx* MakeShared(std.sx* _Out, std.cdx* _Px)
    {
        clientsdk.IAbstractShape* shape = (clientsdk.IAbstractShape*)*(int*)_Px;
        return adyi(_Out, (void*)shape);
    }

    /// <summary>
    /// The handler is fetched through acrm before acrn is called on the same root. The caller's
    /// context is then zeroed so it no longer refers to that root, so each context is used once.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.WhiteboardSurface.WhiteboardSurfaceCompletionHandler TakeSurfaceHandler(void** pContext)
    {
        Galdevia.ClientServices.WhiteboardSurface.WhiteboardSurfaceCompletionHandler handler = acrm((ejf*)*(int*)pContext);
        acrn((ejf*)*(int*)pContext);
        *(int*)pContext = 0;
        return handler;
    }

    /// <summary>
    /// Compares object pointers only, not storage words.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(std.cdx* _Left, std.cdx* _Right)
    {
        return *(int*)_Left == *(int*)_Right;
    }

    internal static unsafe std.cdx* Forward(std.cdx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Takes both words and empties the source; whatever self held before is overwritten without
    /// being released.
    /// </summary>
    internal static unsafe void MoveInto(std.cpl* self, std.cpl* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe clientsdk.CPoint* Move(clientsdk.CPoint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same rule as the 12-byte EmplaceBack: room at last goes to acrr, and a full buffer goes to
    /// acrs with the insertion position.
    /// </summary>
    internal static unsafe clientsdk.CPoint* EmplaceBack(std.eis* self, clientsdk.CPoint* value)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        if ((int)last != *(int*)((byte*)self + 8))
        {
            return acrr(self, value);
        }
        return acrs(self, last, value);
    }

    internal static unsafe std.eja* Forward(std.eja* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the new pointer and returns the one it replaced.
    /// </summary>
    internal static unsafe clientsdk.CPoint* Exchange(clientsdk.CPoint** _Val, void** _New_val)
    {
        clientsdk.CPoint* previous = (clientsdk.CPoint*)*(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return previous;
    }

    /// <summary>
    /// The allocator argument is ignored; the three pointer values are copied in as first, last and
    /// end.
    /// </summary>
    internal static unsafe std.ejc* Construct(std.ejc* self, std._One_then_variadic_args_t tag, std.eja* _Val1, clientsdk.CPoint** first, clientsdk.CPoint** last, clientsdk.CPoint** end)
    {
        *(int*)self = *(int*)first;
        *((int*)self + 1) = *(int*)last;
        *((int*)self + 2) = *(int*)end;
        return self;
    }

    internal static unsafe std.ejc* Construct(std.ejc* self, std._One_then_variadic_args_t tag, std.eja* _Val1)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        return self;
    }

    internal static unsafe std.ejc* Construct(std.ejc* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        return self;
    }

    /// <summary>
    /// Points need no cleanup, so the range is left untouched.
    /// </summary>
    internal static unsafe void DestroyRange(clientsdk.CPoint* _First, clientsdk.CPoint* _Last, std.eja* _Al)
    {
    }

    /// <summary>
    /// All typed holders start as two zero words, meaning no object and no storage.
    /// </summary>
    internal static unsafe std.eiv* InitEmpty(std.eiv* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        return self;
    }

    internal static unsafe std.eiz* InitEmpty(std.eiz* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        return self;
    }

    internal static unsafe std.eiu* InitEmpty(std.eiu* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        return self;
    }

    internal static unsafe std.eiy* InitEmpty(std.eiy* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        return self;
    }

    internal static unsafe std.eit* InitEmpty(std.eit* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        return self;
    }

    internal static unsafe std.eix* InitEmpty(std.eix* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        return self;
    }

    /// <summary>
    /// acpl runs only when there is a buffer pointer in the first word.
    /// </summary>
    internal static unsafe void Tidy(std.ejd* self)
    {
        uint storage = (uint)*(int*)self;
        if (storage != 0u)
        {
            acpl(storage);
        }
    }

    internal static unsafe std.eje* Construct(std.eje* self, clientsdk.CPoint* _First, clientsdk.CPoint* _Last, clientsdk.CPoint* _End)
    {
        *(int*)self = (int)_First;
        *(int*)((byte*)self + 4) = (int)_Last;
        *(int*)((byte*)self + 8) = (int)_End;
        return self;
    }

    internal static unsafe std.eje* Construct(std.eje* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// A capacity above MaxSize goes to acqy first. Buy then replaces all three pointers without
    /// reading them, so this is only for a vector that has no buffer yet.
    /// </summary>
    internal static unsafe void Reserve(std.eis* self, uint _Newcapacity)
    {
        if (_Newcapacity > MaxSize(self))
        {
            acqy();
        }
        Buy(self, _Newcapacity);
    }

    internal static unsafe std.eja* Construct(std.eja* self)
    {
        return self;
    }

    /// <summary>
    /// The new buffer starts empty: first and last are both the buffer, and end is buffer + n × 8,
    /// so n = 4 at 0x2000 gives end 0x2020.
    /// </summary>
    internal static unsafe void Buy(std.eis* self, uint _Newcapacity)
    {
        clientsdk.CPoint* buffer = acsq((std.eja*)self, _Newcapacity);
        *(int*)self = (int)buffer;
        *(int*)((byte*)self + 4) = (int)buffer;
        *(int*)((byte*)self + 8) = (int)_Newcapacity * 8 + (int)buffer;
    }

    /// <summary>
    /// 536870911 × 8 = 4294967288 fits in 32 bits, while one more point would need 2^32 bytes.
    /// </summary>
    internal static unsafe uint MaxSize(std.eis* self)
    {
        return 536870911u;
    }

    internal static unsafe uint MaxSize(std.eja* allocator)
    {
        return 536870911u;
    }

    internal static unsafe lt.__l2.eiq* Forward(lt.__l2.eiq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* NewRoot(Galdevia.ClientServices.WhiteboardSurface.WhiteboardCompletionHandler pObject)
    {
        eic* root;
        if (pObject == null)
        {
            root = null;
        }
        else
        {
            eic* memory = (eic*)@new(4u);
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)pObject);
                    *(int*)memory = (int)handle.ToPointer();
                    root = memory;
                }
                else
                {
                    root = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory, 4u);
                }
            }
        }
        return (void*)root;
    }

    /// <summary>
    /// Same steps for the surface completion handler; TakeSurfaceHandler later reads this root and
    /// clears the caller's pointer to it.
    /// </summary>
    internal static unsafe void* NewRoot(Galdevia.ClientServices.WhiteboardSurface.WhiteboardSurfaceCompletionHandler pObject)
    {
        ejf* root;
        if (pObject == null)
        {
            root = null;
        }
        else
        {
            ejf* memory = (ejf*)@new(4u);
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)pObject);
                    *(int*)memory = (int)handle.ToPointer();
                    root = memory;
                }
                else
                {
                    root = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory, 4u);
                }
            }
        }
        return (void*)root;
    }

    internal static unsafe std.eiv* Forward(std.eiv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Transfers the shape holder's words into the generic holder and empties the source.
    /// </summary>
    internal static unsafe void MoveInto(std.cpl* self, std.eiz* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe std.eiu* Forward(std.eiu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same transfer for the circle holder; the circle pointer becomes the generic holder's first
    /// word.
    /// </summary>
    internal static unsafe void MoveInto(std.cpl* self, std.eiy* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe std.eit* Forward(std.eit* _Arg)
    {
        return _Arg;
    }
}
