/*
 * Bridges managed Spaces and visual voicemail objects to native memory laid out as 32-bit words.
 * Managed objects are kept reachable through GCHandle roots whose handle is stored as an int in
 * the first word of a native slot, and are read back or freed from that word. Native shared
 * pointers are pairs of words: an object pointer at offset 0 and a control block at offset 4.
 * Moves copy both words and zero the source, and releases skip a zero control block, so an emptied
 * source needs no further work. Messages live in a three-word vector (first, last, end) of 8-byte
 * shared-pointer elements, built with the allocation, backout and range-destruction helpers
 * further down.
 */
using System;

using System.Diagnostics;

using System.Runtime.CompilerServices;

using System.Runtime.InteropServices;

using System.Security;


#nullable disable

internal partial class Module1
{

	/// <summary>
	/// Reads the old pointer before storing the new one, so the caller gets back the value *_Val
	/// held on entry.
	/// </summary>
	internal static unsafe std.elf* ExchangeElfPointer(std.elf** _Val, std.elf** _New_val)
	{
		std.elf* result = *_Val;
		*_Val = *_New_val;
		return result;
	}

	/// <summary>
	/// Only the pointer value is copied; nothing it points to is touched or counted.
	/// </summary>
	internal static unsafe void AssignElfPointer(std.elf** _Obj, std.elf** source)
	{
		*_Obj = *source;
	}

	/// <summary>
	/// Returns its argument unchanged; the Move, Forward, Pass and Unfancy helpers in this file are
	/// identity functions on pointers and transfer or copy nothing themselves.
	/// </summary>
	internal static unsafe std.elf** MoveElfPointer(std.elf** _Val)
	{
		return _Val;
	}

