/*
 * Provides low-level helpers over raw 32-bit memory for the native messaging, conference-room,
 * other-phone and configuration objects this module works with. Two-word smart pointers hold the
 * object at offset 0 and a reference-count control word at offset 4. They are moved by copying
 * both words and zeroing the source, and released by passing a non-zero control word to
 * DecrementReferenceCount. Backout records and vectors use three words (first, last, then
 * allocator or end); the Emplace helpers fill them slot by slot, and they are torn down by walking
 * from first to last in 8-byte steps. GCHandle helpers keep managed services, handlers and weak
 * references reachable through a single int slot, and the configuration accessors read and write
 * fixed byte offsets.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{

    /// <summary>
    /// Moves a two-word pointer. The target is zeroed, then takes the source's object word (offset
    /// 0) and control word (offset 4), and the source is zeroed so only the target still holds the
    /// reference count. The allocator argument is not read.
    /// </summary>
    internal static unsafe void MoveConstructSharedPtrA(std.SharedPtrAllocatorA* allocator, std.SharedPtrA* _Ptr, std.SharedPtrA* source)
    {
        *(int*)_Ptr = 0;
        *(int*)((byte*)_Ptr + 4) = 0;
        *(int*)_Ptr = *(int*)source;
        *(int*)((byte*)_Ptr + 4) = *(int*)((byte*)source + 4);
        *(int*)source = 0;
        *(int*)((byte*)source + 4) = 0;
    }

    /// <summary>
    /// Reads the 32-bit value stored at _It and returns it as an element address.
    /// </summary>
    internal static unsafe std.SharedPtrA* LoadSharedPtrA(std.SharedPtrA** _It)
    {
        return (std.SharedPtrA*)*(int*)_It;
    }

    internal static unsafe MessagingRefCountScope.Detail.RefCountObject* AddressOfRefCountObject(MessagingRefCountScope.Detail.RefCountObject* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Destroys in place by delegating to ReleaseRefCountObject.
    /// </summary>
    internal static unsafe void DestroyRefCountObject(MessagingRefCountScope.Detail.RefCountObject* _Obj)
    {
        ReleaseRefCountObject(_Obj);
    }

    internal static unsafe MessagingRefCountScope.Detail.RefCountObject* ForwardRefCountObject(MessagingRefCountScope.Detail.RefCountObject* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Commits a backout by copying the last word (offset 4) over the first word (offset 0). This
    /// empties the range, so a later DestroyBackoutA walks nothing and the built elements survive.
    /// It returns the end of what was built; for example, first 0x1000 and last 0x1018 after three
    /// 8-byte elements return 0x1018.
    /// </summary>
    internal static unsafe std.SharedPtrA* ReleaseBackoutA(std.BackoutA* backout)
    {
        int last = *(int*)((byte*)backout + 4);
        *(int*)backout = last;
        return (std.SharedPtrA*)last;
    }

    /// <summary>
    /// Rolls back a partial construction by walking each 8-byte shared pointer from first (offset
    /// 0) up to, but not including, last (offset 4). Every element whose control word is non-zero
    /// is released. When first equals last, as after ReleaseBackoutA, no element is touched.
    /// </summary>
    internal static unsafe void DestroyBackoutA(std.BackoutA* backout)
    {
        std.SharedPtrA* current;
        uint referenceCount;
        std.SharedPtrA* last = (std.SharedPtrA*)*(int*)((byte*)backout + 4);
        current = (std.SharedPtrA*)*(int*)backout;
        if (current != last)
        {
            do
            {
                // This is the control word of the current element; zero means there is no count to
                // drop.
                referenceCount = (uint)(*(int*)((byte*)current + 4));
                if (referenceCount != 0u)
                {
                    DecrementReferenceCount(referenceCount);
                }
                // Steps by the 8-byte size of one two-word pointer. First and last must differ by
                // a multiple of 8, or the loop never meets last.
                current = (std.SharedPtrA*)((byte*)current + 8);
            }
            while (current != last);
        }
    }

    /// <summary>
    /// Starts a backout with first and last both at _Dest, so the range is empty until elements are
    /// emplaced. The allocator is kept at offset 8, where EmplaceBackSharedPtrB reads it.
    /// </summary>
    internal static unsafe std.BackoutA* ConstructBackoutA(std.BackoutA* backout, std.SharedPtrA* _Dest, std.SharedPtrAllocatorA* _Al_)
    {
        *(int*)backout = (int)_Dest;
        *(int*)((byte*)backout + 4) = (int)_Dest;
        *(int*)((byte*)backout + 8) = (int)_Al_;
        return backout;
    }

    /// <summary>
    /// Performs the same commit as ReleaseBackoutA for B elements: first is set to last so
    /// destruction skips everything built, and last is returned.
    /// </summary>
    internal static unsafe std.SharedPtrB* ReleaseBackoutB(std.BackoutB* backout)
    {
        int last = *(int*)((byte*)backout + 4);
        *(int*)backout = last;
        return (std.SharedPtrB*)last;
    }

    /// <summary>
    /// Performs the same rollback as DestroyBackoutA for B elements: each 8-byte slot in [first,
    /// last) with a non-zero control word at offset 4 has its count decremented.
    /// </summary>
    internal static unsafe void DestroyBackoutB(std.BackoutB* backout)
    {
        std.SharedPtrB* current;
        uint referenceCount;
        std.SharedPtrB* last = (std.SharedPtrB*)*(int*)((byte*)backout + 4);
        current = (std.SharedPtrB*)*(int*)backout;
        if (current != last)
        {
            do
            {
                referenceCount = (uint)(*(int*)((byte*)current + 4));
                if (referenceCount != 0u)
                {
                    DecrementReferenceCount(referenceCount);
                }
                current = (std.SharedPtrB*)((byte*)current + 8);
            }
            while (current != last);
        }
    }

    /// <summary>
    /// Uses the same layout as ConstructBackoutA: first and last at _Dest, and the allocator at
    /// offset 8.
    /// </summary>
    internal static unsafe std.BackoutB* ConstructBackoutB(std.BackoutB* backout, std.SharedPtrB* _Dest, std.SharedPtrAllocatorB* _Al_)
    {
        *(int*)backout = (int)_Dest;
        *(int*)((byte*)backout + 4) = (int)_Dest;
        *(int*)((byte*)backout + 8) = (int)_Al_;
        return backout;
    }

    /// <summary>
    /// Allocates raw storage for _Count 8-byte elements without constructing them. Counts above
    /// 536870911 are rejected first, because 536870912 &lt;&lt; 3 is 2^32 and would wrap a 32-bit
    /// size to 0, while 536870911 &lt;&lt; 3 is 4294967288 and still fits. A size of zero gives
    /// null. Sizes of 4096 bytes or more use AllocateAligned and smaller ones use new; for example,
    /// 512 elements (4096 bytes) take the aligned path and 511 elements (4088 bytes) do not.
    /// </summary>
    internal static unsafe std.SharedPtrB* AllocateSharedPtrB(std.SharedPtrAllocatorB* allocator, uint _Count)
    {
        if (_Count > 536870911u)
        {
            ThrowAllocationLengthError();
        }
        uint size = _Count << 3;
        void* memory;
        if (size == 0u)
        {
            memory = null;
        }
        else if (size >= 4096u)
        {
            memory = AllocateAligned(size);
        }
        else
        {
            memory = @new(size);
        }
        return (std.SharedPtrB*)memory;
    }

    /// <summary>
    /// Applies the same sizing rules as AllocateSharedPtrB to A elements: the same overflow limit,
    /// null on zero, and aligned allocation from 4096 bytes.
    /// </summary>
    internal static unsafe std.SharedPtrA* AllocateSharedPtrA(std.SharedPtrAllocatorA* allocator, uint _Count)
    {
        if (_Count > 536870911u)
        {
            ThrowAllocationLengthError();
        }
        uint size = _Count << 3;
        void* memory;
        if (size == 0u)
        {
            memory = null;
        }
        else if (size >= 4096u)
        {
            memory = AllocateAligned(size);
        }
        else
        {
            memory = @new(size);
        }
        return (std.SharedPtrA*)memory;
    }

    /// <summary>
    /// Move-assigns both words from _Right, then zeroes _Right. The target's previous words are
    /// overwritten, not released.
    /// </summary>
    internal static unsafe std.SharedPtrC* MoveAssignSharedPtrC(std.SharedPtrC* target, std.SharedPtrC* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return target;
    }

    internal static unsafe std.SharedPtrB* ForwardSharedPtrB(std.SharedPtrB* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Appends by moving into the slot at the backout's last position (offset 4). The slot is
    /// zeroed, takes both words of value, and value is then zeroed so it no longer owns the count.
    /// Last then advances by 8, so a rollback would release this slot. Capacity is not checked, so
    /// the slot must already lie inside allocated storage.
    /// </summary>
    internal static unsafe void EmplaceBackMovedB(std.BackoutB* backout, std.SharedPtrB* value)
    {
        std.SharedPtrB* slot = (std.SharedPtrB*)*(int*)((byte*)backout + 4);
        *(int*)slot = 0;
        *(int*)((byte*)slot + 4) = 0;
        *(int*)slot = *(int*)value;
        *(int*)((byte*)slot + 4) = *(int*)((byte*)value + 4);
        *(int*)value = 0;
        *(int*)((byte*)value + 4) = 0;
        *(int*)((byte*)backout + 4) = *(int*)((byte*)backout + 4) + 8;
    }

    internal static unsafe std.SharedPtrA* ForwardSharedPtrA(std.SharedPtrA* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Mirrors EmplaceBackMovedB for A elements; zeroing value keeps it and the new slot from both
    /// owning the same control word.
    /// </summary>
    internal static unsafe void EmplaceBackMovedA(std.BackoutA* backout, std.SharedPtrA* value)
    {
        std.SharedPtrA* slot = (std.SharedPtrA*)*(int*)((byte*)backout + 4);
        *(int*)slot = 0;
        *(int*)((byte*)slot + 4) = 0;
        *(int*)slot = *(int*)value;
        *(int*)((byte*)slot + 4) = *(int*)((byte*)value + 4);
        *(int*)value = 0;
        *(int*)((byte*)value + 4) = 0;
        *(int*)((byte*)backout + 4) = *(int*)((byte*)backout + 4) + 8;
    }

    internal static unsafe MessagingRefCountScope.Detail.RefCountObject* PassRefCountObject(MessagingRefCountScope.Detail.RefCountObject* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.SharedPtrC* ForwardSharedPtrC(std.SharedPtrC* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves both words from _Right into target and clears _Right; the target's prior contents are
    /// not released.
    /// </summary>
    internal static unsafe void MoveSharedPtrD(std.SharedPtrD* target, std.SharedPtrD* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    /// <summary>
    /// Placement delete paired with the placement new below; it does nothing, since placement new
    /// allocated nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, MessagingListenerScope.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new: returns _Where unchanged and ignores size, so construction happens in memory
    /// the caller already holds.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, MessagingListenerScope.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Drops only the reference held by the service pointer's control word (offset 4). The listener
    /// and supported domains are not read, and the object word is not cleared.
    /// </summary>
    internal static unsafe void OnMessagingServiceInitialized(Galdevia.ClientServices.CMessagingServiceListener* listener, std.MessagingServicePtr* pMessagingServicePtr, std.DomainVector* supportedDomains)
    {
        uint referenceCount = (uint)(*(int*)((byte*)pMessagingServicePtr + 4));
        if (referenceCount != 0u)
        {
            DecrementReferenceCount(referenceCount);
        }
    }

    /// <summary>
    /// Performs the same release as OnMessagingServiceInitialized; the error and application
    /// context are not read.
    /// </summary>
    internal static unsafe void OnMessagingServiceInitializeFailed(Galdevia.ClientServices.CMessagingServiceListener* listener, std.MessagingServicePtr* pMessagingServicePtr, clientsdk.MessagingError* error, void* pAppContext)
    {
        uint referenceCount = (uint)(*(int*)((byte*)pMessagingServicePtr + 4));
        if (referenceCount != 0u)
        {
            DecrementReferenceCount(referenceCount);
        }
    }

    /// <summary>
    /// Takes the three words (first, last, end) of _Right into target, zeroing each source word as
    /// it is read. This leaves _Right as an empty vector with no buffer and nothing to release.
    /// </summary>
    internal static unsafe std.SharedPtrVectorB* MoveConstructSharedPtrVectorB(std.SharedPtrVectorB* target, std.SharedPtrVectorB* _Right)
    {
        std.SharedPtrB* first, last;
        std.SharedPtrB* end = (std.SharedPtrB*)*(int*)((byte*)_Right + 8);
        *(int*)((byte*)_Right + 8) = 0;
        last = (std.SharedPtrB*)*(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = 0;
        first = (std.SharedPtrB*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)target = (int)first;
        *(int*)((byte*)target + 4) = (int)last;
        *(int*)((byte*)target + 8) = (int)end;
        return target;
    }

    /// <summary>
    /// Copy-constructs by starting target as three zero words, then building it with
    /// ConstructSharedPtrVectorBRange from _Right's range. The count comes from the byte distance;
    /// for example, first 0x2000 and last 0x2018 give 0x18 &gt;&gt; 3 = 3 elements. The end word of
    /// _Right is not used.
    /// </summary>
    [SpecialName]
    internal static unsafe std.SharedPtrVectorB* CopyConstructSharedPtrVectorB(std.SharedPtrVectorB* target, std.SharedPtrVectorB* _Right)
    {
        *(int*)target = 0;
        *(int*)((byte*)target + 4) = 0;
        *(int*)((byte*)target + 8) = 0;
        // Holds the address of _Right's last word, typed this way only so it can be passed as a
        // pointer to an element pointer.
        std.SharedPtrVectorB* rightLast = (std.SharedPtrVectorB*)((byte*)_Right + 4);
        ConstructSharedPtrVectorBRange(target, (uint)(*(int*)rightLast - *(int*)_Right >> 3), (std.SharedPtrB**)_Right, (std.SharedPtrB**)rightLast);
        return target;
    }

    /// <summary>
    /// Recovers the managed service from the GCHandle whose value is stored in the handle's single
    /// 32-bit word. The cast throws if the handle's target is of another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.MessagingService GetMessagingServiceTarget(MessagingServiceHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        return (Galdevia.ClientServices.MessagingService)gcHandle.Target;
    }

    /// <summary>
    /// Returns the wrapper behind a weak handle. The GCHandle keeps the WeakReference wrapper alive
    /// until freed, while the service inside it can still be collected.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe WeakReference<Galdevia.ClientServices.MessagingService> GetMessagingServiceWeakTarget(MessagingServiceWeakHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        return (WeakReference<Galdevia.ClientServices.MessagingService>)gcHandle.Target;
    }

    /// <summary>
    /// Frees the GCHandle and writes zero into the slot, so the wrapper becomes collectable and the
    /// slot no longer names a handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMessagingServiceWeakHandle(MessagingServiceWeakHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Allocates a normal GCHandle on the WeakReference and stores its value as a 32-bit word. Each
    /// call creates a new handle, which needs its own FreeMessagingServiceWeakHandle.
    /// </summary>
    internal static unsafe MessagingServiceWeakHandle* CreateMessagingServiceWeakHandle(MessagingServiceWeakHandle* handle, WeakReference<Galdevia.ClientServices.MessagingService> t)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)handle = (int)handlePointer.ToPointer();
        return handle;
    }

    /// <summary>
    /// Returns result untouched; _Al is not read and no allocator state is copied.
    /// </summary>
    internal static unsafe std.SharedPtrAllocatorB* GetAllocatorB(std.SharedPtrAllocatorB* result, std.SharedPtrAllocatorB* _Al)
    {
        return result;
    }

    [SpecialName]
    internal static unsafe std.SharedPtrAllocatorB* CopyAllocatorB(std.SharedPtrAllocatorB* result, std.SharedPtrAllocatorB* other)
    {
        return result;
    }

    internal static unsafe std.SharedPtrAllocatorB* ForwardAllocatorB(std.SharedPtrAllocatorB* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs an exchange: stores the word at _New_val into *_Val and returns the previous value.
    /// For example, old 0x3000 and new 0x4000 leave 0x4000 in place and return 0x3000.
    /// </summary>
    internal static unsafe std.SharedPtrB* ExchangeSharedPtrBPointer(std.SharedPtrB** _Val, void** _New_val)
    {
        int previous = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.SharedPtrB*)previous;
    }

    /// <summary>
    /// Copies the values held at first, last and end into the three words of storage; the tag and
    /// allocator only select this overload.
    /// </summary>
    internal static unsafe std.VectorStorageB* ConstructVectorStorageB(std.VectorStorageB* storage, std._One_then_variadic_args_t tag, std.SharedPtrAllocatorB* _Val1, std.SharedPtrB** first, std.SharedPtrB** last, std.SharedPtrB** end)
    {
        *(int*)storage = *(int*)first;
        *(int*)((byte*)storage + 4) = *(int*)last;
        *(int*)((byte*)storage + 8) = *(int*)end;
        return storage;
    }

    /// <summary>
    /// Leaves storage as three zero words: an empty vector with no buffer.
    /// </summary>
    internal static unsafe std.VectorStorageB* ConstructEmptyVectorStorageB(std.VectorStorageB* storage, std._One_then_variadic_args_t tag, std.SharedPtrAllocatorB* _Val1)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    /// <summary>
    /// Frees the proxy in the first word only when that word is non-zero; the word itself is not
    /// cleared afterwards.
    /// </summary>
    internal static unsafe void ReleaseContainerProxy(std.ProxyOwner* owner)
    {
        uint proxy = (uint)(*(int*)owner);
        if (proxy != 0u)
        {
            FreeContainerProxy(proxy);
        }
    }

    /// <summary>
    /// Writes the three given pointers straight into the first, last and end words.
    /// </summary>
    internal static unsafe std.VectorValueB* InitializeVectorValueB(std.VectorValueB* value, std.SharedPtrB* _First, std.SharedPtrB* _Last, std.SharedPtrB* _End)
    {
        *(int*)value = (int)_First;
        *(int*)((byte*)value + 4) = (int)_Last;
        *(int*)((byte*)value + 8) = (int)_End;
        return value;
    }

    /// <summary>
    /// Rejects capacities above GetMaxSizeSharedPtrVectorB before any allocation, then hands off to
    /// ReallocateSharedPtrVectorB.
    /// </summary>
    internal static unsafe void ReserveSharedPtrVectorB(std.SharedPtrVectorB* vector, uint _Newcapacity)
    {
        if (_Newcapacity > GetMaxSizeSharedPtrVectorB(vector))
        {
            ThrowVectorTooLong();
        }
        ReallocateSharedPtrVectorB(vector, _Newcapacity);
    }

    /// <summary>
    /// Points first and last at a fresh buffer and end at buffer + capacity * 8, leaving the vector
    /// empty with room for _Newcapacity elements; for example, 4 gives end = buffer + 32. Existing
    /// elements and the previous buffer are not handled here.
    /// </summary>
    internal static unsafe void ReallocateSharedPtrVectorB(std.SharedPtrVectorB* vector, uint _Newcapacity)
    {
        std.SharedPtrB* buffer = AllocateSharedPtrB((std.SharedPtrAllocatorB*)vector, _Newcapacity);
        *(int*)vector = (int)buffer;
        *(int*)((byte*)vector + 4) = (int)buffer;
        *(int*)((byte*)vector + 8) = (int)_Newcapacity * 8 + (int)buffer;
    }

    internal static unsafe std.SharedPtrAllocatorB* PassAllocatorB(std.SharedPtrAllocatorB* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.SharedPtrB** ForwardSharedPtrBPointer(std.SharedPtrB** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.SharedPtrB** PassSharedPtrBPointer(std.SharedPtrB** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.SharedPtrB* LoadSharedPtrB(std.SharedPtrB** _It)
    {
        return (std.SharedPtrB*)*(int*)_It;
    }

    internal static unsafe std.SharedPtrB** RelaySharedPtrBPointer(std.SharedPtrB** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds the new element with ConstructSharedPtrBAt, using the allocator stored at offset 8 of
    /// the backout and the slot at last. Last then advances by 8 so a rollback covers the element.
    /// Unlike EmplaceBackMovedB, value is not zeroed here.
    /// </summary>
    internal static unsafe void EmplaceBackSharedPtrB(std.BackoutB* backout, std.SharedPtrB* value)
    {
        ConstructSharedPtrBAt((std.SharedPtrAllocatorB*)*(int*)((byte*)backout + 8), (std.SharedPtrB*)*(int*)((byte*)backout + 4), value);
        *(int*)((byte*)backout + 4) = *(int*)((byte*)backout + 4) + 8;
    }

    internal static unsafe std.SharedPtrB* ForwardSharedPtrBValue(std.SharedPtrB* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void delete(void* pointer, void* place, MessagingVectorScope.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(uint size, void* _Where, MessagingVectorScope.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the second word (offset 4) of the two-word pointer, the control-block word, cast to
    /// the info type.
    /// </summary>
    internal static unsafe clientsdk.ConferenceRoomSystemInformation* GetConferenceRoomInfoControlBlock(std.ConferenceRoomInfoPtr* infoPtr)
    {
        return (clientsdk.ConferenceRoomSystemInformation*)*(int*)((byte*)infoPtr + 4);
    }

    /// <summary>
    /// Returns the object word at offset 0.
    /// </summary>
    internal static unsafe clientsdk.ConferenceRoomSystemInformation* GetConferenceRoomInfo(std.ConferenceRoomInfoPtr* infoPtr)
    {
        return (clientsdk.ConferenceRoomSystemInformation*)*(int*)infoPtr;
    }

    /// <summary>
    /// Uses the same GCHandle lookup as GetMessagingServiceTarget, here for a data retrieval
    /// object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ConferenceRoomSystemInformation, Galdevia.ClientServices.CallFailureEventArgs> GetDataRetrievalTarget(DataRetrievalHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        return (Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ConferenceRoomSystemInformation, Galdevia.ClientServices.CallFailureEventArgs>)gcHandle.Target;
    }

    /// <summary>
    /// Returns the WeakReference wrapper kept alive by the handle; the data retrieval object inside
    /// may already be collected.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ConferenceRoomSystemInformation, Galdevia.ClientServices.CallFailureEventArgs>> GetDataRetrievalWeakTarget(DataRetrievalWeakHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        return (WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ConferenceRoomSystemInformation, Galdevia.ClientServices.CallFailureEventArgs>>)gcHandle.Target;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, as FreeMessagingServiceWeakHandle does.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDataRetrievalWeakHandle(DataRetrievalWeakHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Allocates a new GCHandle per call and stores its 32-bit value into the slot.
    /// </summary>
    internal static unsafe DataRetrievalWeakHandle* CreateDataRetrievalWeakHandle(DataRetrievalWeakHandle* handle, WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ConferenceRoomSystemInformation, Galdevia.ClientServices.CallFailureEventArgs>> t)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)handle = (int)handlePointer.ToPointer();
        return handle;
    }

    /// <summary>
    /// Returns true when the first word is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOwnedPointer(std.OwnedPointer* owner)
    {
        return *(int*)owner != 0;
    }

    internal static unsafe clientsdk.ConferenceRoomSystemInformation* ForwardConferenceRoomInfo(clientsdk.ConferenceRoomSystemInformation* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void* @new(uint size, void* _Where, ConferenceRoomScope.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Drops the reference held at offset 4 of the binder when that word is non-zero.
    /// </summary>
    internal static unsafe void DestroyCompletionBinder(OtherPhoneCallScope.Detail.CompletionBinder* binder)
    {
        uint referenceCount = (uint)(*(int*)((byte*)binder + 4));
        if (referenceCount != 0u)
        {
            DecrementReferenceCount(referenceCount);
        }
    }

    /// <summary>
    /// Releases the GCHandle first, then frees the 4-byte handle storage itself when bit 0 of flags
    /// is set. With that bit clear, the storage stays with the caller. The original pointer is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteCompletionHandlerHandle(CompletionHandlerHandle* handle, uint flags)
    {
        FreeCompletionHandlerHandle(handle);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handle, 4u);
        }
        return (void*)handle;
    }

    /// <summary>
    /// Recovers the completion handler delegate from the GCHandle value stored in the slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.OtherPhoneService.OtherPhoneServiceCompletionHandler GetCompletionHandlerTarget(CompletionHandlerHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        return (Galdevia.ClientServices.OtherPhoneService.OtherPhoneServiceCompletionHandler)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCompletionHandlerHandle(CompletionHandlerHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Allocates a new GCHandle on the handler and stores its value; it must later be released
    /// through FreeCompletionHandlerHandle.
    /// </summary>
    internal static unsafe CompletionHandlerHandle* CreateCompletionHandlerHandle(CompletionHandlerHandle* handle, Galdevia.ClientServices.OtherPhoneService.OtherPhoneServiceCompletionHandler t)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)handle = (int)handlePointer.ToPointer();
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeOtherPhoneServiceHandle(OtherPhoneServiceHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Copies by allocating a separate GCHandle to the same target as other. The two slots are then
    /// independent, and each must be freed with FreeOtherPhoneServiceHandle.
    /// </summary>
    [SpecialName]
    internal static unsafe OtherPhoneServiceHandle* ConstructOtherPhoneServiceHandle(OtherPhoneServiceHandle* handle, OtherPhoneServiceHandle* other)
    {
        IntPtr otherPointer = new IntPtr(*(int*)other);
        IntPtr handlePointer;
        GCHandle otherHandle = (GCHandle)otherPointer;
        handlePointer = (IntPtr)GCHandle.Alloc(otherHandle.Target);
        *(int*)handle = (int)handlePointer.ToPointer();
        return handle;
    }

    internal static unsafe OtherPhoneServiceHandle* ConstructOtherPhoneServiceHandle(OtherPhoneServiceHandle* handle, Galdevia.ClientServices.OtherPhoneService t)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)handle = (int)handlePointer.ToPointer();
        return handle;
    }

    /// <summary>
    /// Sets both words to zero: no service and no control block.
    /// </summary>
    internal static unsafe std.OtherPhoneServiceSharedPtr* ConstructEmptyOtherPhoneServiceSharedPtr(std.OtherPhoneServiceSharedPtr* servicePtr)
    {
        *(int*)servicePtr = 0;
        *(int*)((byte*)servicePtr + 4) = 0;
        return servicePtr;
    }

    internal static unsafe clientsdk.IOtherPhoneService* GetOtherPhoneService(std.OtherPhoneServiceSharedPtr* servicePtr)
    {
        return (clientsdk.IOtherPhoneService*)*(int*)servicePtr;
    }

    /// <summary>
    /// Returns true when the first word is non-zero; nullValue is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOtherPhoneServicePtrSet(std.OtherPhoneServicePtr* _Left, void* nullValue)
    {
        return *(int*)_Left != 0;
    }

    internal static unsafe clientsdk.IOtherPhoneService* GetOtherPhoneServiceFromPtr(std.OtherPhoneServicePtr* servicePtr)
    {
        return (clientsdk.IOtherPhoneService*)*(int*)servicePtr;
    }

    internal static unsafe OtherPhoneCallScope.Detail.CompletionBinder* ForwardCompletionBinder(OtherPhoneCallScope.Detail.CompletionBinder* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The binder payload starts at offset 4 of the ref-count object, and its own control word sits
    /// at offset 4 of the binder, which is offset 8 of the object. That count is dropped when
    /// non-zero, and with _Dealloc the whole 16-byte object is freed.
    /// </summary>
    internal static unsafe void DestroyOtherPhoneRefCountObject(std.OtherPhoneRefCountObject* refCountObject, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        uint referenceCount;
        OtherPhoneCallScope.Detail.CompletionBinder* binder = (OtherPhoneCallScope.Detail.CompletionBinder*)((byte*)refCountObject + 4);
        referenceCount = (uint)(*(int*)((byte*)binder + 4));
        if (referenceCount != 0u)
        {
            DecrementReferenceCount(referenceCount);
        }
        if (_Dealloc)
        {
            delete((void*)refCountObject, 16u);
        }
    }

    /// <summary>
    /// Returns the address of the payload, 4 bytes past the start of the object.
    /// </summary>
    internal static unsafe void* GetOtherPhoneRefCountStorage(std.OtherPhoneRefCountObject* refCountObject)
    {
        return (void*)((byte*)refCountObject + 4);
    }

    /// <summary>
    /// Destroys only the payload through ReleaseCompletionBinder, leaving the object's memory in
    /// place.
    /// </summary>
    internal static unsafe void DestroyOtherPhoneRefCountPayload(std.OtherPhoneRefCountObject* refCountObject)
    {
        ReleaseCompletionBinder((OtherPhoneCallScope.Detail.CompletionBinder*)((byte*)refCountObject + 4));
    }

    /// <summary>
    /// Performs the same payload release as DestroyOtherPhoneRefCountObject, but bit 0 of flags
    /// decides whether the 16 bytes are freed; the object pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeleteOtherPhoneRefCountObject(std.OtherPhoneRefCountObject* refCountObject, uint flags)
    {
        uint referenceCount;
        OtherPhoneCallScope.Detail.CompletionBinder* binder = (OtherPhoneCallScope.Detail.CompletionBinder*)((byte*)refCountObject + 4);
        referenceCount = (uint)(*(int*)((byte*)binder + 4));
        if (referenceCount != 0u)
        {
            DecrementReferenceCount(referenceCount);
        }
        if ((flags & 1u) != 0u)
        {
            delete((void*)refCountObject, 16u);
        }
        return (void*)refCountObject;
    }

    /// <summary>
    /// Releases the payload's reference without freeing the object.
    /// </summary>
    internal static unsafe void ReleaseOtherPhoneRefCountObject(std.OtherPhoneRefCountObject* refCountObject)
    {
        uint referenceCount;
        OtherPhoneCallScope.Detail.CompletionBinder* binder = (OtherPhoneCallScope.Detail.CompletionBinder*)((byte*)refCountObject + 4);
        referenceCount = (uint)(*(int*)((byte*)binder + 4));
        if (referenceCount != 0u)
        {
            DecrementReferenceCount(referenceCount);
        }
    }

    /// <summary>
    /// Returns true for any argument; the pointer is not examined.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCompletionBinderValid(OtherPhoneCallScope.Detail.CompletionBinder* _Arg)
    {
        return true;
    }

    internal static unsafe OtherPhoneCallScope.Detail.CompletionBinder* AddressOfCompletionBinder(OtherPhoneCallScope.Detail.CompletionBinder* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyCompletionBinderObject(OtherPhoneCallScope.Detail.CompletionBinder* _Obj)
    {
        ReleaseCompletionBinder(_Obj);
    }

    internal static unsafe OtherPhoneCallScope.Detail.CompletionBinder* PassCompletionBinder(OtherPhoneCallScope.Detail.CompletionBinder* _Arg)
    {
        return _Arg;
    }

    internal static unsafe OtherPhoneCallScope.Detail.CompletionBinder* RelayCompletionBinder(OtherPhoneCallScope.Detail.CompletionBinder* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void delete(void* pointer, void* place, OtherPhoneServiceScope.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(uint size, void* _Where, OtherPhoneServiceScope.__clr_placement_new_t tag)
    {
        return _Where;
    }

    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.OtherPhoneService GetOtherPhoneServiceTarget(OtherPhoneServiceHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        return (Galdevia.ClientServices.OtherPhoneService)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe WeakReference<Galdevia.ClientServices.OtherPhoneService> GetOtherPhoneServiceWeakTarget(OtherPhoneServiceWeakHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        return (WeakReference<Galdevia.ClientServices.OtherPhoneService>)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeOtherPhoneServiceWeakHandle(OtherPhoneServiceWeakHandle* handle)
    {
        IntPtr handlePointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)handlePointer;
        gcHandle.Free();
        *(int*)handle = 0;
    }

    internal static unsafe OtherPhoneServiceWeakHandle* CreateOtherPhoneServiceWeakHandle(OtherPhoneServiceWeakHandle* handle, WeakReference<Galdevia.ClientServices.OtherPhoneService> t)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)handle = (int)handlePointer.ToPointer();
        return handle;
    }

    /// <summary>
    /// Moves both words from _Right and zeroes _Right; the target's earlier words are overwritten
    /// without a release.
    /// </summary>
    internal static unsafe std.OtherPhoneServicePtr* MoveAssignOtherPhoneServicePtr(std.OtherPhoneServicePtr* target, std.OtherPhoneServicePtr* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return target;
    }

    internal static unsafe std.OtherPhoneServicePtr* ForwardOtherPhoneServicePtr(std.OtherPhoneServicePtr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveOtherPhoneServiceSharedPtr(std.OtherPhoneServiceSharedPtr* target, std.OtherPhoneServiceSharedPtr* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe void* @new(uint size, void* _Where, SubscriptionConfigurationScope.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Builds the default outbound subscription configuration. Byte 0 (disable all) is set to 0,
    /// the six enable flags at bytes 1 to 6 are set to 1, byte 7 is left as it was, and the 16-bit
    /// timeout at offset 8 is set to 0.
    /// </summary>
    internal static unsafe clientsdk.COutboundSubscriptionConfiguration* ConstructOutboundSubscriptionConfiguration(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        *(sbyte*)configuration = 0;
        *(sbyte*)((byte*)configuration + 1) = 1;
        *(sbyte*)((byte*)configuration + 2) = 1;
        *(sbyte*)((byte*)configuration + 3) = 1;
        *(sbyte*)((byte*)configuration + 4) = 1;
        *(sbyte*)((byte*)configuration + 5) = 1;
        *(sbyte*)((byte*)configuration + 6) = 1;
        *(short*)((byte*)configuration + 8) = 0;
        return configuration;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOutboundSubscriptionDisableAll(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        // Any non-zero byte counts as true, not only 1.
        return *(byte*)configuration != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCCSProfileSubscriptionEnabled(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        return *((byte*)configuration + 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRegistrationSubscriptionEnabled(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        return *((byte*)configuration + 2) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDialogInfoSubscriptionEnabled(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        return *((byte*)configuration + 3) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFeatureStatusSubscriptionEnabled(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        return *((byte*)configuration + 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMessageSummarySubscriptionEnabled(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        return *((byte*)configuration + 5) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCcEliteAllInclusiveSubscriptionEnabled(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        return *((byte*)configuration + 6) != 0;
    }

    /// <summary>
    /// Reads the 16-bit timeout at offset 8, as written by SetSubscriptionTimeoutUponDisconnect.
    /// </summary>
    internal static unsafe ushort GetSubscriptionTimeoutUponDisconnect(clientsdk.COutboundSubscriptionConfiguration* configuration)
    {
        return *(ushort*)((byte*)configuration + 8);
    }

    /// <summary>
    /// Clamps the value to at most 32: for example, 45 is stored as 32, while 20 and 0 are stored
    /// unchanged. There is no lower bound.
    /// </summary>
    internal static unsafe void SetSubscriptionTimeoutUponDisconnect(clientsdk.COutboundSubscriptionConfiguration* configuration, ushort unSubscriptionTimeoutUponDisconnect)
    {
        if (unSubscriptionTimeoutUponDisconnect > 32u)
        {
            *(short*)((byte*)configuration + 8) = 32;
        }
        else
        {
            *(ushort*)((byte*)configuration + 8) = unSubscriptionTimeoutUponDisconnect;
        }
    }

    /// <summary>
    /// Writes only byte 0. The enable flags at bytes 1 to 6 are untouched, so they keep their
    /// values when disable-all is cleared again.
    /// </summary>
    internal static unsafe void SetOutboundSubscriptionDisableAll(clientsdk.COutboundSubscriptionConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bDisableAllSubscriptions)
    {
        *(bool*)configuration = bDisableAllSubscriptions;
    }

    internal static unsafe void SetCCSProfileSubscriptionEnable(clientsdk.COutboundSubscriptionConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnableCCSProfile)
    {
        *(bool*)((byte*)configuration + 1) = bEnableCCSProfile;
    }

    internal static unsafe void SetRegistrationSubscriptionEnable(clientsdk.COutboundSubscriptionConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnableRegistrationInfo)
    {
        *(bool*)((byte*)configuration + 2) = bEnableRegistrationInfo;
    }

    internal static unsafe void SetDialogInfoSubscriptionEnable(clientsdk.COutboundSubscriptionConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnableDialogInfo)
    {
        *(bool*)((byte*)configuration + 3) = bEnableDialogInfo;
    }

    internal static unsafe void SetFeatureStatusSubscriptionEnable(clientsdk.COutboundSubscriptionConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnableFeatureStatus)
    {
        *(bool*)((byte*)configuration + 4) = bEnableFeatureStatus;
    }

    internal static unsafe void SetMessageSummarySubscriptionEnable(clientsdk.COutboundSubscriptionConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnableMessageSummary)
    {
        *(bool*)((byte*)configuration + 5) = bEnableMessageSummary;
    }

    internal static unsafe void SetCcEliteAllInclusiveSubscriptionEnable(clientsdk.COutboundSubscriptionConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnableCCElite)
    {
        *(bool*)((byte*)configuration + 6) = bEnableCCElite;
    }

    /// <summary>
    /// The PPM configuration layout is: byte 0 custom UI, byte 1 PPM enabled, byte 2 force logoff,
    /// server info from offset 4, the policy int at 32, the toggle flag at 44, the 16-bit timer at
    /// 46 and the 32-bit group id at 48.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCustomUIEnabled(clientsdk.CPPMConfiguration* configuration)
    {
        return *(byte*)configuration != 0;
    }

    internal static unsafe void SetCustomUI(clientsdk.CPPMConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(bool*)configuration = bEnabled;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPPMEnabled(clientsdk.CPPMConfiguration* configuration)
    {
        return *((byte*)configuration + 1) != 0;
    }

    internal static unsafe void SetPPMEnabled(clientsdk.CPPMConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(bool*)((byte*)configuration + 1) = bEnabled;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsForceLogoffOnPPMSLogoutEnabled(clientsdk.CPPMConfiguration* configuration)
    {
        return *((byte*)configuration + 2) != 0;
    }

    internal static unsafe void SetForceLogoffOnPPMSLogoutEnabled(clientsdk.CPPMConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(bool*)((byte*)configuration + 2) = bEnabled;
    }

    /// <summary>
    /// Returns a pointer into the configuration rather than a copy, so writes through it change the
    /// configuration.
    /// </summary>
    internal static unsafe clientsdk.CServerInfo* GetPPMServerInfo(clientsdk.CPPMConfiguration* configuration)
    {
        return (clientsdk.CServerInfo*)((byte*)configuration + 4);
    }

    /// <summary>
    /// Copies the string at the start of the server info with AssignString, then the 16-bit value
    /// at offset 24 and the byte at offset 26. Other bytes of the server info are not copied.
    /// </summary>
    internal static unsafe void SetPPMServerInfo(clientsdk.CPPMConfiguration* configuration, clientsdk.CServerInfo* server)
    {
        clientsdk.CServerInfo* serverInfo = (clientsdk.CServerInfo*)((byte*)configuration + 4);
        AssignString((std.BasicString*)serverInfo, (std.BasicString*)server);
        *(ushort*)((byte*)serverInfo + 24) = *(ushort*)((byte*)server + 24);
        *((byte*)serverInfo + 26) = *((byte*)server + 26);
    }

    /// <summary>
    /// Reads the int at offset 32 as the enum without checking that it is a defined member.
    /// </summary>
    internal static unsafe clientsdk.etButtonCustomizationPolicy GetButtonCustomizationPolicy(clientsdk.CPPMConfiguration* configuration)
    {
        return (clientsdk.etButtonCustomizationPolicy)(*(int*)((byte*)configuration + 32));
    }

    internal static unsafe void SetButtonCustomizationPolicy(clientsdk.CPPMConfiguration* configuration, clientsdk.etButtonCustomizationPolicy eButtonCustomizationPolicy)
    {
        *(int*)((byte*)configuration + 32) = (int)eButtonCustomizationPolicy;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsToggleEnabled(clientsdk.CPPMConfiguration* configuration)
    {
        return *((byte*)configuration + 44) != 0;
    }

    internal static unsafe void SetToggleEnabled(clientsdk.CPPMConfiguration* configuration, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(bool*)((byte*)configuration + 44) = bEnabled;
    }

    internal static unsafe ushort GetToggleTimerValue(clientsdk.CPPMConfiguration* configuration)
    {
        return *(ushort*)((byte*)configuration + 46);
    }

    /// <summary>
    /// Stores the timer value as given, with no clamp, unlike the subscription timeout.
    /// </summary>
    internal static unsafe void SetToggleTimerValue(clientsdk.CPPMConfiguration* configuration, ushort timerValue)
    {
        *(ushort*)((byte*)configuration + 46) = timerValue;
    }

    /// <summary>
    /// Reads the group id as the unsigned 32-bit word at offset 48.
    /// </summary>
    internal static unsafe uint GetToggleGroupId(clientsdk.CPPMConfiguration* configuration)
    {
        return (uint)(*(int*)((byte*)configuration + 48));
    }

    internal static unsafe void SetToggleGroupId(clientsdk.CPPMConfiguration* configuration, uint unGroupId)
    {
        *(int*)((byte*)configuration + 48) = (int)unGroupId;
    }
}
