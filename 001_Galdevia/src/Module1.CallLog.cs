/*
 * Helpers that manage raw 32-bit native memory for call-log items, call records, remote
 * participants and contacts, reading and writing words at fixed byte offsets. Many handles are two
 * words: an object pointer at offset 0 and a reference-control block at offset 4. Init helpers
 * zero those words, and move helpers copy both words and then zero the source. Free helpers
 * release a nonzero control block, and the Destroy variants that take flags also delete the 8-byte
 * holder when the low flag bit is set. Vector headers hold first, last and end words; appends
 * build at last and bump it by 8, the stride that iterators and range destroyers also use. A tree
 * pair keeps a self-linked head node from AllocateNodeArray and a size word, and pair moves swap
 * these two words.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Galdevia.ClientServices;
using clientsdk;
using NativeStd;

internal partial class Module1
{
	/// <summary>
	/// Zeroes the three header words at offsets 0, 4 and 8, which AppendPtrToVector reads as first,
	/// last and end. With last equal to end, the first append on a fresh header skips the in-place
	/// path and goes straight to plb.
	/// </summary>
	internal static unsafe VectorHeader* InitVectorEmpty(VectorHeader* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Touches only the control-block word. The object pointer at offset 0 and the handle's own
	/// memory are left as they were, so the handle still holds its old words afterwards.
	/// </summary>
	internal static unsafe void FreePtrVectorStorage(PtrVectorHeader* self)
	{
		// The control block is the second word of the handle. A zero word means nothing is owned,
		// so ReleaseSharedControlBlock is never called with 0.
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Same release-only step for a byte buffer handle. Freeing the same handle twice without
	/// zeroing it in between would pass the same control block to ReleaseSharedControlBlock twice.
	/// </summary>
	internal static unsafe void FreeByteBufferStorage(ByteBufferHeader* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Releases the control block of a small buffer handle if it is nonzero and leaves both words
	/// unchanged.
	/// </summary>
	internal static unsafe void FreeSmallBufferStorage(SmallBufferHeader* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Takes over both words, the object pointer and the control block. Zeroing _Right is what
	/// stops a double release, because the free helpers skip a zero control block. A later free of
	/// _Right therefore passes nothing to ReleaseSharedControlBlock.
	/// </summary>
	internal static unsafe MoveOnlyHandle* MoveSharedHandle(MoveOnlyHandle* self, MoveOnlyHandle* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return self;
	}

	/// <summary>
	/// The email field list is embedded 12 bytes into the owner, so the result aliases the owner's
	/// memory rather than pointing at a separate allocation.
	/// </summary>
	internal static unsafe EmailFieldList* GetEmailFieldList(EmailFieldsOwner* self)
	{
		return (EmailFieldList*)((nint)self + 12);
	}

	/// <summary>
	/// Both words zero is the state that every free helper reads as owning nothing, so a handle set
	/// up here can be freed without any call being made.
	/// </summary>
	internal static unsafe ListHandle* InitListHandle(ListHandle* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void* DestroyCallLogItemHolder(CallLogItemHolder* self, uint flags)
	{
		// Runs ReleaseSharedControlBlock on a nonzero control block before the optional delete, because delete frees the
		// memory that holds that word. Bit 1 of flags decides whether the 8-byte holder itself is
		// freed. The same pointer is returned either way.
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Zeroes the object and control-block words so that FreeRecordStorage on an untouched record
	/// handle does nothing.
	/// </summary>
	internal static unsafe RecordHandle* InitRecordHandle(RecordHandle* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Keeps the same order as DestroyCallLogItemHolder: the control block at offset 4 is released
	/// first, then the 8-byte holder is deleted only when flags &amp; 1 is set. For example, flags
	/// 1 releases and deletes, while flags 0 only releases.
	/// </summary>
	internal static unsafe void* DestroyParticipantHolder(NativeCallLogSharedBlock* self, uint flags)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Chunk holder version of the release-then-optional-delete pattern. The returned pointer is
	/// the same as self, even when the memory behind it was just deleted.
	/// </summary>
	internal static unsafe void* DestroyChunkHolder(ChunkHolder* self, uint flags)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Byte buffer version of the same pattern. The delete size is fixed at 8 bytes, which matches
	/// a two-word handle.
	/// </summary>
	internal static unsafe void* DestroyByteBuffer(ByteBufferHeader* self, uint flags)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Range holder version. Only the word at offset 4 is released; the word at offset 0 is never
	/// read.
	/// </summary>
	internal static unsafe void* DestroyRangeHolder(RangeHolder* self, uint flags)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Node holder version. With flags 0 the caller still owns the holder's memory after the
	/// release.
	/// </summary>
	internal static unsafe void* DestroyNodeHolder(NodeHolder* self, uint flags)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
		if ((flags & 1u) != 0u)
		{
			delete(self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Stores only the target pointer. The container argument is never read, so the resulting
	/// reference is a single word that is tied to no container.
	/// </summary>
	internal static unsafe CallLogItemIteratorRef* MakeCallLogItemIteratorRef(CallLogItemIteratorRef* self, CallLogItemHolder* target, _Container_base0* container)
	{
		*(int*)self = (int)target;
		return self;
	}

	/// <summary>
	/// Participant counterpart of MakeCallLogItemIteratorRef; the container argument is likewise
	/// unused.
	/// </summary>
	internal static unsafe ParticipantIteratorRef* MakeParticipantIteratorRef(ParticipantIteratorRef* self, NativeCallLogSharedBlock* target, _Container_base0* container)
	{
		*(int*)self = (int)target;
		return self;
	}

	/// <summary>
	/// Node counterpart; only the node address is written into the single word.
	/// </summary>
	internal static unsafe NodeIteratorRef* MakeNodeIteratorRef(NodeIteratorRef* self, TreeNode* target, NodeContainerBase* container)
	{
		*(int*)self = (int)target;
		return self;
	}

	/// <summary>
	/// Releases the range holder's control block if it is nonzero and leaves the words in place.
	/// </summary>
	internal static unsafe void FreeRangeStorage(RangeHolder* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Dereferences word 0 and adds 16, so the result points 16 bytes into the node that self
	/// refers to, not into self.
	/// </summary>
	internal static unsafe NodeValue* GetNodeHeaderAddress(NodeHeader* self)
	{
		return (NodeValue*)(*(int*)self + 16);
	}

	/// <summary>
	/// Compares the single pointer word only. Two iterators over different vectors compare equal if
	/// they hold the same address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameCallLogItemIterator(CallLogItemIterator* self, CallLogItemIterator* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Steps by 8 bytes, the size of one two-word holder; for example, 0x2000 becomes 0x2008. There
	/// is no bounds check, so callers stop by comparing against an end iterator with
	/// IsSameCallLogItemIterator.
	/// </summary>
	internal static unsafe CallLogItemIterator* AdvanceCallLogItemIterator(CallLogItemIterator* self)
	{
		*(int*)self = *(int*)self + 8;
		return self;
	}

	/// <summary>
	/// Returns the held address as a holder pointer without checking it against any end.
	/// </summary>
	internal static unsafe CallLogItemHolder* GetCallLogItemIteratorTarget(CallLogItemIterator* self)
	{
		return (CallLogItemHolder*)(*(int*)self);
	}

	/// <summary>
	/// Overwrites the pointer word. The vector argument is not read.
	/// </summary>
	internal static unsafe CallLogItemIterator* SetCallLogItemIteratorTarget(CallLogItemIterator* self, CallLogItemHolder* _Parg, _Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Participant iterator equality is the same single-word address comparison.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameParticipantIterator(ParticipantIterator* self, ParticipantIterator* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Same 8-byte stride as AdvanceCallLogItemIterator, because participant holders are also two
	/// words.
	/// </summary>
	internal static unsafe ParticipantIterator* AdvanceParticipantIterator(ParticipantIterator* self)
	{
		*(int*)self = *(int*)self + 8;
		return self;
	}

	internal static unsafe NativeCallLogSharedBlock* GetParticipantIteratorTarget(ParticipantIterator* self)
	{
		return (NativeCallLogSharedBlock*)(*(int*)self);
	}

	/// <summary>
	/// Replaces the pointer word only; _Pvector is ignored.
	/// </summary>
	internal static unsafe ParticipantIterator* SetParticipantIteratorTarget(ParticipantIterator* self, NativeCallLogSharedBlock* _Parg, _Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Releases the list handle's control block if it is nonzero.
	/// </summary>
	internal static unsafe void FreeListStorage(ListHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Releases the record handle's control block if it is nonzero.
	/// </summary>
	internal static unsafe void FreeRecordStorage(RecordHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Reads the object word as is. No reference count is touched, so the caller gets a borrowed
	/// pointer.
	/// </summary>
	internal static unsafe CCallLogItem* GetCallLogItemFromHandle(RecordHandle* self)
	{
		return (CCallLogItem*)(*(int*)self);
	}

	/// <summary>
	/// Releases the call-log handle's control block if it is nonzero.
	/// </summary>
	internal static unsafe void FreeCallLogHandleStorage(CallLogHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe void FreeCallRecordRefStorage(CallRecordRefHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Reinterprets the same address under another type. No data is read or copied.
	/// </summary>
	internal static unsafe CallRecordVectorRef* CastToCallRecordVectorRef(CallRecordVector* self)
	{
		return (CallRecordVectorRef*)self;
	}

	/// <summary>
	/// Acts as a move. Self first gets a fresh empty head and size 0, then swaps both words with
	/// _Right, so self takes _Right's tree and _Right keeps a valid empty head rather than a null
	/// one.
	/// </summary>
	internal static unsafe NodePair* ConstructPairFromPair(NodePair* self, NodePair* _Right)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		InitPairHeader(self);
		SwapPairContents(self, _Right);
		return self;
	}

	/// <summary>
	/// Builds an empty pair with a fresh head node and size 0. _Parg is never read.
	/// </summary>
	internal static unsafe NodePair* ConstructPairFromEmpty(NodePair* self, PairSecondHolder* _Parg)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		InitPairHeader(self);
		return self;
	}

	internal static unsafe PtrVectorRef* CastToPtrVectorRef(VectorHeader* self)
	{
		return (PtrVectorRef*)self;
	}

	/// <summary>
	/// Releases the byte storage handle's control block if it is nonzero.
	/// </summary>
	internal static unsafe void FreeByteStorageHandle(ByteStorageHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe void FreeStringHandleStorage(StringHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe void FreeSmallStringHandle(SmallStringHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe void FreeChunkHolderStorage(ChunkHolder* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// The IM address field list sits 12 bytes into its owner, the same offset that
	/// GetEmailFieldList uses.
	/// </summary>
	internal static unsafe ImAddressFieldList* GetImAddressFieldList(ImAddressFieldsOwner* self)
	{
		return (ImAddressFieldList*)((nint)self + 12);
	}

	/// <summary>
	/// Phone field list at offset 12 of its owner.
	/// </summary>
	internal static unsafe PhoneFieldList* GetPhoneFieldList(PhoneFieldsOwner* self)
	{
		return (PhoneFieldList*)((nint)self + 12);
	}

	/// <summary>
	/// String field list at offset 12 of its owner.
	/// </summary>
	internal static unsafe StringFieldList* GetStringFieldList(StringFieldsOwner* self)
	{
		return (StringFieldList*)((nint)self + 12);
	}

	/// <summary>
	/// Zeroes both words so that FreeCallLogHandleStorage on this handle does nothing.
	/// </summary>
	internal static unsafe CallLogHandle* InitCallLogHandle(CallLogHandle* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe StringHandle* InitStringHandle(StringHandle* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void FreeFieldHandleStorage(FieldHandle* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Intentionally empty. Assigning one of these iterators to another changes nothing in self.
	/// </summary>
	internal static unsafe void NoOpAssignCallLogItemIterator(CallLogItemIterator* self, CallLogItemIterator* _Right)
	{
	}

	internal static unsafe void NoOpAssignParticipantIterator(ParticipantIterator* self, ParticipantIterator* _Right)
	{
	}

	/// <summary>
	/// Pure reinterpretation of the address; nothing is read.
	/// </summary>
	internal static unsafe PtrRangeRef* CastToPtrRangeRef(PtrRangeSource* self)
	{
		return (PtrRangeRef*)self;
	}

	internal static unsafe BucRef* CastToBucRef(BucSource* self)
	{
		return (BucRef*)self;
	}

	internal static unsafe CallRecordVectorRef* CastToCallRecordTriple(CallRecordTriple* self)
	{
		return (CallRecordVectorRef*)self;
	}

	/// <summary>
	/// Stores the new head in word 0 without freeing what was there before. Both pair constructors
	/// zero the words first, so nothing is lost when they call this.
	/// </summary>
	internal static unsafe void InitPairHeader(NodePair* self)
	{
		*(int*)self = (int)AllocateNodeHead((NodeAllocator*)self);
	}

	/// <summary>
	/// Returns the second argument unchanged; self is not used.
	/// </summary>
	internal static unsafe PairSecondHolder* GetPairSecond(NodePair* self, PairSecondHolder* second)
	{
		return second;
	}

	/// <summary>
	/// Swaps the head pointer at offset 0 and then the size at offset 4. Two pairs therefore
	/// exchange whole trees without allocating or visiting any node.
	/// </summary>
	internal static unsafe void SwapPairContents(NodePair* self, NodePair* _Right)
	{
		int* ptr = (int*)self;
		TreeNode* head = (TreeNode*)(*(int*)ptr);
		*(int*)ptr = *(int*)_Right;
		*(int*)_Right = (int)head;
		ptr = (int*)((nint)self + 4);
		uint size = (uint)(*(int*)ptr);
		*(int*)ptr = *(int*)((nint)_Right + 4);
		*(int*)((nint)_Right + 4) = (int)size;
	}

	internal static unsafe PtrVectorRef* CastToPtrVectorRefFromTriple(PtrTriple* self)
	{
		return (PtrVectorRef*)self;
	}

	internal static unsafe void FreeBubStorage(FreeableBuffer* self)
	{
		uint controlBlock = (uint)(*(int*)((nint)self + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe PtrRangeRef* CastToPtrRangeRefFromBuc(ThreeWordBlock* self)
	{
		return (PtrRangeRef*)self;
	}

	internal static unsafe BucRef* CastToBucRefFromBud(ThreeWordBlockB* self)
	{
		return (BucRef*)self;
	}

	/// <summary>
	/// Same address viewed as the pair's second holder. No offset is applied.
	/// </summary>
	internal static unsafe PairSecondHolder* CastToPairSecond(NodePair* self)
	{
		return (PairSecondHolder*)self;
	}

	internal static unsafe PairSecondHolder* CastToAdiFromBue(AdiPair* self)
	{
		return (PairSecondHolder*)self;
	}

	/// <summary>
	/// Tests the object word only. A handle with a null object but a nonzero control block reports
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSharedHandleSet(MoveOnlyHandle* _Left, void* unused)
	{
		return *(int*)_Left != 0;
	}

	/// <summary>
	/// Returns the record pointer held in word 0 without changing ownership.
	/// </summary>
	internal static unsafe CCallRecord* GetCallRecordFromHolder(CallRecordHolder* self)
	{
		return (CCallRecord*)(*(int*)self);
	}

	internal static unsafe ContactError* GetContactErrorFromHolder(ContactErrorHolder* self)
	{
		return (ContactError*)(*(int*)self);
	}

	/// <summary>
	/// Returns the participant pointer held in word 0 of the shared block.
	/// </summary>
	internal static unsafe CCallLogRemoteParticipant* GetParticipantFromHolder(NativeCallLogSharedBlock* self)
	{
		return (CCallLogRemoteParticipant*)(*(int*)self);
	}

	internal static unsafe CCallLogItem* GetCallLogItemFromHolder(CallLogItemHolder* self)
	{
		return (CCallLogItem*)(*(int*)self);
	}

	/// <summary>
	/// Compares object pointers only. Two holders that point at the same object through different
	/// control blocks compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreCallLogItemHoldersEqual(CallLogItemHolder* _Left, CallLogItemHolder* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	/// <summary>
	/// Passes self to pkn as a NodePair and returns the result pointer supplied by the caller, so
	/// the caller owns the storage for the outcome.
	/// </summary>
	internal static unsafe AlxRange* ConstructAlxRange(NodeAllocatorBase* self, AlxRange* result, AlxBuilderArg* _Val)
	{
		pkn((NodePair*)self, result, _Val);
		return result;
	}

	internal static unsafe NativeCallLogSharedBlock* ForwardParticipantHolder(NativeCallLogSharedBlock* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same two-word move as MoveSharedHandle, but nothing is returned. _Right ends zeroed, so
	/// freeing it later releases nothing.
	/// </summary>
	internal static unsafe void MoveListHandle(ListHandle* self, ListHandle* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	internal static unsafe CallLogItemHolder* ForwardCallLogItemHolder(CallLogItemHolder* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves a record handle and leaves the source zeroed.
	/// </summary>
	internal static unsafe void MoveRecordHandle(RecordHandle* self, RecordHandle* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	/// <summary>
	/// Starts from null and returns whatever pkq leaves in result through the ref. If pkq assigns
	/// nothing, the caller gets null rather than an empty list.
	/// </summary>
	internal static unsafe List<EditableContactStringField> ReadEditableContactStringFields(StringFieldList* value)
	{
		List<EditableContactStringField> result = null;
		pkq(value, ref result);
		return result;
	}

	/// <summary>
	/// IM address counterpart, filled through pkr; null unless pkr assigns a list.
	/// </summary>
	internal static unsafe List<EditableContactIMAddressField> ReadEditableContactImFields(ImAddressFieldList* value)
	{
		List<EditableContactIMAddressField> result = null;
		pkr(value, ref result);
		return result;
	}

	/// <summary>
	/// Email counterpart, filled through pks.
	/// </summary>
	internal static unsafe List<EditableContactEmailAddressField> ReadEditableContactEmailFields(EmailFieldList* value)
	{
		List<EditableContactEmailAddressField> result = null;
		pks(value, ref result);
		return result;
	}

	/// <summary>
	/// Phone counterpart, filled through pkt.
	/// </summary>
	internal static unsafe List<EditableContactPhoneField> ReadEditableContactPhoneFields(PhoneFieldList* value)
	{
		List<EditableContactPhoneField> result = null;
		pkt(value, ref result);
		return result;
	}

	internal static unsafe CallLogItemHolder* ForwardCallLogItemPointer(CallLogItemHolder* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe RangeHandle* ForwardRangeHandle(RangeHandle* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Zeroes three words; the tag argument only selects this overload and is not read.
	/// </summary>
	internal static unsafe ThreeWordBlock* InitThreeWordBlockEmpty(ThreeWordBlock* self, _Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe NativeCallLogSharedBlock* ForwardParticipantPointer(NativeCallLogSharedBlock* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe RangeHandleB* ForwardRangeHandleB(RangeHandleB* _Val)
	{
		return _Val;
	}

	internal static unsafe ThreeWordBlockB* InitThreeWordBlockBEmpty(ThreeWordBlockB* self, _Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Appends to a vector of two-word holders whose header is first at 0, last at 4 and end at 8.
	/// If last differs from end, pnm builds the element at last, last grows by 8, and the old last
	/// is returned. For example, with last 0x3010 and end 0x3020, the element lands at 0x3010 and
	/// last becomes 0x3018.
	/// </summary>
	internal static unsafe CallRecordHolder* AppendCallRecordToVector(CallRecordVector* self, CallRecordHolder* value)
	{
		// Keeps the address of the last word in an int, so that the in-place construct, the reread
		// and the bump all go through the same slot.
		int lastField = (int)((nint)self + 4);
		uint last = (uint)(*(int*)lastField);
		if ((int)last != *(int*)((nint)self + 8))
		{
			int slot = lastField;
			pnm(*(int*)slot, value);
			// Last is read again after pnm returns, and that value becomes both the result and the
			// base for the 8-byte bump.
			int position = *(int*)slot;
			int result = position;
			*(int*)slot = position + 8;
			return (CallRecordHolder*)result;
		}
		// When last equals end there is no spare slot. The append is handed to pkw with the
		// current last, and its result is returned as is.
		return pkw(self, last, value);
	}

	internal static unsafe CallRecordVectorRef* ForwardCallRecordVectorRef(CallRecordVectorRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the old pointer and stores the new one in its place, so the caller receives
	/// ownership of whatever _Val held before.
	/// </summary>
	internal static unsafe CallRecordHolder* ExchangeCallRecordPointer(CallRecordHolder** _Val, void** _New_val)
	{
		int result = (int)(*(int*)_Val);
		*(int*)_Val = *(int*)_New_val;
		return (CallRecordHolder*)result;
	}

	/// <summary>
	/// Copies the three pointers that the arguments point to into first, last and end. The tag and
	/// _Val1 arguments are not read.
	/// </summary>
	internal static unsafe CallRecordTriple* ConstructCallRecordTriple(CallRecordTriple* self, _One_then_variadic_args_t tag, CallRecordVectorRef* _Val1, CallRecordHolder** first, CallRecordHolder** last, CallRecordHolder** end)
	{
		*(int*)self = (int)(*(int*)first);
		*(int*)((nint)self + 4) = (int)(*(int*)last);
		*(int*)((nint)self + 8) = (int)(*(int*)end);
		return self;
	}

	/// <summary>
	/// All three words zero gives an empty triple whose last equals its end.
	/// </summary>
	internal static unsafe CallRecordTriple* InitCallRecordTripleEmpty(CallRecordTriple* self, _Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe NodeAllocatorBase* ForwardAlxHandle(NodeAllocatorBase* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same append logic as AppendCallRecordToVector, with pnr for the in-place build and plb when
	/// the vector is full.
	/// </summary>
	internal static unsafe PtrVectorHeader* AppendPtrToVector(VectorHeader* self, PtrVectorHeader* value)
	{
		int lastField = (int)((nint)self + 4);
		uint last = (uint)(*(int*)lastField);
		if ((int)last != *(int*)((nint)self + 8))
		{
			int slot = lastField;
			pnr(*(int*)slot, value);
			int position = *(int*)slot;
			int result = position;
			*(int*)slot = position + 8;
			return (PtrVectorHeader*)result;
		}
		return plb(self, last, value);
	}

	internal static unsafe PtrVectorRef* ForwardPtrVectorRef(PtrVectorRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange for pointer holders; the previous value is returned to the caller.
	/// </summary>
	internal static unsafe PtrVectorHeader* ExchangePtrPointer(PtrVectorHeader** _Val, void** _New_val)
	{
		int result = (int)(*(int*)_Val);
		*(int*)_Val = *(int*)_New_val;
		return (PtrVectorHeader*)result;
	}

	/// <summary>
	/// Copies first, last and end from the three referenced pointers; tag and _Val1 are unused.
	/// </summary>
	internal static unsafe PtrTriple* ConstructPtrTriple(PtrTriple* self, _One_then_variadic_args_t tag, PtrVectorRef* _Val1, PtrVectorHeader** first, PtrVectorHeader** last, PtrVectorHeader** end)
	{
		*(int*)self = (int)(*(int*)first);
		*(int*)((nint)self + 4) = (int)(*(int*)last);
		*(int*)((nint)self + 8) = (int)(*(int*)end);
		return self;
	}

	internal static unsafe PtrTriple* InitPtrTripleEmpty(PtrTriple* self, _Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe MoveOnlyHandle* ForwardSharedHandle(MoveOnlyHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves a contact holder's two words and zeroes the source.
	/// </summary>
	internal static unsafe void MoveContactHolder(ContactHolder* self, ContactHolder* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
	}

	/// <summary>
	/// Walks from _First to _Last in 8-byte steps and releases each nonzero control block. Element
	/// memory and object words are not freed. For example, with _First 0x1000 and _Last 0x1010, the
	/// words at 0x1004 and 0x100C are released, then the cursor reaches 0x1014 and the loop stops
	/// because 0x1014 - 4 equals _Last.
	/// </summary>
	internal static unsafe void DestroyCallLogItemRange(CallLogItemHolder* _First, CallLogItemHolder* _Last, PtrRangeRef* _Al)
	{
		// An empty range is skipped, because the do-while loop would otherwise release at least
		// one word.
		if (_First != _Last)
		{
			// The cursor starts on the control-block word at offset 4, which is why the loop
			// condition subtracts 4 to get back to the element start.
			int cursor = (int)((nint)_First + 4);
			do
			{
				uint controlBlock = (uint)(*(int*)cursor);
				if (controlBlock != 0u)
				{
					ReleaseSharedControlBlock(controlBlock);
				}
				cursor += 8;
			}
			while (cursor - 4 != (int)_Last);
		}
	}

	/// <summary>
	/// Participant version of the same walk; the allocator argument is never read.
	/// </summary>
	internal static unsafe void DestroyParticipantRange(NativeCallLogSharedBlock* _First, NativeCallLogSharedBlock* _Last, BucRef* _Al)
	{
		if (_First != _Last)
		{
			int cursor = (int)((nint)_First + 4);
			do
			{
				uint controlBlock = (uint)(*(int*)cursor);
				if (controlBlock != 0u)
				{
					ReleaseSharedControlBlock(controlBlock);
				}
				cursor += 8;
			}
			while (cursor - 4 != (int)_Last);
		}
	}

	/// <summary>
	/// Call record version; it releases control blocks only, at an 8-byte stride.
	/// </summary>
	internal static unsafe void DestroyCallRecordRange(CallRecordHolder* _First, CallRecordHolder* _Last, CallRecordVectorRef* _Al)
	{
		if (_First != _Last)
		{
			int cursor = (int)((nint)_First + 4);
			do
			{
				uint controlBlock = (uint)(*(int*)cursor);
				if (controlBlock != 0u)
				{
					ReleaseSharedControlBlock(controlBlock);
				}
				cursor += 8;
			}
			while (cursor - 4 != (int)_Last);
		}
	}

	internal static unsafe NodeAllocator* ForwardAllocator(NodeAllocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Zeroes both words. The allocator and args arguments are ignored, so no head node is
	/// allocated here.
	/// </summary>
	internal static unsafe AdiPair* ConstructAdiPair(AdiPair* self, _One_then_variadic_args_t tag, PairSecondHolder* _Val1, _One_then_variadic_args_t* args, NodeAllocator* allocator)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe AdiPair* ConstructAdiPairEmpty(AdiPair* self, _One_then_variadic_args_t tag, PairSecondHolder* _Val1, _Zero_then_variadic_args_t* args)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Pointer holder version of the release walk; an equal _First and _Last does nothing.
	/// </summary>
	internal static unsafe void DestroyPtrRange(PtrVectorHeader* _First, PtrVectorHeader* _Last, PtrVectorRef* _Al)
	{
		if (_First != _Last)
		{
			int cursor = (int)((nint)_First + 4);
			do
			{
				uint controlBlock = (uint)(*(int*)cursor);
				if (controlBlock != 0u)
				{
					ReleaseSharedControlBlock(controlBlock);
				}
				cursor += 8;
			}
			while (cursor - 4 != (int)_Last);
		}
	}

	/// <summary>
	/// Allocates one node and links its three pointer words to the node itself, so an empty tree's
	/// head is its own parent and children. The bytes at 12 and 13 are both set to 1.
	/// </summary>
	internal static unsafe TreeNode* AllocateNodeHead(NodeAllocator* _Al)
	{
		// A count of 1 requests 64 bytes from AllocateNodeArray, which stays under 4096 and so
		// goes through @new.
		TreeNode* node = AllocateNodeArray(_Al, 1u);
		int* ptr = (int*)node;
		*(int*)node = (int)(uint)(long)node;
		*(int*)((nint)ptr + 4) = (int)(uint)(long)node;
		*(int*)((nint)ptr + 8) = (int)(uint)(long)node;
		*(sbyte*)((nint)node + 12) = 1;
		*(sbyte*)((nint)node + 13) = 1;
		return node;
	}

	/// <summary>
	/// Swaps two node pointers in place; nothing that they point at is touched.
	/// </summary>
	internal static unsafe void SwapNodePointers(TreeNode** _Left, TreeNode** _Right)
	{
		TreeNode* held = (TreeNode*)(*(int*)_Left);
		*(int*)_Left = (int)(*(int*)_Right);
		*(int*)_Right = (int)held;
	}

	internal static unsafe PtrVectorHeader* InitPtrVectorEmpty(PtrVectorHeader* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe ByteStorageHandle* InitByteStorageEmpty(ByteStorageHandle* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Returns self without reading other, so this assignment never changes self.
	/// </summary>
	[SpecialName]
	internal static unsafe CallRecordVectorRef* AssignCallRecordVectorRef(CallRecordVectorRef* self, CallRecordVectorRef* other)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe PtrVectorRef* AssignPtrVectorRef(PtrVectorRef* self, PtrVectorRef* other)
	{
		return self;
	}

	/// <summary>
	/// The participant pointer lives at offset 12 of the slot. If it is non-null, pjv runs on it
	/// before its 24 bytes are deleted, and a null pointer means nothing is done.
	/// </summary>
	internal static unsafe void DestroyParticipantSlot(ParticipantSlot* self)
	{
		CCallLogRemoteParticipant* ptr = (CCallLogRemoteParticipant*)(*(int*)((nint)self + 12));
		if (ptr != null)
		{
			pjv(ptr);
			delete(ptr, 24u);
		}
	}

	/// <summary>
	/// Same teardown, but the pointer is read from offset 0 of a slot reference.
	/// </summary>
	internal static unsafe void DestroyParticipantSlotRef(ParticipantSlotRef* self)
	{
		CCallLogRemoteParticipant* ptr = (CCallLogRemoteParticipant*)(*(int*)self);
		if (ptr != null)
		{
			pjv(ptr);
			delete(ptr, 24u);
		}
	}

	/// <summary>
	/// Overwrites the pointer without destroying the previous one, so whatever was stored before
	/// must be handled by the caller.
	/// </summary>
	internal static unsafe ParticipantSlotRef* SetParticipantSlot(ParticipantSlotRef* self, CCallLogRemoteParticipant* _Ptr_)
	{
		*(int*)self = (int)_Ptr_;
		return self;
	}

	/// <summary>
	/// Call-log item slot: the pointer is at offset 12, and pjw runs before a 32-byte delete.
	/// </summary>
	internal static unsafe void DestroyCallLogItemSlot(CallLogItemSlot* self)
	{
		CCallLogItem* ptr = (CCallLogItem*)(*(int*)((nint)self + 12));
		if (ptr != null)
		{
			pjw(ptr);
			delete(ptr, 32u);
		}
	}

	/// <summary>
	/// Reads the pointer from offset 0 of the slot reference, then runs pjw and a 32-byte delete
	/// when it is non-null.
	/// </summary>
	internal static unsafe void DestroyCallLogItemSlotRef(CallLogItemSlotRef* self)
	{
		CCallLogItem* ptr = (CCallLogItem*)(*(int*)self);
		if (ptr != null)
		{
			pjw(ptr);
			delete(ptr, 32u);
		}
	}

	/// <summary>
	/// Stores the item pointer in the slot reference without releasing any earlier value.
	/// </summary>
	internal static unsafe CallLogItemSlotRef* SetCallLogItemSlot(CallLogItemSlotRef* self, CCallLogItem* _Ptr_)
	{
		*(int*)self = (int)_Ptr_;
		return self;
	}

	/// <summary>
	/// Passes the address self + 16 rather than a pointer loaded from the slot, so the record is
	/// stored inline in the slot and nothing is deleted here.
	/// </summary>
	internal static unsafe void ReleaseCallRecordSlot(CallRecordSlot* self)
	{
		aebg((CCallRecord*)((nint)self + 16));
	}

	/// <summary>
	/// Same inline pattern: the participant at offset 16 goes to pmc.
	/// </summary>
	internal static unsafe void ReleaseCallRecordParticipantSlot(CallRecordParticipantSlot* self)
	{
		pmc((CCallRecordRemoteParticipant*)((nint)self + 16));
	}

	internal static unsafe ContactError* GetContactErrorFromSlot(ContactErrorSlot* self)
	{
		return (ContactError*)(*(int*)self);
	}

	/// <summary>
	/// Zeroes the three words of a range handle.
	/// </summary>
	internal static unsafe RangeHandle* InitRangeHandleEmpty(RangeHandle* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe PtrRangeRef* ForwardPtrRangeRef(PtrRangeRef* self)
	{
		return self;
	}

	internal static unsafe RangeHandleB* InitRangeHandleBEmpty(RangeHandleB* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe BucRef* ForwardBucRef(BucRef* self)
	{
		return self;
	}

	/// <summary>
	/// Moves a call record holder and returns self; the source ends with both words zero.
	/// </summary>
	internal static unsafe CallRecordHolder* MoveCallRecordHolder(CallRecordHolder* self, CallRecordHolder* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return self;
	}

	internal static unsafe CCallRecord* GetCallRecordFromRefHandle(CallRecordRefHandle* self)
	{
		return (CCallRecord*)(*(int*)self);
	}

	/// <summary>
	/// Writes first, last and end in that order, at offsets 0, 4 and 8.
	/// </summary>
	internal static unsafe CallRecordRange* SetCallRecordRange(CallRecordRange* self, CallRecordHolder* _First, CallRecordHolder* _Last, CallRecordHolder* _End)
	{
		*(int*)self = (int)_First;
		*(int*)((nint)self + 4) = (int)_Last;
		*(int*)((nint)self + 8) = (int)_End;
		return self;
	}

	internal static unsafe CallRecordRange* InitCallRecordRangeEmpty(CallRecordRange* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe CallRecordVectorRef* ForwardCallRecordVectorSingle(CallRecordVectorRef* self)
	{
		return self;
	}

	internal static unsafe TreeNode* AllocateNodeArray(NodeAllocator* allocator, uint _Count)
	{
		// 67108863 * 64 = 4294967232 still fits in a uint, while 67108864 * 64 would wrap to 0, so
		// larger counts go to jza before the multiplication.
		if (_Count > 67108863u)
		{
			jza();
		}
		uint size = _Count * 64;
		void* array;
		// Only a zero count reaches this branch, and it returns null without allocating.
		if (size == 0)
		{
			array = null;
		}
		else if (size >= 4096u)
		{
			array = (void*)jzb(size);
		}
		else
		{
			array = @new(size);
		}
		return (TreeNode*)array;
	}

	/// <summary>
	/// Sets first, last and end of a pointer range from the three arguments.
	/// </summary>
	internal static unsafe PtrRange* SetPtrRange(PtrRange* self, PtrVectorHeader* _First, PtrVectorHeader* _Last, PtrVectorHeader* _End)
	{
		*(int*)self = (int)_First;
		*(int*)((nint)self + 4) = (int)_Last;
		*(int*)((nint)self + 8) = (int)_End;
		return self;
	}

	internal static unsafe PtrRange* InitPtrRangeEmpty(PtrRange* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe PtrVectorRef* ForwardPtrVectorSingle(PtrVectorRef* self)
	{
		return self;
	}

	/// <summary>
	/// Moves a pointer holder's two words and zeroes the source.
	/// </summary>
	internal static unsafe PtrVectorHeader* MovePtrHolder(PtrVectorHeader* self, PtrVectorHeader* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return self;
	}

	/// <summary>
	/// Returns the contact pointer from word 0 without changing ownership.
	/// </summary>
	internal static unsafe CContact* GetCContactFromHolder(ContactHolder* self)
	{
		return (CContact*)(*(int*)self);
	}

	/// <summary>
	/// pjv always runs on the participant. The 24-byte delete happens only when flags &amp; 1 is
	/// set, and self is returned in both cases.
	/// </summary>
	internal static unsafe void* DestroyCallLogRemoteParticipant(CCallLogRemoteParticipant* self, uint flags)
	{
		pjv(self);
		if ((flags & 1) != 0)
		{
			delete(self, 24u);
		}
		return self;
	}

	/// <summary>
	/// Intentionally empty; the slot teardown lives in DestroyParticipantSlot instead.
	/// </summary>
	internal static unsafe void NoOpDestroyParticipantSlot(ParticipantSlot* self)
	{
	}

	/// <summary>
	/// pjw always runs on the item, followed by a 32-byte delete only when the low flag bit is set.
	/// </summary>
	internal static unsafe void* DestroyCallLogItem(CCallLogItem* self, uint flags)
	{
		pjw(self);
		if ((flags & 1) != 0)
		{
			delete(self, 32u);
		}
		return self;
	}

	internal static unsafe void NoOpDestroyCallLogItemSlot(CallLogItemSlot* self)
	{
	}

	/// <summary>
	/// Zeroes both words; _Val1 is ignored.
	/// </summary>
	internal static unsafe ObjectPairHeader* InitObjectPairFromVal(ObjectPairHeader* self, _One_then_variadic_args_t tag, NodeAllocator* _Val1)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe ObjectPairHeader* InitObjectPairEmpty(ObjectPairHeader* self, _Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe EndpointAddressSourceType* ForwardEndpointSourceType(EndpointAddressSourceType* _Arg)
	{
		return _Arg;
	}

	internal static unsafe long* ForwardLongPointer(long* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CCallRecordRemoteParticipant* ForwardCallRecordParticipant(CCallRecordRemoteParticipant* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Writes the object and control-block words directly, without calling anything, so any
	/// reference-count adjustment is the caller's job.
	/// </summary>
	internal static unsafe void SetPtrSharedParticipant(PtrVectorHeader* self, CCallRecordRemoteParticipant* _Px, _Ref_count_base* _Rx)
	{
		*(int*)self = (int)_Px;
		*(int*)((nint)self + 4) = (int)_Rx;
	}

	internal static unsafe VectorHeader* ForwardVectorHeader(VectorHeader* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int* ForwardIntPointer(int* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CallLogSourceType* ForwardCallLogSourceType(CallLogSourceType* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CallLogActionType* ForwardCallLogActionType(CallLogActionType* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NodeAllocatorBase* ForwardAlxPointer(NodeAllocatorBase* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CCallRecord* ForwardCallRecord(CCallRecord* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Fills a call record holder with the given object and control block; no counts are changed.
	/// </summary>
	internal static unsafe void SetCallRecordHolderShared(CallRecordHolder* self, CCallRecord* _Px, _Ref_count_base* _Rx)
	{
		*(int*)self = (int)_Px;
		*(int*)((nint)self + 4) = (int)_Rx;
	}

	internal static unsafe AlxBuilderArg* ForwardAlxBuilderArg(AlxBuilderArg* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Fills a call-log item holder the same way.
	/// </summary>
	internal static unsafe void SetCallLogItemHolderShared(CallLogItemHolder* self, CCallLogItem* _Px, _Ref_count_base* _Rx)
	{
		*(int*)self = (int)_Px;
		*(int*)((nint)self + 4) = (int)_Rx;
	}

	/// <summary>
	/// Fills a participant shared block the same way.
	/// </summary>
	internal static unsafe void SetParticipantHolderShared(NativeCallLogSharedBlock* self, CCallLogRemoteParticipant* _Px, _Ref_count_base* _Rx)
	{
		*(int*)self = (int)_Px;
		*(int*)((nint)self + 4) = (int)_Rx;
	}

	internal static unsafe CallRecordHolder* ForwardCallRecordHolder(CallRecordHolder* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds at last with pnm, then bumps last by 8, with no comparison against end. The caller
	/// must already know that a free slot exists.
	/// </summary>
	internal static unsafe CallRecordHolder* AppendCallRecordToVectorTail(CallRecordVector* self, CallRecordHolder* value)
	{
		pnm(*(int*)((nint)self + 4), value);
		int position = *(int*)((nint)self + 4);
		int result = position;
		*(int*)((nint)self + 4) = position + 8;
		return (CallRecordHolder*)result;
	}

	internal static unsafe CallRecordVectorRef* ForwardCallRecordVectorPointer(CallRecordVectorRef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CallRecordHolder** ForwardCallRecordPointerPointer(CallRecordHolder** _Arg)
	{
		return _Arg;
	}

	internal static unsafe PtrVectorHeader* ForwardPtrVectorHeader(PtrVectorHeader* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Pointer holder version of the unchecked tail append, built through pnr.
	/// </summary>
	internal static unsafe PtrVectorHeader* AppendPtrToVectorTail(VectorHeader* self, PtrVectorHeader* value)
	{
		pnr(*(int*)((nint)self + 4), value);
		int position = *(int*)((nint)self + 4);
		int result = position;
		*(int*)((nint)self + 4) = position + 8;
		return (PtrVectorHeader*)result;
	}

	internal static unsafe PtrVectorRef* ForwardPtrVectorRefPointer(PtrVectorRef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PtrVectorHeader** ForwardPtrPointerPointer(PtrVectorHeader** _Arg)
	{
		return _Arg;
	}

	internal static unsafe CallLogItemHolder* ForwardCallLogItemRef(CallLogItemHolder* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Releases only the control block of the single element at _Ptr; the allocator argument is not
	/// read.
	/// </summary>
	internal static unsafe void FreeCallLogItemFromRange(PtrRangeRef* allocator, CallLogItemHolder* _Ptr)
	{
		uint controlBlock = (uint)(*(int*)((nint)_Ptr + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe NativeCallLogSharedBlock* ForwardParticipantRef(NativeCallLogSharedBlock* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Participant counterpart, which releases the word at _Ptr + 4 if it is nonzero.
	/// </summary>
	internal static unsafe void FreeParticipantFromBuc(BucRef* allocator, NativeCallLogSharedBlock* _Ptr)
	{
		uint controlBlock = (uint)(*(int*)((nint)_Ptr + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe CallRecordHolder* ForwardCallRecordRef(CallRecordHolder* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Call record counterpart; the element memory itself is not freed.
	/// </summary>
	internal static unsafe void FreeCallRecordFromVector(CallRecordVectorRef* allocator, CallRecordHolder* _Ptr)
	{
		uint controlBlock = (uint)(*(int*)((nint)_Ptr + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	internal static unsafe NodeAllocator* ForwardAllocatorPointer(NodeAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe PtrVectorHeader* ForwardPtrRef(PtrVectorHeader* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Pointer holder counterpart of the single-element release.
	/// </summary>
	internal static unsafe void FreePtrFromVector(PtrVectorRef* allocator, PtrVectorHeader* _Ptr)
	{
		uint controlBlock = (uint)(*(int*)((nint)_Ptr + 4));
		if (controlBlock != 0u)
		{
			ReleaseSharedControlBlock(controlBlock);
		}
	}

	/// <summary>
	/// Copies one node pointer over another without swapping, so the old value in _Obj is lost.
	/// </summary>
	internal static unsafe void AssignNodePointer(TreeNode** _Obj, TreeNode** _Newval)
	{
		*(int*)_Obj = (int)(*(int*)_Newval);
	}

	internal static unsafe TreeNode** ForwardNodePointerPointer(TreeNode** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards the record to aebg, the same call that ReleaseCallRecordSlot makes on an inline
	/// record.
	/// </summary>
	internal static unsafe void ReleaseCallRecord(CCallRecord* _Obj)
	{
		aebg(_Obj);
	}

	/// <summary>
	/// Forwards the participant to pmc, as ReleaseCallRecordParticipantSlot does for a slot.
	/// </summary>
	internal static unsafe void ReleaseCallRecordParticipant(CCallRecordRemoteParticipant* _Obj)
	{
		pmc(_Obj);
	}
}