	internal static unsafe std.elf** ForwardElfPointer(std.elf** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.elf** ForwardElfPointerArgument(std.elf** _Arg)
	{
		return _Arg;
	}

	internal static unsafe Galdevia.ClientServices.Spaces.ni.__l2.ekp* MoveSpacePointer(Galdevia.ClientServices.Spaces.ni.__l2.ekp* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The whole result comes from Module1.addd; this wrapper adds no logic.
	/// </summary>
	internal static unsafe Galdevia.ClientServices.ekg DestroySpacePointer(Galdevia.ClientServices.Spaces.ni.__l2.ekp* _Obj)
	{
		return Module1.addd(_Obj);
	}

	internal static unsafe Galdevia.ClientServices.Spaces.ni.__l2.ekp* ForwardSpacePointer(Galdevia.ClientServices.Spaces.ni.__l2.ekp* _Arg)
	{
		return _Arg;
	}

	internal static unsafe kl.__l2.ekm* MoveEkmPointer(kl.__l2.ekm* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// All work is delegated to Module1.adcz.
	/// </summary>
	internal static unsafe void DestroyEkm(kl.__l2.ekm* _Obj)
	{
		Module1.adcz(_Obj);
	}

	internal static unsafe kl.__l2.ekm* ForwardEkmPointer(kl.__l2.ekm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Works like ExchangeElfPointer, except the new value is read from an untyped slot and
	/// reinterpreted.
	/// </summary>
	internal static unsafe std.elf* ExchangeElfPointerWithVoid(std.elf** _Val, void** _New_val)
	{
		std.elf* result = *_Val;
		*_Val = (std.elf*)*_New_val;
		return result;
	}

	/// <summary>
	/// Copy-constructs a root by rebuilding the handle from other's first word and allocating a
	/// second, independent normal handle to the same target. For example, if other holds handle H1
	/// for object X, self gets a new H2 for X, and freeing H1 later leaves H2 valid, so each slot
	/// must be freed on its own.
	/// </summary>
	[SpecialName]
	internal static unsafe ekr* CreateWeakSpaceRoot(ekr* self, ekr* other)
	{
		IntPtr value = new IntPtr(*(int*)other);
		GCHandle gchandle = (GCHandle)value;
		IntPtr value2 = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(int*)self = value2.ToInt32();
		return self;
	}

	internal static unsafe clientsdk.ISpaceListener** ForwardSpaceListenerPointer(clientsdk.ISpaceListener** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.elf** PassElfPointer(std.elf** _Arg)
	{
		return _Arg;
	}

	internal static unsafe Galdevia.ClientServices.Spaces.ni.__l2.ekp* PassSpacePointer(Galdevia.ClientServices.Spaces.ni.__l2.ekp* _Arg)
	{
		return _Arg;
	}

	internal static unsafe kl.__l2.ekm* PassEkmPointer(kl.__l2.ekm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement delete does nothing, because the matching placement new allocated nothing.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1, am.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Placement new returns the caller's storage unchanged and ignores the size, so construction
	/// happens in memory the caller already owns.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, am.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Rebuilds the handle from self's first word and casts its target; a zeroed slot makes the
	/// GCHandle conversion throw, and a target of another type makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Galdevia.ClientServices.Spaces.Space GetSpace(eko* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		return (Galdevia.ClientServices.Spaces.Space)gchandle.Target;
	}

	/// <summary>
	/// The handle roots the WeakReference wrapper itself, not the Space, so the Space can still be
	/// collected while the wrapper stays alive until the handle is freed.
	/// </summary>
	internal static unsafe ekr* CreateWeakSpaceRoot(ekr* self, WeakReference<Galdevia.ClientServices.Spaces.Space> target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(int*)self = value.ToInt32();
		return self;
	}

	/// <summary>
	/// The weak service root sits 4 bytes into the native listener. When the SpacesService is still
	/// alive it receives OnServiceAvailable; when it has been collected the notification is
	/// dropped. pService is not read.
	/// </summary>
	internal static unsafe void NotifyServiceAvailable(Galdevia.ClientServices.Spaces.CSpaceServiceListener* self, std.SpaceServiceSharedPtr* pService)
	{
		Galdevia.ClientServices.Spaces.SpacesService target = null;
		if (Module1.GetWeakSpacesService((elz*)((nint)self + 4)).TryGetTarget(out target))
		{
			target.OnServiceAvailable();
		}
	}

	/// <summary>
	/// Mirrors NotifyServiceAvailable through the same weak root at offset 4, calling
	/// OnServiceUnavailable instead.
	/// </summary>
	internal static unsafe void NotifyServiceUnavailable(Galdevia.ClientServices.Spaces.CSpaceServiceListener* self, std.SpaceServiceSharedPtr* pService)
	{
		Galdevia.ClientServices.Spaces.SpacesService target = null;
		if (Module1.GetWeakSpacesService((elz*)((nint)self + 4)).TryGetTarget(out target))
		{
			target.OnServiceUnavailable();
		}
	}

	/// <summary>
	/// Strong-root counterpart of GetWeakSpacesService: the handle target is the SpacesService
	/// itself.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Galdevia.ClientServices.Spaces.SpacesService GetSpacesService(ely* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		return (Galdevia.ClientServices.Spaces.SpacesService)gchandle.Target;
	}

	/// <summary>
	/// Frees the handle and then zeros the word, so the slot reads as empty. A second call would
	/// rebuild a handle from zero, which the GCHandle conversion rejects.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeSpacesServiceRoot(ely* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Returns the WeakReference wrapper; callers such as the notify methods still have to
	/// TryGetTarget it.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe WeakReference<Galdevia.ClientServices.Spaces.SpacesService> GetWeakSpacesService(elz* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		return (WeakReference<Galdevia.ClientServices.Spaces.SpacesService>)gchandle.Target;
	}

	/// <summary>
	/// Same free-then-zero order as FreeSpacesServiceRoot, applied to the weak slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeWeakSpacesServiceRoot(elz* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(int*)self = 0;
	}

	internal static unsafe elz* CreateWeakSpacesServiceRoot(elz* self, WeakReference<Galdevia.ClientServices.Spaces.SpacesService> target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(int*)self = value.ToInt32();
		return self;
	}

	/// <summary>
	/// Error layout as read here: code at offset 0, detail code at 4, text string at 8, extra text
	/// string at 32. The text getters return pointers into the error object rather than copies, so
	/// they are valid only while the error lives.
	/// </summary>
	internal static unsafe clientsdk.etSpacesErrorCode GetSpacesErrorCode(clientsdk.CSpacesError* self)
	{
		return (clientsdk.etSpacesErrorCode)(*(int*)self);
	}

	internal static unsafe uint GetSpacesErrorDetailCode(clientsdk.CSpacesError* self)
	{
		return (uint)(*(int*)((nint)self + 4));
	}

	internal static unsafe std.StlString* GetSpacesErrorText(clientsdk.CSpacesError* self)
	{
		return (std.StlString*)((nint)self + 8);
	}

	internal static unsafe std.StlString* GetSpacesErrorExtraText(clientsdk.CSpacesError* self)
	{
		return (std.StlString*)((nint)self + 32);
	}

	/// <summary>
	/// Tests only the object pointer word at offset 0; the control block at offset 4 is not
	/// consulted.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasParticipantPointer(std.emc* self)
	{
		bool result;
		if (*(int*)self == 0)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Releases only the control block at offset 4, and skips it when zero, which is the empty or
	/// already-moved state. The object pointer word is left as it was.
	/// </summary>
	internal static unsafe void ReleaseParticipantPointer(std.emc* self)
	{
		uint refCount = (uint)(*(int*)((nint)self + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
	}

	internal static unsafe void ReleaseListenerSharedPointer(std.emb* self)
	{
		uint refCount = (uint)(*(int*)((nint)self + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
	}

	/// <summary>
	/// Reads the object pointer at offset 0 without touching the reference count.
	/// </summary>
	internal static unsafe clientsdk.ISpacesServiceListener* GetServiceListenerPointer(std.emd* self)
	{
		return *(clientsdk.ISpacesServiceListener**)self;
	}

	/// <summary>
	/// Copy constructor for the strong service root; it allocates a fresh handle to the same
	/// target, as CreateWeakSpaceRoot does.
	/// </summary>
	[SpecialName]
	internal static unsafe ely* CreateSpacesServiceRoot(ely* self, ely* other)
	{
		IntPtr value = new IntPtr(*(int*)other);
		GCHandle gchandle = (GCHandle)value;
		IntPtr value2 = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(int*)self = value2.ToInt32();
		return self;
	}

	internal static unsafe ely* CreateSpacesServiceRoot(ely* self, Galdevia.ClientServices.Spaces.SpacesService target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(int*)self = value.ToInt32();
		return self;
	}

	/// <summary>
	/// Zeroing both words makes an empty shared pointer, so a later
	/// ReleaseServiceListenerSharedPointer on it releases nothing.
	/// </summary>
	internal static unsafe std.emd* InitServiceListenerSharedPointer(std.emd* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void ReleaseSharedParticipant(std.eme* self)
	{
		uint refCount = (uint)(*(int*)((nint)self + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
	}

	internal static unsafe clientsdk.ISpaceParticipant* GetSharedParticipant(std.eme* self)
	{
		return *(clientsdk.ISpaceParticipant**)self;
	}

	internal static unsafe void ReleaseServiceListenerSharedPointer(std.emd* self)
	{
		uint refCount = (uint)(*(int*)((nint)self + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
	}

	/// <summary>
	/// Null comparison: true when the object pointer word is nonzero. The second argument is
	/// ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasSpaceService(std.SpaceServiceSharedPtr* _Left, void* __unnamed001)
	{
		bool result;
		if (*(int*)_Left == 0)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal static unsafe clientsdk.CSpaceService* GetSpaceService(std.SpaceServiceSharedPtr* self)
	{
		return *(clientsdk.CSpaceService**)self;
	}

	/// <summary>
	/// Converting move. self is first emptied, then takes _Right's object pointer shifted by 28
	/// bytes to the base it is viewed as, together with the same control block, and _Right is
	/// zeroed. The count does not change because ownership moves rather than being shared. For
	/// example, a service at 0x1000 becomes 0x101C.
	/// </summary>
	internal static unsafe std.amf* MoveSpaceServiceToBase(std.amf* self, std.SpaceServiceSharedPtr* _Right)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		int basePointer;
		uint servicePointer = (uint)(*(int*)_Right);
		// The zero check keeps a null pointer null instead of turning it into 28.
		if (servicePointer != 0U)
		{
			basePointer = (int)servicePointer + 28;
		}
		else
		{
			basePointer = 0;
		}
		*(int*)self = basePointer;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return self;
	}

	internal static unsafe clientsdk.ISpaceParticipant* GetParticipantPointer(std.emc* self)
	{
		return *(clientsdk.ISpaceParticipant**)self;
	}

	/// <summary>
	/// Stores the pointer only; the holder takes no count and frees nothing by itself.
	/// </summary>
	internal static unsafe std.emg* InitListenerHolder(std.emg* self, Galdevia.ClientServices.Spaces.CSpaceServiceListener* _Ptr_)
	{
		*(Galdevia.ClientServices.Spaces.CSpaceServiceListener**)self = _Ptr_;
		return self;
	}

	/// <summary>
	/// The deleter has no state, so its destructor does nothing.
	/// </summary>
	internal static unsafe void DestroyListenerDeleter(std.emf* self)
	{
	}

	/// <summary>
	/// Writes both words without touching any count, so the reference held through _Rx must already
	/// be accounted for by the caller.
	/// </summary>
	internal static unsafe void SetListenerSharedPointer(std.emb* self, Galdevia.ClientServices.Spaces.CSpaceServiceListener* _Px, std._Ref_count_base* _Rx)
	{
		*(Galdevia.ClientServices.Spaces.CSpaceServiceListener**)self = _Px;
		*(std._Ref_count_base**)((nint)self + 4) = _Rx;
	}

	internal static unsafe lb.__l2.ema* ForwardEmaPointer(lb.__l2.ema* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same +28 converting move as MoveSpaceServiceToBase, but self is not cleared first, so
	/// whatever self held is overwritten without being released.
	/// </summary>
	internal static unsafe void MoveSpaceListenerToBase(std.dar* self, std.cqd* _Right)
	{
		int basePointer;
		uint listenerPointer = (uint)(*(int*)_Right);
		if (listenerPointer != 0U)
		{
			basePointer = (int)listenerPointer + 28;
		}
		else
		{
			basePointer = 0;
		}
		*(int*)self = basePointer;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	/// <summary>
	/// The payload starts at offset 4 and is handed to Module1.adjx. The 20-byte block is returned
	/// to delete only when _Dealloc is true.
	/// </summary>
	internal static unsafe void DestroyListenerRefCount(std.emh* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		Module1.adjx((lb.__l2.ema*)((nint)self + 4));
		if (_Dealloc)
		{
			void* p = (void*)self;
			Module1.delete(p, 20U);
		}
	}

	/// <summary>
	/// Returns the address of the payload stored at offset 4, not the value it holds.
	/// </summary>
	internal static unsafe void* GetListenerDeleter(std.emh* self)
	{
		return (void*)((nint)self + 4);
	}

	internal static unsafe void DeleteListenerResource(std.emh* self)
	{
		Module1.adjv((lb.__l2.ema*)((nint)self + 4));
	}

	/// <summary>
	/// Bit 0 of flags decides whether the 20-byte block is freed; other bits are ignored. self is
	/// returned even after it has been freed, so the result must not be dereferenced then.
	/// </summary>
	internal static unsafe void* DeletingDestructListenerRefCount(std.emh* self, uint flags)
	{
		Module1.adjx((lb.__l2.ema*)((nint)self + 4));
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self, 20U);
		}
		return (void*)self;
	}

	internal static unsafe void DestructListenerRefCount(std.emh* self)
	{
		Module1.adjx((lb.__l2.ema*)((nint)self + 4));
	}

	/// <summary>
	/// Returns true for every argument, including null; the pointer is never read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmaValid(lb.__l2.ema* _Arg)
	{
		return true;
	}

	internal static unsafe lb.__l2.ema* MoveEmaPointer(lb.__l2.ema* _Val)
	{
		return _Val;
	}

	internal static unsafe void DeleteEma(lb.__l2.ema* _Obj)
	{
		Module1.adjv(_Obj);
	}

	internal static unsafe lb.__l2.ema* PassEmaPointer(lb.__l2.ema* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Transfers both words and then empties _Right, so a later release on _Right does nothing.
	/// self's previous contents are overwritten without release, so self must be empty beforehand.
	/// </summary>
	internal static unsafe std.emb* MoveListenerSharedPointer(std.emb* self, std.emb* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return self;
	}

	internal static unsafe lb.__l2.ema* ForwardEmaArgument(lb.__l2.ema* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.emb* ForwardListenerSharedPointer(std.emb* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void MoveServiceListenerSharedPointer(std.emd* self, std.emd* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	internal static unsafe void delete(void* A_0, void* A_1, ds.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, ds.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe std.MessageSharedPtr* MoveMessageSharedPointer(std.MessageSharedPtr* self, std.MessageSharedPtr* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return self;
	}

	/// <summary>
	/// Each element is 8 bytes (object pointer plus control block), so the byte distance from first
	/// to last is shifted right by 3. For example, first 0x2000 and last 0x2018 give 24 &gt;&gt; 3
	/// = 3 messages.
	/// </summary>
	internal static unsafe uint GetMessageCount(std.emj* self)
	{
		return (uint)((*(int*)((nint)self + 4) - *(int*)self) >> 3);
	}

	internal static unsafe std.MessageSharedPtr* GetMessagesEnd(std.emj* self)
	{
		return *(std.MessageSharedPtr**)((nint)self + 4);
	}

	internal static unsafe std.MessageSharedPtr* GetMessagesBegin(std.emj* self)
	{
		return *(std.MessageSharedPtr**)self;
	}

	internal static unsafe void DestroyMessageVector(std.emj* self)
	{
		Module1.admt(self);
	}

	/// <summary>
	/// Each of the three words of _Right is saved into a local and cleared before any write to
	/// self. Because of this, moving a vector onto itself leaves its contents intact, and _Right
	/// ends as an empty vector.
	/// </summary>
	internal static unsafe std.emj* MoveMessageVector(std.emj* self, std.emj* _Right)
	{
		std.MessageSharedPtr* first;
		std.MessageSharedPtr* last;
		std.MessageSharedPtr* end = *(std.MessageSharedPtr**)((nint)_Right + 8);
		*(int*)((nint)_Right + 8) = 0;
		last = *(std.MessageSharedPtr**)((nint)_Right + 4);
		*(int*)((nint)_Right + 4) = 0;
		first = *(std.MessageSharedPtr**)_Right;
		*(int*)_Right = 0;
		*(std.MessageSharedPtr**)self = first;
		*(std.MessageSharedPtr**)((nint)self + 4) = last;
		*(std.MessageSharedPtr**)((nint)self + 8) = end;
		return self;
	}

	/// <summary>
	/// self is zeroed first so it is a valid empty vector before Module1.adng receives the element
	/// count and the source's first and last words. ptr is the address of _Right's last word,
	/// reinterpreted.
	/// </summary>
	[SpecialName]
	internal static unsafe std.emj* CopyMessageVector(std.emj* self, std.emj* _Right)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		std.emj* ptr = (std.emj*)((nint)_Right + 4);
		Module1.adng(self, (uint)((*(int*)ptr - *(int*)_Right) >> 3), (std.MessageSharedPtr**)_Right, (std.MessageSharedPtr**)ptr);
		return self;
	}

	[SecuritySafeCritical]
	internal static unsafe Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.VisualVoiceMailMessage, Galdevia.ClientServices.VisualVoiceMailFailureEventArgs> GetMessageRetrieval(emi* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		return (Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.VisualVoiceMailMessage, Galdevia.ClientServices.VisualVoiceMailFailureEventArgs>)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeMessageRetrievalRoot(emi* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(int*)self = 0;
	}

	[SecuritySafeCritical]
	internal static unsafe WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.VisualVoiceMailMessage, Galdevia.ClientServices.VisualVoiceMailFailureEventArgs>> GetWeakMessageRetrieval(emk* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		return (WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.VisualVoiceMailMessage, Galdevia.ClientServices.VisualVoiceMailFailureEventArgs>>)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeWeakMessageRetrievalRoot(emk* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(int*)self = 0;
	}

	internal static unsafe emk* CreateWeakMessageRetrievalRoot(emk* self, WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.VisualVoiceMailMessage, Galdevia.ClientServices.VisualVoiceMailFailureEventArgs>> target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(int*)self = value.ToInt32();
		return self;
	}

	/// <summary>
	/// Both words are zeroed, the empty state that HasMessage and the release helpers treat as no
	/// message.
	/// </summary>
	internal static unsafe std.cpv* InitMessagePointer(std.cpv* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// The allocator has no state of its own, so its address is simply the vector's address.
	/// </summary>
	internal static unsafe std.eml* GetMessageAllocator(std.emj* self)
	{
		return (std.eml*)self;
	}

	internal static unsafe std.eml* GetMessageAllocatorConst(std.emj* self)
	{
		return (std.eml*)self;
	}

	/// <summary>
	/// Copying or assigning a stateless allocator has nothing to transfer, so self is returned
	/// unchanged.
	/// </summary>
	internal static unsafe std.eml* CopyMessageAllocator(std.eml* self, std.eml* _Al)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe std.eml* AssignMessageAllocator(std.eml* self, std.eml* other)
	{
		return self;
	}

	internal static unsafe std.eml* GetStorageAllocator(std.emn* self)
	{
		return (std.eml*)self;
	}

	internal static unsafe std.eml* GetStorageAllocatorConst(std.emn* self)
	{
		return (std.eml*)self;
	}

	internal static unsafe std.MessageSharedPtr* ForwardMessageSharedPointer(std.MessageSharedPtr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void MoveMessagePointer(std.cpv* self, std.cpv* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	internal static unsafe std.MessageSharedPtr* UnfancyMessagePointer(std.MessageSharedPtr* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.eml* ForwardMessageAllocator(std.eml* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.MessageSharedPtr* ExchangeMessagePointer(std.MessageSharedPtr** _Val, void** _New_val)
	{
		std.MessageSharedPtr* result = *_Val;
		*_Val = (std.MessageSharedPtr*)*_New_val;
		return result;
	}

	/// <summary>
	/// Stores the three boundary pointers read from the given slots; no elements are copied or
	/// counted.
	/// </summary>
	internal static unsafe std.emn* InitVectorStorage(std.emn* self, std._One_then_variadic_args_t __unnamed000, std.eml* _Val1, std.MessageSharedPtr** first, std.MessageSharedPtr** last, std.MessageSharedPtr** end)
	{
		*(int*)self = *(int*)first;
		*(int*)((nint)self + 4) = *(int*)last;
		*(int*)((nint)self + 8) = *(int*)end;
		return self;
	}

	internal static unsafe std.emn* InitEmptyVectorStorage(std.emn* self, std._One_then_variadic_args_t __unnamed000, std.eml* _Val1)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Walks the control-block word of each element (offset +4) in 8-byte steps and releases each
	/// nonzero one. The loop stops when the element start, ptr - 4, reaches _Last. The storage
	/// itself is not freed. For two elements at 0x3000 the loop visits 0x3004 and 0x300C, then
	/// 0x3014 - 4 = 0x3010 equals _Last. The first == last test keeps the do-while from running on
	/// an empty range.
	/// </summary>
	internal static unsafe void DestroyMessageRange(std.MessageSharedPtr* _First, std.MessageSharedPtr* _Last, std.eml* _Al)
	{
		if (_First != _Last)
		{
			std.MessageSharedPtr* ptr = (std.MessageSharedPtr*)((nint)_First + 4);
			do
			{
				uint refCount = (uint)(*(int*)ptr);
				if (refCount != 0U)
				{
					Module1.ReleaseSharedControlBlock(refCount);
				}
				ptr = (std.MessageSharedPtr*)((nint)ptr + 8);
			}
			while ((nint)ptr - 4 != (nint)_Last);
		}
	}

	/// <summary>
	/// A zero word means the guard holds nothing, so nothing is tidied.
	/// </summary>
	internal static unsafe void TidyMessageVectorGuard(std.emo* self)
	{
		uint vector = (uint)(*(int*)self);
		if (vector != 0U)
		{
			Module1.admt((std.emj*)vector);
		}
	}

	internal static unsafe std.emp* InitMessageBuffer(std.emp* self, std.MessageSharedPtr* _First, std.MessageSharedPtr* _Last, std.MessageSharedPtr* _End)
	{
		*(std.MessageSharedPtr**)self = _First;
		*(std.MessageSharedPtr**)((nint)self + 4) = _Last;
		*(std.MessageSharedPtr**)((nint)self + 8) = _End;
		return self;
	}

	internal static unsafe std.emp* InitMessageBuffer(std.emp* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Counts above GetMaxMessageCount are routed to Module1.adnm before allocating.
	/// AllocateMessageCapacity overwrites all three words, so this fits a vector that owns no
	/// buffer yet.
	/// </summary>
	internal static unsafe void ReserveMessageCapacity(std.emj* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.GetMaxMessageCount(self))
		{
			Module1.adnm();
		}
		Module1.AllocateMessageCapacity(self, _Newcapacity);
	}

	/// <summary>
	/// The new vector is empty: first and last both point to the buffer, and end is buffer +
	/// capacity * 8. For example, capacity 4 at 0x5000 gives end 0x5020.
	/// </summary>
	internal static unsafe void AllocateMessageCapacity(std.emj* self, uint _Newcapacity)
	{
		std.MessageSharedPtr* buffer = Module1.AllocateMessageArray((std.eml*)self, _Newcapacity);
		*(std.MessageSharedPtr**)self = buffer;
		*(std.MessageSharedPtr**)((nint)self + 4) = buffer;
		*(int*)((nint)self + 8) = (int)_Newcapacity * 8 + (int)buffer;
	}

	/// <summary>
	/// 536870911 is 2^29 - 1, the largest count whose byte size (count * 8 = 4294967288) still fits
	/// in 32 bits.
	/// </summary>
	internal static unsafe uint GetMaxMessageCount(std.emj* self)
	{
		return 536870911U;
	}

	internal static unsafe uint GetMaxAllocatorCount(std.eml* A_0)
	{
		return 536870911U;
	}

	internal static unsafe std.eml* PassMessageAllocator(std.eml* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.MessageSharedPtr** ForwardMessageIterator(std.MessageSharedPtr** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.MessageSharedPtr** PassMessageIterator(std.MessageSharedPtr** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.MessageSharedPtr* GetIteratorPointer(std.MessageSharedPtr** _It)
	{
		return *_It;
	}

	internal static unsafe std.MessageSharedPtr* ToMessageAddress(std.MessageSharedPtr* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Releases one element's control block at offset 4; the allocator argument is unused.
	/// </summary>
	internal static unsafe void DestroyMessageAt(std.eml* __unnamed000, std.MessageSharedPtr* _Ptr)
	{
		uint refCount = (uint)(*(int*)((nint)_Ptr + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
	}

	internal static unsafe std.MessageSharedPtr* AllocateMessages(std.eml* _Al, uint* _Count)
	{
		return Module1.AllocateMessageArray(_Al, *_Count);
	}

	/// <summary>
	/// Commits the backout by moving first up to last, so a later DestroyBackout sees an empty
	/// range. It returns the end of the constructed elements.
	/// </summary>
	internal static unsafe std.MessageSharedPtr* ReleaseBackout(std.emq* self)
	{
		std.MessageSharedPtr* result = *(std.MessageSharedPtr**)((nint)self + 4);
		*(std.MessageSharedPtr**)self = result;
		return result;
	}

	/// <summary>
	/// Releases every element constructed between first and last. After ReleaseBackout has run,
	/// first equals last and nothing is released.
	/// </summary>
	internal static unsafe void DestroyBackout(std.emq* self)
	{
		std.MessageSharedPtr* ptr;
		uint refCount;
		std.MessageSharedPtr* last = *(std.MessageSharedPtr**)((nint)self + 4);
		ptr = *(std.MessageSharedPtr**)self;
		if (ptr != last)
		{
			do
			{
				refCount = (uint)(*(int*)((nint)ptr + 4));
				if (refCount != 0U)
				{
					Module1.ReleaseSharedControlBlock(refCount);
				}
				ptr = (std.MessageSharedPtr*)((nint)ptr + 8);
			}
			while (ptr != last);
		}
	}

	/// <summary>
	/// first and last both start at _Dest, an empty range, and the allocator used by EmplaceBackout
	/// is kept at offset 8.
	/// </summary>
	internal static unsafe std.emq* InitBackout(std.emq* self, std.MessageSharedPtr* _Dest, std.eml* _Al_)
	{
		*(std.MessageSharedPtr**)self = _Dest;
		*(std.MessageSharedPtr**)((nint)self + 4) = _Dest;
		*(std.eml**)((nint)self + 8) = _Al_;
		return self;
	}

	/// <summary>
	/// Counts above the 2^29 - 1 limit go to Module1.jza. The byte size is count * 8: zero gives
	/// null with no allocation, 4096 bytes or more use Module1.jzb, and smaller sizes use new. For
	/// example, 10 messages are 80 bytes through new, and 600 messages are 4800 bytes through jzb.
	/// </summary>
	internal static unsafe std.MessageSharedPtr* AllocateMessageArray(std.eml* self, uint _Count)
	{
		if (_Count > 536870911U)
		{
			Module1.jza();
		}
		uint size = _Count << 3;
		void* result;
		if (size == 0U)
		{
			result = null;
		}
		else if (size >= 4096U)
		{
			result = Module1.jzb(size);
		}
		else
		{
			result = Module1.@new(size);
		}
		return (std.MessageSharedPtr*)result;
	}

	internal static unsafe std.MessageSharedPtr** MoveMessageIterator(std.MessageSharedPtr** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds the element at the current last pointer through Module1.adof and only then advances
	/// last by 8, so the backout range covers finished elements only.
	/// </summary>
	internal static unsafe void EmplaceBackout(std.emq* self, std.MessageSharedPtr* value)
	{
		Module1.adof(*(std.eml**)((nint)self + 8), *(std.MessageSharedPtr**)((nint)self + 4), value);
		*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
	}

	internal static unsafe std.MessageSharedPtr* ForwardMessageValue(std.MessageSharedPtr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, dk.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void ReleaseEmtPointer(ls.__l2.emt* self)
	{
		uint refCount = (uint)(*(int*)((nint)self + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
	}

	internal static unsafe void ReleaseEmvPointer(Galdevia.ClientServices.nc.__l2.emv* self)
	{
		uint refCount = (uint)(*(int*)((nint)self + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
	}

	/// <summary>
	/// Roots the completion handler delegate so it stays alive while only native code refers to it.
	/// </summary>
	internal static unsafe emw* CreateCompletionHandlerRoot(emw* self, Galdevia.ClientServices.VisualVoiceMailMessage.CompletionHandler target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(int*)self = value.ToInt32();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeMessageRoot(emu* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Copy constructor for the message root; it allocates a separate handle that must be freed
	/// independently.
	/// </summary>
	[SpecialName]
	internal static unsafe emu* CreateMessageRoot(emu* self, emu* other)
	{
		IntPtr value = new IntPtr(*(int*)other);
		GCHandle gchandle = (GCHandle)value;
		IntPtr value2 = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(int*)self = value2.ToInt32();
		return self;
	}

	internal static unsafe emu* CreateMessageRoot(emu* self, Galdevia.ClientServices.VisualVoiceMailMessage target)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(target);
		*(int*)self = value.ToInt32();
		return self;
	}

	/// <summary>
	/// True when the object pointer word is nonzero; the control block is not checked.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMessage(std.MessageSharedPtr* self)
	{
		bool result;
		if (*(int*)self == 0)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal static unsafe clientsdk.IVisualVoiceMailMessage* GetMessageFromPointer(std.cpv* self)
	{
		return *(clientsdk.IVisualVoiceMailMessage**)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMessageSharedPointer(std.MessageSharedPtr* _Left, void* __unnamed001)
	{
		bool result;
		if (*(int*)_Left == 0)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal static unsafe clientsdk.IVisualVoiceMailMessage* GetMessageFromSharedPointer(std.MessageSharedPtr* self)
	{
		return *(clientsdk.IVisualVoiceMailMessage**)self;
	}

	/// <summary>
	/// Reads the handler out of the context before DeleteCompletionContext frees the handle that
	/// holds it, then clears the caller's slot so the context cannot be deleted again through that
	/// pointer.
	/// </summary>
	internal static unsafe Galdevia.ClientServices.VisualVoiceMailMessage.CompletionHandler TakeCompletionHandler(void** pContext)
	{
		Galdevia.ClientServices.VisualVoiceMailMessage.CompletionHandler result = Module1.adpg(*pContext);
		Module1.DeleteCompletionContext(*pContext);
		*pContext = null;
		return result;
	}

	internal static unsafe std.MessageSharedPtr* PassMessageSharedPointer(std.MessageSharedPtr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ls.__l2.emt* ForwardEmtPointer(ls.__l2.emt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Galdevia.ClientServices.nc.__l2.emv* ForwardEmvPointer(Galdevia.ClientServices.nc.__l2.emv* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the result of Module1.adqe, built from _Val in self's own storage, into the word at
	/// offset 36.
	/// </summary>
	internal static unsafe void SetFunctionImpl(std.anb* self, Galdevia.ClientServices.nc.__l2.emv* _Val)
	{
		*(void**)((nint)self + 36) = Module1.adqe((std.emx*)self, _Val);
	}

	/// <summary>
	/// A null context is ignored. Otherwise the handle is freed before the 4-byte block that stored
	/// it is deleted.
	/// </summary>
	internal static unsafe void DeleteCompletionContext(void* pContext)
	{
		if (pContext != null)
		{
			Module1.FreeCompletionHandlerRoot((emw*)pContext);
			Module1.delete(pContext, 4U);
		}
	}

	/// <summary>
	/// Always frees the handle; bit 0 of flags decides whether the 4-byte block is also deleted.
	/// self is returned either way.
	/// </summary>
	internal static unsafe void* DeletingDestructCompletionRoot(emw* self, uint flags)
	{
		Module1.FreeCompletionHandlerRoot(self);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(self, 4U);
		}
		return (void*)self;
	}

	/// <summary>
	/// The payload shared pointer starts at offset 4, so its control block sits at offset 8 and is
	/// released when nonzero. The freed size, 12, ends just past that word. The block is freed only
	/// when _Dealloc is true.
	/// </summary>
	internal static unsafe void DestroyFunctionImpl(std.emx* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		Galdevia.ClientServices.nc.__l2.emv* ptr = (Galdevia.ClientServices.nc.__l2.emv*)((nint)self + 4);
		uint refCount = (uint)(*(int*)((nint)ptr + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
		if (_Dealloc)
		{
			void* p = (void*)self;
			Module1.delete(p, 12U);
		}
	}

	internal static unsafe void* GetFunctionTarget(std.emx* self)
	{
		return (void*)((nint)self + 4);
	}

	/// <summary>
	/// Obtains the managed object from the offset-4 payload through Module1.adok.
	/// </summary>
	internal static unsafe object GetFunctionTargetObject(std.emx* self)
	{
		return Module1.adok((Galdevia.ClientServices.nc.__l2.emv*)((nint)self + 4));
	}

	/// <summary>
	/// Copies this function object by constructing from its offset-4 payload into the caller's
	/// storage at _Where, through the same Module1.adqe used by SetFunctionImpl.
	/// </summary>
	internal static unsafe std.ane* CopyFunctionImpl(std.emx* self, void* _Where)
	{
		return (std.ane*)Module1.adqe((std.emx*)_Where, (Galdevia.ClientServices.nc.__l2.emv*)((nint)self + 4));
	}

	/// <summary>
	/// Same release-then-maybe-free order as DestroyFunctionImpl, but this block is 16 bytes.
	/// </summary>
	internal static unsafe void DestroyEmtFunctionImpl(std.emy* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		ls.__l2.emt* ptr = (ls.__l2.emt*)((nint)self + 4);
		uint refCount = (uint)(*(int*)((nint)ptr + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
		if (_Dealloc)
		{
			void* p = (void*)self;
			Module1.delete(p, 16U);
		}
	}

	internal static unsafe void* GetEmtFunctionTarget(std.emy* self)
	{
		return (void*)((nint)self + 4);
	}

	/// <summary>
	/// Invoking hands the offset-4 payload to Module1.adoh.
	/// </summary>
	internal static unsafe void InvokeEmtFunctionImpl(std.emy* self)
	{
		Module1.adoh((ls.__l2.emt*)((nint)self + 4));
	}

	/// <summary>
	/// Rebuilds the handle from self's first word; a zeroed slot, as left by
	/// FreeCompletionHandlerRoot, makes the conversion throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Galdevia.ClientServices.VisualVoiceMailMessage.CompletionHandler GetCompletionHandler(emw* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		return (Galdevia.ClientServices.VisualVoiceMailMessage.CompletionHandler)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeCompletionHandlerRoot(emw* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(int*)self = 0;
	}

	[SpecialName]
	internal static unsafe emw* CreateCompletionHandlerRoot(emw* self, emw* other)
	{
		IntPtr value = new IntPtr(*(int*)other);
		GCHandle gchandle = (GCHandle)value;
		IntPtr value2 = (IntPtr)GCHandle.Alloc(gchandle.Target);
		*(int*)self = value2.ToInt32();
		return self;
	}

	/// <summary>
	/// Same release as DestroyFunctionImpl, with bit 0 of flags choosing whether to free the 12
	/// bytes; self is returned either way.
	/// </summary>
	internal static unsafe void* DeletingDestructFunctionImpl(std.emx* self, uint flags)
	{
		Galdevia.ClientServices.nc.__l2.emv* ptr = (Galdevia.ClientServices.nc.__l2.emv*)((nint)self + 4);
		uint refCount = (uint)(*(int*)((nint)ptr + 4));
		if (refCount != 0U)
		{
			Module1.ReleaseSharedControlBlock(refCount);
		}
		if ((flags & 1U) != 0U)
		{
			void* p = (void*)self;
			Module1.delete(p, 12U);
		}
		return (void*)self;
	}
}
