/*
 * Provides low-level helpers for native memory laid out with 32-bit pointers: building and
 * comparing iterators, erasing and splicing ranges of doubly linked nodes, assigning structures
 * field by field at fixed byte offsets, and reading or writing fields of portal configuration
 * blocks. Managed completion-handler delegates become native words by pinning them in GCHandles
 * whose values are stored in four-byte blocks. Handlers are later read back out of such a word,
 * which is then cleared. Shared references are two words wide, and the second word is passed to
 * ReleaseSharedControlBlock only when it is nonzero. Zeroed references, such as the source left
 * behind by MoveConstruct, therefore release nothing. Many overloads return their argument
 * unchanged or have empty bodies.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{

	/// <summary>
	/// Stores the node address in the iterator's first word. The list argument is not read, so the
	/// iterator keeps no link back to its container.
	/// </summary>
	internal static unsafe std.ebg* ConstructIterator(std.ebg* iterator, std.bji* node, std.bjj* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	/// <summary>
	/// Zeroes three consecutive 32-bit words, 12 bytes in all, and ignores the tag and the
	/// allocator.
	/// </summary>
	internal static unsafe std.ti* ConstructCompressedPair(std.ti* pair, std._One_then_variadic_args_t tag, std.th* allocator)
	{
		*(int*)pair = 0;
		*(int*)((byte*)pair + 4) = 0;
		*(int*)((byte*)pair + 8) = 0;
		return pair;
	}

	/// <summary>
	/// Empty body, so calling any of these VerifyRange overloads has no effect on either pointer.
	/// </summary>
	internal static unsafe void VerifyRange(std.ebf* first, std.ebf* last)
	{
	}

	internal static unsafe std.bzl* UncheckedIterator(std.bzl* iterator)
	{
		return iterator;
	}

	internal static unsafe std.bzl* ForwardArgument(std.bzl* argument)
	{
		return argument;
	}

	internal static unsafe void VerifyRange(std.ckw* first, std.ckw* last)
	{
	}

	internal static unsafe void VerifyRange(std.bew* first, std.bew* last)
	{
	}

	internal static unsafe void VerifyRange(std.bex* first, std.bex* last)
	{
	}

	internal static unsafe clientsdk.ICertificateManager** ForwardArgument(clientsdk.ICertificateManager** argument)
	{
		return argument;
	}

	internal static unsafe std.tn* MoveValue(std.tn* value)
	{
		return value;
	}

	internal static unsafe std.bjj* MoveValue(std.bjj* value)
	{
		return value;
	}

	/// <summary>
	/// Copies field by field: zpa assigns the block at offset 0, then the 16-bit value at offset 8
	/// is copied directly. Returning target lets calls chain like an assignment operator.
	/// </summary>
	internal static unsafe clientsdk.CRegistrationGroup* AssignRegistrationGroup(clientsdk.CRegistrationGroup* target, clientsdk.CRegistrationGroup* source)
	{
		zpa((std.bnb*)target, (std.bnb*)source);
		*(ushort*)((byte*)target + 8) = *(ushort*)((byte*)source + 8);
		return target;
	}

	/// <summary>
	/// Removes the nodes from first up to, but not including, last. Nodes keep their next pointer
	/// at offset 0 and their previous pointer at offset 4, and the list header keeps its element
	/// count at offset 4. An empty range returns last at once and touches nothing.
	/// </summary>
	internal static unsafe std.bjk* EraseNodes(std.SignalingServerList* list, std.bjk* first, std.bjk* last)
	{
		if (first == last)
		{
			return last;
		}
		// The whole range is unlinked before any node is visited. The node before first is joined
		// directly to last, so the list is already consistent while the loop below passes the
		// detached nodes to rlm.
		std.bjk* previous = (std.bjk*)*(int*)((byte*)first + 4);
		*(int*)previous = (int)last;
		*(int*)((byte*)last + 4) = (int)previous;
		uint count = 0u;
		std.bjk* next;
		do
		{
			// next is read before first is passed to rlm, so the walk does not depend on the
			// node's contents after that call. Example: erasing A and B before C visits A, then B,
			// and stops when next equals C.
			next = (std.bjk*)*(int*)first;
			rlm((std.bin*)list, first);
			first = next;
			// count tallies the nodes passed on, and the header count at offset 4 is reduced by
			// that tally after the loop. In the example above it drops by 2.
			count++;
		}
		while (next != last);
		*(int*)((byte*)list + 4) -= (int)count;
		return last;
	}

	/// <summary>
	/// Same unlink-then-walk as the overload above, except that each node is passed to nus.
	/// </summary>
	internal static unsafe std.bji* EraseNodes(std.StringList* list, std.bji* first, std.bji* last)
	{
		if (first == last)
		{
			return last;
		}
		std.bji* previous = (std.bji*)*(int*)((byte*)first + 4);
		*(int*)previous = (int)last;
		*(int*)((byte*)last + 4) = (int)previous;
		uint count = 0u;
		std.bji* next;
		do
		{
			next = (std.bji*)*(int*)first;
			nus((std.bio*)list, first);
			first = next;
			count++;
		}
		while (next != last);
		*(int*)((byte*)list + 4) -= (int)count;
		return last;
	}

	internal static unsafe std.th* ForwardArgument(std.th* argument)
	{
		return argument;
	}

	internal static unsafe void VerifyRange(std.bzl* first, std.bzl* last)
	{
	}

	internal static unsafe std.bzl* AddressOf(std.bzl* argument)
	{
		return argument;
	}

	internal static unsafe std.bzl* RecheckedIterator(std.bzl* iterator)
	{
		return iterator;
	}

	/// <summary>
	/// Inserts every node of source before the node whose address is held in target's first word,
	/// by way of SpliceBefore.
	/// </summary>
	internal static unsafe void SpliceAll(std.bmp* source, std.bjl* target)
	{
		SpliceBefore(source, target, (std.bjk*)*(int*)target);
	}

	internal static unsafe void SpliceAll(std.bli* source, std.bjj* target)
	{
		SpliceBefore(source, target, (std.bji*)*(int*)target);
	}

	internal static unsafe std.bnb* MoveValue(std.bnb* value)
	{
		return value;
	}

	internal static unsafe void PropagateAllocator(std.bnf* left, std.bnf* right)
	{
	}

	internal static unsafe void AssignRange(std.bnb* list, std.bfp first, std.bfp last)
	{
		zps(list, first, last);
	}

	internal static unsafe std.bfp* UncheckedIterator(std.bfp* iterator)
	{
		return iterator;
	}

	internal static unsafe void ConstructString(std.bio* allocator, std.StlString* target, std.StlString* source)
	{
		jya(target, source);
	}

	/// <summary>
	/// Moves all nodes of source into target in front of insertBefore in constant time. The source
	/// count at offset 4 decides whether anything happens. When it is zero, insertBefore is
	/// returned and no link is written.
	/// </summary>
	internal static unsafe std.bjk* SpliceBefore(std.bmp* source, std.bjl* target, std.bjk* insertBefore)
	{
		uint count = (uint)*(int*)((byte*)source + 4);
		if (count == 0u)
		{
			return insertBefore;
		}
		// The source header holds its first node at offset 12 and its last at offset 8. Only these
		// two end nodes are relinked, and the nodes between them keep their links.
		std.bjk* first = (std.bjk*)*(int*)((byte*)source + 12);
		std.bjk* last = (std.bjk*)*(int*)((byte*)source + 8);
		// previousSlot is the address of insertBefore's previous link, so it can be read and then
		// overwritten. Example: splicing X..Y before N, whose previous is P, gives P→X…Y→N, with
		// X's previous now P and N's previous now Y.
		std.bjk* previousSlot = (std.bjk*)((byte*)insertBefore + 4);
		std.bjk* previous = (std.bjk*)*(int*)previousSlot;
		*(int*)((byte*)first + 4) = (int)previous;
		*(int*)previous = (int)first;
		*(int*)last = (int)insertBefore;
		*(int*)previousSlot = (int)last;
		*(int*)((byte*)target + 4) += (int)count;
		*(int*)((byte*)source + 4) = 0;
		// Counts move with the nodes: target gains count and source's count is set to zero. The
		// words at source offsets 8 and 12 are not written. Returns the first spliced node.
		return first;
	}

	/// <summary>
	/// Same relinking and count transfer as the SpliceBefore above, for another node type.
	/// </summary>
	internal static unsafe std.bji* SpliceBefore(std.bli* source, std.bjj* target, std.bji* insertBefore)
	{
		uint count = (uint)*(int*)((byte*)source + 4);
		if (count == 0u)
		{
			return insertBefore;
		}
		std.bji* first = (std.bji*)*(int*)((byte*)source + 12);
		std.bji* last = (std.bji*)*(int*)((byte*)source + 8);
		std.bji* previousSlot = (std.bji*)((byte*)insertBefore + 4);
		std.bji* previous = (std.bji*)*(int*)previousSlot;
		*(int*)((byte*)first + 4) = (int)previous;
		*(int*)previous = (int)first;
		*(int*)last = (int)insertBefore;
		*(int*)previousSlot = (int)last;
		*(int*)((byte*)target + 4) += (int)count;
		*(int*)((byte*)source + 4) = 0;
		return first;
	}

	internal static unsafe void VerifyRange(std.bfp* first, std.bfp* last)
	{
	}

	/// <summary>
	/// Assigns a block made up of fixed offsets in order: jpk for the two values at 0 and 24, a
	/// plain int at 48, zpw at 52, CopyList at 60, zni at 68 and a single byte at 76. Offsets
	/// between these are not copied by this method.
	/// </summary>
	internal static unsafe clientsdk.CSignalingServer* AssignSignalingServer(clientsdk.CSignalingServer* target, clientsdk.CSignalingServer* source)
	{
		jpk((std.StlString*)target, (std.StlString*)source);
		jpk((std.StlString*)((byte*)target + 24), (std.StlString*)((byte*)source + 24));
		*(int*)((byte*)target + 48) = *(int*)((byte*)source + 48);
		zpw((std.bgo*)((byte*)target + 52), (std.bgo*)((byte*)source + 52));
		CopyList((std.bgn*)((byte*)target + 60), (std.bgn*)((byte*)source + 60));
		zni((std.StringList*)((byte*)target + 68), (std.StringList*)((byte*)source + 68));
		*((byte*)target + 76) = *((byte*)source + 76);
		return target;
	}

	/// <summary>
	/// Same unlink-then-walk as the first EraseNodes, passing each node to ogf and reducing the
	/// count at offset 4 of list.
	/// </summary>
	internal static unsafe std.bng* EraseNodes(std.bnb* list, std.bng* first, std.bng* last)
	{
		if (first == last)
		{
			return last;
		}
		std.bng* previous = (std.bng*)*(int*)((byte*)first + 4);
		*(int*)previous = (int)last;
		*(int*)((byte*)last + 4) = (int)previous;
		uint count = 0u;
		std.bng* next;
		do
		{
			next = (std.bng*)*(int*)first;
			ogf((std.bnf*)list, first);
			first = next;
			count++;
		}
		while (next != last);
		*(int*)((byte*)list + 4) -= (int)count;
		return last;
	}

	/// <summary>
	/// Reinterprets both blocks and defers to CopyList, so the self-assignment check there covers
	/// this path as well.
	/// </summary>
	internal static unsafe std.bfq* AssignList(std.bfq* target, std.bfq* source)
	{
		CopyList((std.bgn*)target, (std.bgn*)source);
		return target;
	}

	internal static unsafe std.bgn* CopyList(std.bgn* target, std.bgn* source)
	{
		// This check is needed because clearing target when it is the same block as source would
		// empty source before nua reads it.
		if (target == source)
		{
			return target;
		}
		ClearContainer(target);
		nua(target, source);
		return target;
	}

	internal static unsafe std.bls* AsListValue(std.bgn* container)
	{
		return (std.bls*)container;
	}

	/// <summary>
	/// Empties the container in place. The head node is read from the container's first word.
	/// </summary>
	internal static unsafe void ClearContainer(std.bgn* container)
	{
		std.bmd* head = (std.bmd*)*(int*)container;
		// nub receives the word at offset 4 of the head before that word is overwritten.
		// Afterwards the head's words at offsets 0, 4 and 8 all point back to the head, and the
		// container count at offset 4 is zero, which is the empty state CopyList relies on before
		// nua fills it.
		nub((std.biq*)container, (std.bis*)container, *(int*)((byte*)head + 4));
		*(int*)((byte*)head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)((byte*)head + 8) = (int)head;
		*(int*)((byte*)container + 4) = 0;
	}

	internal static unsafe std.bls* AsListValue(std.blz* container)
	{
		return (std.bls*)container;
	}

	/// <summary>
	/// Splices all of source in front of the node held in target's first word.
	/// </summary>
	internal static unsafe void SpliceAll(std.bnv* source, std.bnh* target)
	{
		SpliceBefore(source, target, (std.bng*)*(int*)target);
	}

	internal static unsafe std.bgo* MoveValue(std.bgo* value)
	{
		return value;
	}

	internal static unsafe void PropagateAllocator(std.biv* left, std.biv* right)
	{
	}

	/// <summary>
	/// Passes the two iterators by value to zqi, which receives the list and the range.
	/// </summary>
	internal static unsafe void AssignRange(std.bgo* list, std.bey first, std.bey last)
	{
		zqi(list, first, last);
	}

	internal static unsafe std.bey* UncheckedIterator(std.bey* iterator)
	{
		return iterator;
	}

	internal static unsafe std.bgn* MoveValue(std.bgn* value)
	{
		return value;
	}

	internal static unsafe void PropagateAllocator(std.bis* left, std.bis* right)
	{
	}

	/// <summary>
	/// Same relinking and count transfer as the SpliceBefore above, for another node type.
	/// </summary>
	internal static unsafe std.bng* SpliceBefore(std.bnv* source, std.bnh* target, std.bng* insertBefore)
	{
		uint count = (uint)*(int*)((byte*)source + 4);
		if (count == 0u)
		{
			return insertBefore;
		}
		std.bng* first = (std.bng*)*(int*)((byte*)source + 12);
		std.bng* last = (std.bng*)*(int*)((byte*)source + 8);
		std.bng* previousSlot = (std.bng*)((byte*)insertBefore + 4);
		std.bng* previous = (std.bng*)*(int*)previousSlot;
		*(int*)((byte*)first + 4) = (int)previous;
		*(int*)previous = (int)first;
		*(int*)last = (int)insertBefore;
		*(int*)previousSlot = (int)last;
		*(int*)((byte*)target + 4) += (int)count;
		*(int*)((byte*)source + 4) = 0;
		return first;
	}

	internal static unsafe void VerifyRange(std.bey* first, std.bey* last)
	{
	}

	/// <summary>
	/// Same unlink-then-walk as the first EraseNodes, passing each node to nud.
	/// </summary>
	internal static unsafe std.bjh* EraseNodes(std.bgo* list, std.bjh* first, std.bjh* last)
	{
		if (first == last)
		{
			return last;
		}
		std.bjh* previous = (std.bjh*)*(int*)((byte*)first + 4);
		*(int*)previous = (int)last;
		*(int*)((byte*)last + 4) = (int)previous;
		uint count = 0u;
		std.bjh* next;
		do
		{
			next = (std.bjh*)*(int*)first;
			nud((std.biv*)list, first);
			first = next;
			count++;
		}
		while (next != last);
		*(int*)((byte*)list + 4) -= (int)count;
		return last;
	}

	/// <summary>
	/// Splices all of source in front of the node held in target's first word.
	/// </summary>
	internal static unsafe void SpliceAll(std.blg* source, std.biu* target)
	{
		SpliceBefore(source, target, (std.bjh*)*(int*)target);
	}

	/// <summary>
	/// Same relinking and count transfer as the SpliceBefore above, for another node type.
	/// </summary>
	internal static unsafe std.bjh* SpliceBefore(std.blg* source, std.biu* target, std.bjh* insertBefore)
	{
		uint count = (uint)*(int*)((byte*)source + 4);
		if (count == 0u)
		{
			return insertBefore;
		}
		std.bjh* first = (std.bjh*)*(int*)((byte*)source + 12);
		std.bjh* last = (std.bjh*)*(int*)((byte*)source + 8);
		std.bjh* previousSlot = (std.bjh*)((byte*)insertBefore + 4);
		std.bjh* previous = (std.bjh*)*(int*)previousSlot;
		*(int*)((byte*)first + 4) = (int)previous;
		*(int*)previous = (int)first;
		*(int*)last = (int)insertBefore;
		*(int*)previousSlot = (int)last;
		*(int*)((byte*)target + 4) += (int)count;
		*(int*)((byte*)source + 4) = 0;
		return first;
	}

	/// <summary>
	/// Placement form: no memory is obtained. The size and the tag are ignored, and the caller's
	/// address comes back unchanged.
	/// </summary>
	internal static unsafe void* @new(uint size, void* where, ev.__clr_placement_new_t placement)
	{
		return where;
	}

	/// <summary>
	/// The reference is two words. Only the second word, at offset 4, is checked, and
	/// ReleaseSharedControlBlock is called only when it is nonzero.
	/// </summary>
	internal static unsafe void ReleaseReference(Galdevia.ClientServices.na.__l2.ebi* reference)
	{
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
	}

	[SpecialName]
	internal static unsafe std.brr* AssignPair(std.brr* target, std.brr* source)
	{
		*(int*)target = *(int*)source;
		// The first word is copied directly, and ove assigns the remainder starting at offset 4.
		ove((clientsdk.CTeamButtonIncomingCall*)((byte*)target + 4), (clientsdk.CTeamButtonIncomingCall*)((byte*)source + 4));
		return target;
	}

	/// <summary>
	/// Two iterators are equal exactly when their first words hold the same node address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqual(std.ebj* left, std.ebj* right)
	{
		return *(int*)left != *(int*)right;
	}

	internal static unsafe std.ebj* Increment(std.ebj* iterator)
	{
		// zqy advances the iterator in place, and the same pointer is returned so the call can be
		// used as a pre-increment.
		zqy((std.ebl*)iterator);
		return iterator;
	}

	internal static unsafe std.brr* Dereference(std.ebj* iterator)
	{
		// The element sits 16 bytes past the start of the node. Example: a node at 0x2000 yields
		// an element at 0x2010.
		return (std.brr*)(*(int*)iterator + 16);
	}

	/// <summary>
	/// Copies the list's first word, its stored node address, into result and returns result.
	/// </summary>
	internal static unsafe std.ebk* Begin(std.bpz* list, std.ebk* result)
	{
		*(int*)result = *(int*)list;
		return result;
	}

	internal static unsafe std.ebk* ConstructIterator(std.ebk* iterator, std.bre* node, std.bqf* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	internal static unsafe std.ebj* ConstructIterator(std.ebj* iterator, std.bre* node, std.bqf* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Equal(std.ebj* left, std.ebj* right)
	{
		return *(int*)left == *(int*)right;
	}

	internal static unsafe std.ebl* ConstructIterator(std.ebl* iterator, std.bre* node, std.bqf* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	/// <summary>
	/// Only the first word is tested, and the nullValue argument is never read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotNull(std.bpa* pointer, void* nullValue)
	{
		return *(int*)pointer != 0;
	}

	/// <summary>
	/// Returns null for a null delegate. Otherwise it returns a four-byte block holding a GCHandle
	/// to the delegate, as built by AllocateHandle.
	/// </summary>
	internal static unsafe void* WrapCompletionHandler(Galdevia.ClientServices.TeamButton.FeatureCompletionHandler completionHandler)
	{
		return AllocateHandle(completionHandler);
	}

	internal static unsafe void* WrapCompletionHandler(Galdevia.ClientServices.TeamButton.FeatureLabelCompletionHandler completionHandler)
	{
		return AllocateHandle(completionHandler);
	}

	internal static unsafe std.bpa* ForwardArgument(std.bpa* argument)
	{
		return argument;
	}

	internal static unsafe Galdevia.ClientServices.na.__l2.ebi* ForwardArgument(Galdevia.ClientServices.na.__l2.ebi* argument)
	{
		return argument;
	}

	/// <summary>
	/// Builds the native wrapper for a managed handler. A null handler gives null without
	/// allocating anything.
	/// </summary>
	internal static unsafe void* AllocateHandle(Galdevia.ClientServices.TeamButton.FeatureCompletionHandler handler)
	{
		ebn* result;
		if (handler == null)
		{
			result = null;
		}
		else
		{
			// @new(4u) provides one word, enough for the 32-bit handle value.
			ebn* root = (ebn*)@new(4u);
			// constructed becomes true only when the try body completes. If GCHandle.Alloc throws,
			// the finally block deletes the four-byte block and the exception still reaches the
			// caller.
			bool constructed = false;
			try
			{
				if (root != null)
				{
					// GCHandle.Alloc without a type argument creates a Normal handle, which keeps
					// the delegate reachable until the handle is freed. The handle value is stored
					// in the block's single word.
					IntPtr handle = (IntPtr)GCHandle.Alloc(handler);
					*(int*)root = (int)handle.ToPointer();
					result = root;
				}
				else
				{
					// A null block produces a null result and no handle. constructed is still set,
					// so the finally block deletes nothing.
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(root, 4u);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Same allocation, handle creation and cleanup as the AllocateHandle above, for the label
	/// handler type.
	/// </summary>
	internal static unsafe void* AllocateHandle(Galdevia.ClientServices.TeamButton.FeatureLabelCompletionHandler handler)
	{
		ebm* result;
		if (handler == null)
		{
			result = null;
		}
		else
		{
			ebm* root = (ebm*)@new(4u);
			bool constructed = false;
			try
			{
				if (root != null)
				{
					IntPtr handle = (IntPtr)GCHandle.Alloc(handler);
					*(int*)root = (int)handle.ToPointer();
					result = root;
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(root, 4u);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Writes a new GCHandle value into caller-provided storage and allocates no block. Any value
	/// already in the word is overwritten without being freed.
	/// </summary>
	internal static unsafe ebm* ConstructHandle(ebm* root, Galdevia.ClientServices.TeamButton.FeatureLabelCompletionHandler target)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(target);
		*(int*)root = (int)handle.ToPointer();
		return root;
	}

	internal static unsafe ebn* ConstructHandle(ebn* root, Galdevia.ClientServices.TeamButton.FeatureCompletionHandler target)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(target);
		*(int*)root = (int)handle.ToPointer();
		return root;
	}

	/// <summary>
	/// Releases the reference held at offset 4, then frees the whole object only when deallocate is
	/// true.
	/// </summary>
	internal static unsafe void Destroy(std.ebo* context, [MarshalAs(UnmanagedType.U1)] bool deallocate)
	{
		Galdevia.ClientServices.na.__l2.ebi* reference = (Galdevia.ClientServices.na.__l2.ebi*)((byte*)context + 4);
		// The reference occupies bytes 4 to 11 of context, so the word tested here sits at context
		// offset 8. Zero means there is nothing to release.
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
		if (deallocate)
		{
			// 12 bytes covers the first word plus the two-word reference.
			delete(context, 12u);
		}
	}

	internal static unsafe void* GetStorage(std.ebo* context)
	{
		// The stored reference begins 4 bytes into context.
		return (byte*)context + 4;
	}

	internal static unsafe object GetTarget(std.ebo* context)
	{
		// Reads the target through zqm from the reference at offset 4.
		return zqm((Galdevia.ClientServices.na.__l2.ebi*)((byte*)context + 4));
	}

	/// <summary>
	/// Bit 0 of flags decides whether the 12-byte block is freed after the reference is released.
	/// context is returned either way, including when it has just been freed.
	/// </summary>
	internal static unsafe void* DeletingDestructor(std.ebo* context, uint flags)
	{
		Galdevia.ClientServices.na.__l2.ebi* reference = (Galdevia.ClientServices.na.__l2.ebi*)((byte*)context + 4);
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
		if ((flags & 1u) != 0u)
		{
			delete(context, 12u);
		}
		return context;
	}

	/// <summary>
	/// Releases the reference but keeps the memory, for an object whose storage is owned elsewhere.
	/// </summary>
	internal static unsafe void Destructor(std.ebo* context)
	{
		Galdevia.ClientServices.na.__l2.ebi* reference = (Galdevia.ClientServices.na.__l2.ebi*)((byte*)context + 4);
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValid(Galdevia.ClientServices.na.__l2.ebi* argument)
	{
		// Returns true whatever the argument holds.
		return true;
	}

	internal static unsafe Galdevia.ClientServices.na.__l2.ebi* MoveValue(Galdevia.ClientServices.na.__l2.ebi* value)
	{
		return value;
	}

	internal static unsafe Galdevia.ClientServices.ebh GetDelegate(Galdevia.ClientServices.na.__l2.ebi* reference)
	{
		return zqm(reference);
	}

	internal static unsafe Galdevia.ClientServices.na.__l2.ebi* AddressOf(Galdevia.ClientServices.na.__l2.ebi* argument)
	{
		return argument;
	}

	internal static unsafe Galdevia.ClientServices.na.__l2.ebi* UncheckedIterator(Galdevia.ClientServices.na.__l2.ebi* argument)
	{
		return argument;
	}

	/// <summary>
	/// Placement delete with an empty body, so nothing is freed.
	/// </summary>
	internal static unsafe void delete(void* block, void* where, z.__clr_placement_new_t placement)
	{
	}

	internal static unsafe void* @new(uint size, void* where, z.__clr_placement_new_t placement)
	{
		return where;
	}

	internal static unsafe void* WrapCompletionHandler(Galdevia.ClientServices.TeamButtonIncomingCall.FeatureCompletionHandler completionHandler)
	{
		return AllocateHandle(completionHandler);
	}

	/// <summary>
	/// Same allocation, handle creation and cleanup as the earlier AllocateHandle overloads, for
	/// the incoming-call handler type.
	/// </summary>
	internal static unsafe void* AllocateHandle(Galdevia.ClientServices.TeamButtonIncomingCall.FeatureCompletionHandler handler)
	{
		ebp* result;
		if (handler == null)
		{
			result = null;
		}
		else
		{
			ebp* root = (ebp*)@new(4u);
			bool constructed = false;
			try
			{
				if (root != null)
				{
					IntPtr handle = (IntPtr)GCHandle.Alloc(handler);
					*(int*)root = (int)handle.ToPointer();
					result = root;
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(root, 4u);
				}
			}
		}
		return result;
	}

	internal static unsafe ebp* ConstructHandle(ebp* root, Galdevia.ClientServices.TeamButtonIncomingCall.FeatureCompletionHandler target)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(target);
		*(int*)root = (int)handle.ToPointer();
		return root;
	}

	internal static unsafe void delete(void* block, void* where, bi.__clr_placement_new_t placement)
	{
	}

	internal static unsafe void* @new(uint size, void* where, bi.__clr_placement_new_t placement)
	{
		return where;
	}

	/// <summary>
	/// Same release rule as the other ReleaseReference overloads: only a nonzero second word is
	/// passed on.
	/// </summary>
	internal static unsafe void ReleaseReference(Galdevia.ClientServices.nb.__l2.ebr* reference)
	{
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotNull(std.bsr* pointer)
	{
		// True when the first word, the stored pointer, is nonzero.
		return *(int*)pointer != 0;
	}

	internal static unsafe clientsdk.CTerminalContact* GetPointer(std.btw* pointer)
	{
		return (clientsdk.CTerminalContact*)*(int*)pointer;
	}

	internal static unsafe std.bsr* ForwardArgument(std.bsr* argument)
	{
		return argument;
	}

	internal static unsafe Galdevia.ClientServices.nb.__l2.ebr* ForwardArgument(Galdevia.ClientServices.nb.__l2.ebr* argument)
	{
		return argument;
	}

	/// <summary>
	/// ztg builds into target, and its result pointer is stored at offset 36 of target.
	/// </summary>
	internal static unsafe void ResetStorage(std.anb* target, Galdevia.ClientServices.nb.__l2.ebr* value)
	{
		*(int*)((byte*)target + 36) = (int)ztg((std.ebs*)target, value);
	}

	/// <summary>
	/// Same release-then-optional-free sequence as the other Destroy, for this context type, also
	/// freeing 12 bytes.
	/// </summary>
	internal static unsafe void Destroy(std.ebs* context, [MarshalAs(UnmanagedType.U1)] bool deallocate)
	{
		Galdevia.ClientServices.nb.__l2.ebr* reference = (Galdevia.ClientServices.nb.__l2.ebr*)((byte*)context + 4);
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
		if (deallocate)
		{
			delete(context, 12u);
		}
	}

	internal static unsafe void* GetStorage(std.ebs* context)
	{
		return (byte*)context + 4;
	}

	internal static unsafe object GetTarget(std.ebs* context)
	{
		return zsl((Galdevia.ClientServices.nb.__l2.ebr*)((byte*)context + 4));
	}

	/// <summary>
	/// Builds a new object at where with ztg, from the reference at context offset 4. context
	/// itself is left unchanged.
	/// </summary>
	internal static unsafe std.ane* CopyTo(std.ebs* context, void* where)
	{
		return (std.ane*)ztg((std.ebs*)where, (Galdevia.ClientServices.nb.__l2.ebr*)((byte*)context + 4));
	}

	/// <summary>
	/// Same as the other DeletingDestructor: bit 0 of flags frees the block, and context is
	/// returned in both cases.
	/// </summary>
	internal static unsafe void* DeletingDestructor(std.ebs* context, uint flags)
	{
		Galdevia.ClientServices.nb.__l2.ebr* reference = (Galdevia.ClientServices.nb.__l2.ebr*)((byte*)context + 4);
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
		if ((flags & 1u) != 0u)
		{
			delete(context, 12u);
		}
		return context;
	}

	internal static unsafe void Destructor(std.ebs* context)
	{
		Galdevia.ClientServices.nb.__l2.ebr* reference = (Galdevia.ClientServices.nb.__l2.ebr*)((byte*)context + 4);
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValid(Galdevia.ClientServices.nb.__l2.ebr* argument)
	{
		return true;
	}

	internal static unsafe Galdevia.ClientServices.nb.__l2.ebr* MoveValue(Galdevia.ClientServices.nb.__l2.ebr* value)
	{
		return value;
	}

	internal static unsafe Galdevia.ClientServices.ebq GetDelegate(Galdevia.ClientServices.nb.__l2.ebr* reference)
	{
		return zsl(reference);
	}

	internal static unsafe Galdevia.ClientServices.nb.__l2.ebr* AddressOf(Galdevia.ClientServices.nb.__l2.ebr* argument)
	{
		return argument;
	}

	/// <summary>
	/// Transfers both words from source to target, then zeroes source. A later release of source
	/// then finds zero at offset 4 and skips ReleaseSharedControlBlock, so the control block is
	/// released only once.
	/// </summary>
	internal static unsafe Galdevia.ClientServices.nb.__l2.ebr* MoveConstruct(Galdevia.ClientServices.nb.__l2.ebr* target, Galdevia.ClientServices.nb.__l2.ebr* source)
	{
		*(int*)target = 0;
		Galdevia.ClientServices.nb.__l2.ebr* second = (Galdevia.ClientServices.nb.__l2.ebr*)((byte*)target + 4);
		*(int*)second = 0;
		*(int*)target = *(int*)source;
		*(int*)second = *(int*)((byte*)source + 4);
		*(int*)source = 0;
		*(int*)((byte*)source + 4) = 0;
		return target;
	}

	internal static unsafe Galdevia.ClientServices.nb.__l2.ebr* UncheckedIterator(Galdevia.ClientServices.nb.__l2.ebr* argument)
	{
		return argument;
	}

	internal static unsafe void* @new(uint size, void* where, ha.__clr_placement_new_t placement)
	{
		return where;
	}

	internal static unsafe std.cjf* GetVirtualRooms(clientsdk.CUnifiedPortalConferencingConfiguration* configuration)
	{
		// The room array starts at offset 0 of the configuration, so the pointer is only
		// reinterpreted.
		return (std.cjf*)configuration;
	}

	internal static unsafe bool* ForwardArgument(bool* argument)
	{
		return argument;
	}

	internal static unsafe uint GetCount(std.cjf* rooms)
	{
		// Elements are 160 bytes each, and the count is the byte distance from begin (offset 0) to
		// end (offset 4) divided by 160. Example: begin 0x1000 and end 0x1140 give 320 bytes, so 2
		// rooms. An empty array gives 0.
		return (uint)((*(int*)((byte*)rooms + 4) - *(int*)rooms) / 160);
	}

	internal static unsafe clientsdk.CVirtualRoom* GetEnd(std.cjf* rooms)
	{
		return (clientsdk.CVirtualRoom*)*(int*)((byte*)rooms + 4);
	}

	internal static unsafe clientsdk.CVirtualRoom* GetBegin(std.cjf* rooms)
	{
		return (clientsdk.CVirtualRoom*)*(int*)rooms;
	}

	internal static unsafe clientsdk.CVirtualRoom* UncheckedIterator(clientsdk.CVirtualRoom* pointer)
	{
		return pointer;
	}

	internal static unsafe void delete(void* block, void* where, fy.__clr_placement_new_t placement)
	{
	}

	internal static unsafe void* @new(uint size, void* where, fy.__clr_placement_new_t placement)
	{
		return where;
	}

	internal static unsafe void SetServerUrl(clientsdk.CUnifiedPortalConfiguration* configuration, std.StlString* serverUrl)
	{
		// The server URL field sits at offset 0 of the configuration and is assigned through jpk.
		jpk((std.StlString*)configuration, serverUrl);
	}

	internal static unsafe void SetAuthenticationMethodPreferenceList(clientsdk.CUnifiedPortalConfiguration* configuration, std.rq* authenticationMethodPreferenceList)
	{
		// The preference list lives at offset 32 and is assigned through jpb.
		jpb((std.rq*)((byte*)configuration + 32), authenticationMethodPreferenceList);
	}

	internal static unsafe void SetMeetMeMinPortalVersion(clientsdk.CUnifiedPortalConfiguration* configuration, std.StlString* meetMeMinPortalVersion)
	{
		// The minimum version string lives at offset 44 and is assigned through jpk.
		jpk((std.StlString*)((byte*)configuration + 44), meetMeMinPortalVersion);
	}

	internal static unsafe void* @new(uint size, void* where, hd.__clr_placement_new_t placement)
	{
		return where;
	}

	internal static unsafe void* @new(uint size, void* where, ft.__clr_placement_new_t placement)
	{
		return where;
	}

	internal static unsafe void* @new(uint size, void* where, dy.__clr_placement_new_t placement)
	{
		return where;
	}

	/// <summary>
	/// Same release rule as the other ReleaseReference overloads.
	/// </summary>
	internal static unsafe void ReleaseReference(lr.__l2.ebt* reference)
	{
		uint value = (uint)*(int*)((byte*)reference + 4);
		if (value != 0u)
		{
			ReleaseSharedControlBlock(value);
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(ebu* root)
	{
		// Rebuilds the GCHandle from the stored word and frees it. The word is then set to zero so
		// the slot no longer holds the freed handle value.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Free();
		*(int*)root = 0;
	}

	[SpecialName]
	internal static unsafe ebu* CopyHandle(ebu* target, ebu* source)
	{
		// Creates a separate GCHandle to the same target rather than copying the handle value.
		// Each slot therefore owns its own handle and needs its own FreeHandle call.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	internal static unsafe ebu* ConstructHandle(ebu* root, Galdevia.ClientServices.UnifiedPortalService target)
	{
		// Pins the service object in a new GCHandle and writes the handle value into the caller's
		// word. No block is allocated.
		IntPtr handle = (IntPtr)GCHandle.Alloc(target);
		*(int*)root = (int)handle.ToPointer();
		return root;
	}

	/// <summary>
	/// Zeroes both words, so GetPointer on this value returns null.
	/// </summary>
	internal static unsafe std.cpt* InitializeEmpty(std.cpt* pointer)
	{
		*(int*)pointer = 0;
		*(int*)((byte*)pointer + 4) = 0;
		return pointer;
	}

	internal static unsafe clientsdk.IUnifiedPortalService* GetPointer(std.cpt* pointer)
	{
		return (clientsdk.IUnifiedPortalService*)*(int*)pointer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotNull(std.UnifiedPortalServiceSharedPtr* pointer, void* nullValue)
	{
		// Tests only the first word, and nullValue is ignored.
		return *(int*)pointer != 0;
	}

	internal static unsafe clientsdk.IUnifiedPortalService* GetPointer(std.UnifiedPortalServiceSharedPtr* pointer)
	{
		return (clientsdk.IUnifiedPortalService*)*(int*)pointer;
	}

	internal static unsafe void* WrapCompletionHandler(Galdevia.ClientServices.UnifiedPortalService.GetResourcesCompletionHandler completionHandler)
	{
		// Each WrapCompletionHandler overload forwards to its own routine: zvc, zvd, zve or zvf,
		// chosen by handler type.
		return zvc(completionHandler);
	}

	internal static unsafe void* WrapCompletionHandler(Galdevia.ClientServices.UnifiedPortalService.RequestToJoinMeetingCompletionHandler completionHandler)
	{
		return zvd(completionHandler);
	}

	internal static unsafe void* WrapCompletionHandler(Galdevia.ClientServices.UnifiedPortalService.GetPortalUserTokenCompletionHandler completionHandler)
	{
		return zve(completionHandler);
	}

	internal static unsafe void* WrapCompletionHandler(Galdevia.ClientServices.UnifiedPortalService.SendClientInfoCompletionHandler completionHandler)
	{
		return zvf(completionHandler);
	}

	internal static unsafe Galdevia.ClientServices.UnifiedPortalService.GetResourcesCompletionHandler TakeGetResourcesHandler(void** context)
	{
		// The handler is obtained from the context word through zvg before zvh receives the same
		// word. The slot is then zeroed so later reads see no handler.
		Galdevia.ClientServices.UnifiedPortalService.GetResourcesCompletionHandler handler = zvg(*(int*)context);
		zvh(*(int*)context);
		*(int*)context = 0;
		return handler;
	}

	internal static unsafe Galdevia.ClientServices.UnifiedPortalService.RequestToJoinMeetingCompletionHandler TakeRequestToJoinMeetingHandler(void** context)
	{
		// Same read, then pass to zvj, then clear order as the method above.
		Galdevia.ClientServices.UnifiedPortalService.RequestToJoinMeetingCompletionHandler handler = zvi(*(int*)context);
		zvj(*(int*)context);
		*(int*)context = 0;
		return handler;
	}

	internal static unsafe Galdevia.ClientServices.UnifiedPortalService.GetPortalUserTokenCompletionHandler TakeGetPortalUserTokenHandler(void** context)
	{
		// Same read, then pass to zvl, then clear order as the method above.
		Galdevia.ClientServices.UnifiedPortalService.GetPortalUserTokenCompletionHandler handler = zvk(*(int*)context);
		zvl(*(int*)context);
		*(int*)context = 0;
		return handler;
	}

	internal static unsafe Galdevia.ClientServices.UnifiedPortalService.SendClientInfoCompletionHandler TakeSendClientInfoHandler(void** context)
	{
		// Same read, then pass to zvn, then clear order as the method above.
		Galdevia.ClientServices.UnifiedPortalService.SendClientInfoCompletionHandler handler = zvm(*(int*)context);
		zvn(*(int*)context);
		*(int*)context = 0;
		return handler;
	}
}
