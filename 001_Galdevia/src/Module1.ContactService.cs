/*
 * Bridges a contact service to native structures by reading and writing raw 32-bit words at fixed
 * offsets. Tree helpers allocate 28-byte nodes, build a self-linked head node and free subtrees,
 * stopping at nodes whose byte 13 is nonzero. Pair helpers keep an object pointer at offset 0 and
 * a shared control block at offset 4: moves copy both words and zero the source, swaps trade them,
 * and release helpers act only on offset 4. Each completion-handler type has four helpers: wrap a
 * delegate in a GCHandle, copy it into a second handle, read the target back, and free the handle.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Builds the node that ends tree walks. It allocates one 28-byte node, points the three link
	/// words at offsets 0, 4 and 8 back at the node itself, and sets bytes 12 and 13 to 1. Because
	/// uks and uta stop at any node whose byte 13 is nonzero, a tree made only of this node is
	/// treated as empty.
	/// </summary>
	internal unsafe static std.dho* ukq(std.dik* _Al)
	{
		// A count of 1 asks uos for 28 bytes, which is below 4096, so the memory comes from @new.
		std.dho* ptr = uos(_Al, 1u);
		*(int*)(void*)ptr = (int)ptr;
		*(int*)((int)ptr + 4) = (int)ptr;
		*(int*)((int)ptr + 8) = (int)ptr;
		*(sbyte*)((int)ptr + 12) = 1;
		*(sbyte*)((int)ptr + 13) = 1;
		return ptr;
	}

	/// <summary>
	/// Swaps two contact pointers through plain 32-bit reads and writes; ptr keeps the left value
	/// so it survives the left slot being overwritten.
	/// </summary>
	internal unsafe static void ukr(clientsdk.CEditableContact** _Left, clientsdk.CEditableContact** _Right)
	{
		clientsdk.CEditableContact* ptr = (clientsdk.CEditableContact*)(void*)(*(int*)(void*)_Left);
		*(int*)(void*)_Left = *(int*)(void*)_Right;
		*(int*)(void*)_Right = (int)ptr;
	}

	/// <summary>
	/// Frees every node below _Rootnode. The subtree at offset 8 is handled by recursion, while the
	/// chain at offset 0 is followed in the loop, so the recursion only goes as deep as the
	/// offset-8 links. A node with nonzero byte 13 ends the walk and is not freed.
	/// </summary>
	internal unsafe static void uks(std.dhp* a, std.dik* _Al, std.dho* _Rootnode)
	{
		if (*(sbyte*)((int)_Rootnode + 13) == 0)
		{
			do
			{
				uks(a, _Al, (std.dho*)(void*)(*(int*)((int)_Rootnode + 8)));
				std.dho* ptr = _Rootnode;
				// The offset-0 link must be read before ukt runs, because the node's memory is
				// released by that call.
				_Rootnode = (std.dho*)(void*)(*(int*)(void*)_Rootnode);
				ukt(_Al, ptr);
			}
			while (*(sbyte*)((int)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Frees one 28-byte node. Its value begins at offset 16, and the word 8 bytes into that value
	/// (node offset 24) is a control block that is released first when it is nonzero; a zero word
	/// skips the release.
	/// </summary>
	internal unsafe static void ukt(std.dik* _Al, std.dho* _Ptr)
	{
		std.dha* ptr = (std.dha*)((int)_Ptr + 16);
		uint num = (uint)(*(int*)((int)ptr + 4 + 4));
		if (num != 0)
		{
			ReleaseSharedControlBlock(num);
		}
		delete((void*)_Ptr, 28u);
	}

	/// <summary>
	/// Empties a two-word pair by zeroing both the pointer and the control-block word; the same
	/// pointer is returned so the call can be used where the initialized object is expected. tzw,
	/// tzr, uky and ukz below do the same for their types.
	/// </summary>
	internal unsafe static std.dfu* uad(std.dfu* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	internal unsafe static std.dfx* tzw(std.dfx* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	internal unsafe static std.dga* tzr(std.dga* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	internal unsafe static std.dgm* uky(std.dgm* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	internal unsafe static std.dhv* ukz(std.dhv* a)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	/// <summary>
	/// Calls ujv with the word at offset 4 and the word at offset 0, but only when offset 4 is
	/// nonzero, so an emptied holder does nothing.
	/// </summary>
	internal unsafe static void ulc(std.djh* a)
	{
		uint num = (uint)(*(int*)((int)a + 4));
		if (num != 0)
		{
			ujv(num, *(int*)(void*)a);
		}
	}

	/// <summary>
	/// Clears only offset 4, which makes a later ulc on the same holder skip its ujv call; offset 0
	/// keeps its value.
	/// </summary>
	internal unsafe static void uld(std.djh* a)
	{
		*(int*)((int)a + 4) = 0;
	}

	/// <summary>
	/// Hands the pointer at offset 0 to tlo when it is set; a zero pointer skips the call and the
	/// slot is left unchanged either way.
	/// </summary>
	internal unsafe static void ulf(std.dji* a)
	{
		uint num = (uint)(*(int*)(void*)a);
		if (num != 0)
		{
			tlo(num);
		}
	}

	/// <summary>
	/// Takes the pointer out of offset 4: the value is returned and the slot zeroed, so the holder
	/// no longer refers to it and the caller is responsible for it.
	/// </summary>
	internal unsafe static std.djg* ulh(std.djk* a)
	{
		int result = *(int*)((int)a + 4);
		*(int*)((int)a + 4) = 0;
		return (std.djg*)(void*)result;
	}

	/// <summary>
	/// Stores the listener pointer in the one-word holder; any previous value is overwritten
	/// without being released. ulu, umi, umn, ums, umx and unc work the same way.
	/// </summary>
	internal unsafe static std.djm* ulm(std.djm* a, Galdevia.ClientServices.CContactServiceGroupsReturnResultListener* _Ptr_)
	{
		*(int*)(void*)a = (int)_Ptr_;
		return a;
	}

	/// <summary>
	/// Destroys the resolve request held at offset 12 with ubf and then frees its 32 bytes; a null
	/// pointer skips both steps.
	/// </summary>
	internal unsafe static void ulr(std.djq* a)
	{
		clientsdk.CResolveContactRequest* ptr = (clientsdk.CResolveContactRequest*)(void*)(*(int*)((int)a + 12));
		if (ptr != null)
		{
			ubf((std.dhg*)ptr);
			delete((void*)ptr, 32u);
		}
	}

	/// <summary>
	/// Same as ulr, but the request pointer is read from offset 0 of the holder.
	/// </summary>
	internal unsafe static void ult(std.djr* a)
	{
		clientsdk.CResolveContactRequest* ptr = (clientsdk.CResolveContactRequest*)(void*)(*(int*)(void*)a);
		if (ptr != null)
		{
			ubf((std.dhg*)ptr);
			delete((void*)ptr, 32u);
		}
	}

	internal unsafe static std.djr* ulu(std.djr* a, clientsdk.CResolveContactRequest* _Ptr_)
	{
		*(int*)(void*)a = (int)_Ptr_;
		return a;
	}

	internal unsafe static std.djz* umi(std.djz* a, Galdevia.ClientServices.CContactServiceReturnResultListener* _Ptr_)
	{
		*(int*)(void*)a = (int)_Ptr_;
		return a;
	}

	internal unsafe static std.dkb* umn(std.dkb* a, clientsdk.CTerminalSearchRequest* _Ptr_)
	{
		*(int*)(void*)a = (int)_Ptr_;
		return a;
	}

	internal unsafe static std.dkd* ums(std.dkd* a, Galdevia.ClientServices.CContactServiceSearchListener* _Ptr_)
	{
		*(int*)(void*)a = (int)_Ptr_;
		return a;
	}

	internal unsafe static std.dkf* umx(std.dkf* a, clientsdk.CContactSearchRequest* _Ptr_)
	{
		*(int*)(void*)a = (int)_Ptr_;
		return a;
	}

	internal unsafe static std.dkh* unc(std.dkh* a, Galdevia.ClientServices.CContactServiceListener* _Ptr_)
	{
		*(int*)(void*)a = (int)_Ptr_;
		return a;
	}

	/// <summary>
	/// Turns the int in the slot back into a GCHandle and returns its target as the handler
	/// delegate. The handle stays allocated, so this can be called any number of times before unf.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Galdevia.ClientServices.ContactService.DeleteContactGroupCompletionHandler une(djc* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Galdevia.ClientServices.ContactService.DeleteContactGroupCompletionHandler)(object)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle named by the slot and then zeroes the slot, so the holder no longer carries
	/// the number of a released handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void unf(djc* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)(void*)a = 0;
	}

	/// <summary>
	/// Copies a holder by allocating a second, independent handle to the same delegate. Each holder
	/// then frees its own handle, and freeing one leaves the other usable.
	/// </summary>
	[SpecialName]
	internal unsafe static djc* ung(djc* a, djc* r)
	{
		nint value = new IntPtr(*(int*)(void*)r);
		GCHandle gCHandle = (GCHandle)value;
		// A default GCHandle keeps the delegate reachable while native code holds only its int
		// value.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Wraps a delegate in a new handle and stores the handle as a 32-bit int, matching the 32-bit
	/// word layout used throughout this code.
	/// </summary>
	internal unsafe static djc* ung(djc* a, Galdevia.ClientServices.ContactService.DeleteContactGroupCompletionHandler t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Same pattern as une for the create-group handler: reads the target without freeing the
	/// handle.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Galdevia.ClientServices.ContactService.CreateContactGroupCompletionHandler uni(dja* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Galdevia.ClientServices.ContactService.CreateContactGroupCompletionHandler)(object)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void unj(dja* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)(void*)a = 0;
	}

	[SpecialName]
	internal unsafe static dja* unk(dja* a, dja* r)
	{
		nint value = new IntPtr(*(int*)(void*)r);
		GCHandle gCHandle = (GCHandle)value;
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	internal unsafe static dja* unk(dja* a, Galdevia.ClientServices.ContactService.CreateContactGroupCompletionHandler t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Swaps both words of two pairs by delegating to uqb.
	/// </summary>
	internal unsafe static void unm(std.dgn* a, std.dgn* _Other)
	{
		uqb((std.dkj*)a, (std.dkj*)_Other);
	}

	/// <summary>
	/// Releases the control block at offset 4 when it is nonzero; offset 0 is not touched and the
	/// slot is not cleared.
	/// </summary>
	internal unsafe static void unn(std.dgn* a)
	{
		uint num = (uint)(*(int*)((int)a + 4));
		if (num != 0)
		{
			ReleaseSharedControlBlock(num);
		}
	}

	/// <summary>
	/// Moves a pair: both words are copied and the source zeroed, so only the destination later
	/// releases the control block and the count is not changed by the move.
	/// </summary>
	internal unsafe static std.dgm* uky(std.dgm* a, std.dgm* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((int)a + 4) = *(int*)((int)_Right + 4);
		*(int*)(void*)_Right = 0;
		*(int*)((int)_Right + 4) = 0;
		return a;
	}

	/// <summary>
	/// Compares the fixed limit from uqf with the word at offset 4 and calls nds when they are
	/// equal; below the limit nothing happens.
	/// </summary>
	internal unsafe static void unp(std.dgo* a)
	{
		if ((int)uqf(a) == *(int*)((int)a + 4))
		{
			nds();
		}
	}

	/// <summary>
	/// Allocates room for _Count elements of 28 bytes and returns null for a count of zero.
	/// </summary>
	internal unsafe static std.djg* unq(std.dhx* a, uint _Count)
	{
		// 153391689 times 28 is 4294967292, the largest multiple of 28 that fits in a uint; a
		// count of 153391690 would wrap the product, so jza is called before the multiply.
		if (_Count > 153391689u)
		{
			jza();
		}
		uint num = _Count * 28u;
		void* result;
		if (num == 0)
		{
			result = null;
		}
		else if (num >= 4096)
		{
			result = jzb(num);
		}
		else
		{
			result = @new(num);
		}
		return (std.djg*)result;
	}

	[SecuritySafeCritical]
	internal unsafe static Galdevia.ClientServices.ContactService.GetSelfContactCompletionHandler unr(diy* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Galdevia.ClientServices.ContactService.GetSelfContactCompletionHandler)(object)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void uns(diy* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)(void*)a = 0;
	}

	[SpecialName]
	internal unsafe static diy* unt(diy* a, diy* r)
	{
		nint value = new IntPtr(*(int*)(void*)r);
		GCHandle gCHandle = (GCHandle)value;
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	internal unsafe static diy* unt(diy* a, Galdevia.ClientServices.ContactService.GetSelfContactCompletionHandler t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	[SecuritySafeCritical]
	internal unsafe static Galdevia.ClientServices.ContactService.ContactActionCompletionHandler unv(diw* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Galdevia.ClientServices.ContactService.ContactActionCompletionHandler)(object)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void unw(diw* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)(void*)a = 0;
	}

	[SpecialName]
	internal unsafe static diw* unx(diw* a, diw* r)
	{
		nint value = new IntPtr(*(int*)(void*)r);
		GCHandle gCHandle = (GCHandle)value;
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	internal unsafe static diw* unx(diw* a, Galdevia.ClientServices.ContactService.ContactActionCompletionHandler t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Returns the raw pointer stored at offset 0 without changing ownership; uog and uom below do
	/// the same for their types.
	/// </summary>
	internal unsafe static clientsdk.dgt* uoa(std.dhj* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.dgt*)(void*)result;
	}

	[SecuritySafeCritical]
	internal unsafe static Galdevia.ClientServices.ContactService.UpdateContactCompletionHandler uob(diu* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Galdevia.ClientServices.ContactService.UpdateContactCompletionHandler)(object)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void uoc(diu* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)(void*)a = 0;
	}

	[SpecialName]
	internal unsafe static diu* uod(diu* a, diu* r)
	{
		nint value = new IntPtr(*(int*)(void*)r);
		GCHandle gCHandle = (GCHandle)value;
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	internal unsafe static diu* uod(diu* a, Galdevia.ClientServices.ContactService.UpdateContactCompletionHandler t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	internal unsafe static clientsdk.dgv* uog(std.dhk* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.dgv*)(void*)result;
	}

	[SecuritySafeCritical]
	internal unsafe static Galdevia.ClientServices.ContactService.AddContactCompletionHandler uoh(dis* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Galdevia.ClientServices.ContactService.AddContactCompletionHandler)(object)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void uoi(dis* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)(void*)a = 0;
	}

	[SpecialName]
	internal unsafe static dis* uoj(dis* a, dis* r)
	{
		nint value = new IntPtr(*(int*)(void*)r);
		GCHandle gCHandle = (GCHandle)value;
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	internal unsafe static dis* uoj(dis* a, Galdevia.ClientServices.ContactService.AddContactCompletionHandler t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)(void*)a = (int)intPtr.ToPointer();
		return a;
	}

	internal unsafe static clientsdk.dgy* uom(std.dhl* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.dgy*)(void*)result;
	}

	[SecuritySafeCritical]
	internal unsafe static Galdevia.ClientServices.ContactService uoq(dfk* a)
	{
		nint value = new IntPtr(*(int*)(void*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Galdevia.ClientServices.ContactService)(object)gCHandle.Target;
	}

	/// <summary>
	/// Only reinterprets the pointer as another type; no data is read or changed. uor and the
	/// similar casts below work the same way.
	/// </summary>
	internal unsafe static std.dhp* agvq(std.dhe* a)
	{
		return (std.dhp*)a;
	}

	internal unsafe static std.dhy* uor(std.dhe* a)
	{
		return (std.dhy*)a;
	}

	internal unsafe static std.dho* uos(std.dik* a, uint _Count)
	{
		if (_Count > 153391689u)
		{
			jza();
		}
		uint num = _Count * 28u;
		void* result;
		if (num == 0)
		{
			result = null;
		}
		else if (num >= 4096)
		{
			result = jzb(num);
		}
		else
		{
			result = @new(num);
		}
		return (std.dho*)result;
	}

	/// <summary>
	/// Counts elements as the distance from the begin pointer at offset 0 to the end pointer at
	/// offset 4, divided by 4 with a right shift. For example, begin 100 and end 112 give 12 bytes
	/// and a count of 3.
	/// </summary>
	internal unsafe static uint uot(std.dhf* a)
	{
		int num = *(int*)((int)a + 4) - *(int*)(void*)a;
		return (uint)(num >> 2);
	}

	/// <summary>
	/// Returns the end pointer at offset 4; uov returns the begin pointer at offset 0.
	/// </summary>
	internal unsafe static clientsdk.etCONTACT_SOURCE_TYPE* uou(std.dhf* a)
	{
		int result = *(int*)((int)a + 4);
		return (clientsdk.etCONTACT_SOURCE_TYPE*)(void*)result;
	}

	internal unsafe static clientsdk.etCONTACT_SOURCE_TYPE* uov(std.dhf* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.etCONTACT_SOURCE_TYPE*)(void*)result;
	}

	/// <summary>
	/// Fills a three-pointer block with first, last and end at offsets 0, 4 and 8, in that order.
	/// </summary>
	internal unsafe static std.axi* toj(std.axi* a, std.wh* _First, std.wh* _Last, std.wh* _End)
	{
		*(int*)(void*)a = (int)_First;
		*(int*)((int)a + 4) = (int)_Last;
		*(int*)((int)a + 8) = (int)_End;
		return a;
	}

	/// <summary>
	/// Calls top when the requested capacity is above the limit from tos, then proceeds to toq.
	/// </summary>
	internal unsafe static void uow(std.aqv* a, uint _Newcapacity)
	{
		if (_Newcapacity > tos(a))
		{
			top();
		}
		toq(a, _Newcapacity);
	}

	internal unsafe static clientsdk.CResolveContactRequest* uox(std.art* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.CResolveContactRequest*)(void*)result;
	}

	/// <summary>
	/// Compares the two values as unsigned numbers, so a word whose int value is -1 reads as
	/// 4294967295 and is not less than 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool uoy(std.dhy* a, uint* _Left, uint* _Right)
	{
		return (byte)(((uint)(*(int*)(void*)_Left) < (uint)(*(int*)(void*)_Right)) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Ignores its first argument and returns the second unchanged.
	/// </summary>
	internal unsafe static std.dhy* uoz(std.dhg* a, std.dhy* b)
	{
		return b;
	}

	internal unsafe static clientsdk.CTerminalSearchRequest* upa(std.aru* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.CTerminalSearchRequest*)(void*)result;
	}

	internal unsafe static clientsdk.CContactSearchRequest* upb(std.arv* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.CContactSearchRequest*)(void*)result;
	}

	internal unsafe static clientsdk.CEditableContact* upc(std.btv* a)
	{
		int result = *(int*)(void*)a;
		return (clientsdk.CEditableContact*)(void*)result;
	}

	internal unsafe static void upd(std.dki* a)
	{
		upy((std.djk*)a);
	}

	internal unsafe static void upf(std.djl* a)
	{
	}

	/// <summary>
	/// Destroys the resolve request with ubf and frees its 32 bytes only when bit 0 of A_0 is set.
	/// The pointer is returned in both cases, so with A_0 equal to 1 it no longer names live
	/// memory.
	/// </summary>
	internal unsafe static void* uph(clientsdk.CResolveContactRequest* a, uint A_0)
	{
		ubf((std.dhg*)a);
		if ((A_0 & 1) != 0)
		{
			delete((void*)a, 32u);
		}
		return (void*)a;
	}

	internal unsafe static void upj(std.djq* a)
	{
	}

	internal unsafe static void upo(std.djy* a)
	{
	}

	internal unsafe static void upq(std.dka* a)
	{
	}

	internal unsafe static void ups(std.dkc* a)
	{
	}

	internal unsafe static void upu(std.dke* a)
	{
	}

	internal unsafe static void upw(std.dkg* a)
	{
	}

	/// <summary>
	/// Destroys the resolve request in place with ubf without freeing its memory.
	/// </summary>
	internal unsafe static void upx(clientsdk.CResolveContactRequest* a)
	{
		ubf((std.dhg*)a);
	}

	/// <summary>
	/// Deletes the 28-byte block at offset 4 when it is nonzero; the slot itself is not cleared
	/// afterwards.
	/// </summary>
	internal unsafe static void upy(std.djk* a)
	{
		uint num = (uint)(*(int*)((int)a + 4));
		if (num != 0)
		{
			uint num2 = 28u;
			delete((void*)num, num2);
		}
	}

	/// <summary>
	/// Swaps the listener pointer and the control block of two pairs. Ownership only trades places,
	/// so no reference count is changed.
	/// </summary>
	internal unsafe static void uqb(std.dkj* a, std.dkj* _Right)
	{
		clientsdk.IContactServiceResolveContactListener* ptr = (clientsdk.IContactServiceResolveContactListener*)(void*)(*(int*)(void*)a);
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)(void*)_Right = (int)ptr;
		std._Ref_count_base* ptr2 = (std._Ref_count_base*)(*(int*)((int)a + 4));
		*(int*)((int)a + 4) = *(int*)((int)_Right + 4);
		*(int*)((int)_Right + 4) = (int)ptr2;
	}

	internal unsafe static void uqc(std.dkj* a)
	{
		uint num = (uint)(*(int*)((int)a + 4));
		if (num != 0)
		{
			ReleaseSharedControlBlock(num);
		}
	}

	/// <summary>
	/// Returns the same fixed limit that guards the 28-byte allocations in unq and uos; uqm below
	/// returns it as well.
	/// </summary>
	internal unsafe static uint uqf(std.dgo* a)
	{
		return 153391689u;
	}

	internal unsafe static std.dhy* uqk(std.djf* a)
	{
		return (std.dhy*)a;
	}

	internal unsafe static std.dhy* uql(std.dhg* a)
	{
		return (std.dhy*)a;
	}

	internal unsafe static std.dhx* agvp(std.dgo* a)
	{
		return (std.dhx*)a;
	}

	internal unsafe static uint uqm(std.dhx* A_0)
	{
		return 153391689u;
	}

	internal unsafe static std.dhy* uqo(std.dkl* a)
	{
		return (std.dhy*)a;
	}

	internal unsafe static std.dhx* agvt(std.die* a)
	{
		return (std.dhx*)a;
	}

	/// <summary>
	/// Moves a pair into a dgn: both words are copied and the source is zeroed.
	/// </summary>
	internal unsafe static std.dgn* uqp(std.dgn* a, std.dgm* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((int)a + 4) = *(int*)((int)_Right + 4);
		*(int*)(void*)_Right = 0;
		*(int*)((int)_Right + 4) = 0;
		return a;
	}

	/// <summary>
	/// Zeroes both words; the tag argument only selects this overload and is not read. uqr does the
	/// same.
	/// </summary>
	internal unsafe static std.die* uqq(std.die* a, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	internal unsafe static std.din* uqr(std.din* a, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	/// <summary>
	/// Stores an object pointer and its control block as given, with no count change; the caller
	/// must supply a matching pair. The other two-word setters below follow this form.
	/// </summary>
	internal unsafe static void uqs(std.dfj* a, Galdevia.ClientServices.CContactServiceListener* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	internal unsafe static kz.__l2.dfi* uqt(kz.__l2.dfi* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bsv* uqv(std.bsv* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves a pair from _Right into a: both words are copied and the source is zeroed.
	/// </summary>
	internal unsafe static void uqw(std.dar* a, std.bub* _Right)
	{
		*(int*)(void*)a = *(int*)(void*)_Right;
		*(int*)((int)a + 4) = *(int*)((int)_Right + 4);
		*(int*)(void*)_Right = 0;
		*(int*)((int)_Right + 4) = 0;
	}

	internal unsafe static void uqx(std.arj* a, clientsdk.CContactSearchRequest* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	internal unsafe static void uqy(std.dfm* a, Galdevia.ClientServices.CContactServiceSearchListener* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	internal unsafe static std.arj* uqz(std.arj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dfn* ura(std.dfn* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void urc(std.ari* a, clientsdk.CTerminalSearchRequest* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	/// <summary>
	/// Reinterprets a node value as a pointer to its first uint, which is the word compared as a
	/// key by usv and utd.
	/// </summary>
	internal unsafe static uint* urd(std.dha* _Val)
	{
		return (uint*)(void*)_Val;
	}

	/// <summary>
	/// Stores the two node pointers read through _Val1 and _Val2 at offsets 0 and 4.
	/// </summary>
	internal unsafe static std.dfb* ure(std.dfb* a, std.dho** _Val1, std.dho** _Val2)
	{
		*(int*)(void*)a = (int)(*(int*)(void*)_Val1);
		*(int*)((int)a + 4) = (int)(*(int*)(void*)_Val2);
		return a;
	}

	internal unsafe static void urf(std.dfq* a, Galdevia.ClientServices.CContactServiceReturnResultListener* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	internal unsafe static clientsdk.dgy* urh(clientsdk.dgy* _Val)
	{
		return _Val;
	}

	internal unsafe static void uri(std.dfu* a, clientsdk.dgy* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	/// <summary>
	/// Forwards to uwv; the second parameter is not used.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool urj(std.dfs* _Other, void* __unnamed001)
	{
		return uwv(_Other);
	}

	internal unsafe static Galdevia.ClientServices.mf.__l2.dfr* url(Galdevia.ClientServices.mf.__l2.dfr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static clientsdk.dgv* uro(clientsdk.dgv* _Val)
	{
		return _Val;
	}

	internal unsafe static void urp(std.dfx* a, clientsdk.dgv* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool urq(std.dfw* _Other, void* __unnamed001)
	{
		return uwu(_Other);
	}

	internal unsafe static Galdevia.ClientServices.nh.__l2.dfv* urs(Galdevia.ClientServices.nh.__l2.dfv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static clientsdk.dgt* urv(clientsdk.dgt* _Val)
	{
		return _Val;
	}

	internal unsafe static void urw(std.dga* a, clientsdk.dgt* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool urx(std.dfz* _Other, void* __unnamed001)
	{
		return uwt(_Other);
	}

	internal unsafe static Galdevia.ClientServices.ml.__l2.dfy* urz(Galdevia.ClientServices.ml.__l2.dfy* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool usb(std.dgc* _Other, void* __unnamed001)
	{
		return uws(_Other);
	}

	internal unsafe static Galdevia.ClientServices.my.__l2.dgb* usd(Galdevia.ClientServices.my.__l2.dgb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void usf(std.arh* a, clientsdk.CResolveContactRequest* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	internal unsafe static Galdevia.ClientServices.CContactServiceResolveContactListener* usg(Galdevia.ClientServices.CContactServiceResolveContactListener* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Galdevia.ClientServices.CContactServiceResolveContactListener* usi(Galdevia.ClientServices.CContactServiceResolveContactListener* _Val)
	{
		return _Val;
	}

	internal unsafe static void usj(std.dgm* a, Galdevia.ClientServices.CContactServiceResolveContactListener* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	internal unsafe static std.dgm* usk(std.dgm* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool usl(std.dgf* _Other, void* __unnamed001)
	{
		return uwn(_Other);
	}

	internal unsafe static Galdevia.ClientServices.mi.__l2.dge* usn(Galdevia.ClientServices.mi.__l2.dge* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool usp(std.dgh* _Other, void* __unnamed001)
	{
		return uwm(_Other);
	}

	internal unsafe static Galdevia.ClientServices.mk.__l2.dgg* usr(Galdevia.ClientServices.mk.__l2.dgg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ust(std.dgj* a, Galdevia.ClientServices.CContactServiceGroupsReturnResultListener* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)(void*)a = (int)_Px;
		*(int*)((int)a + 4) = (int)_Rx;
	}

	/// <summary>
	/// True only when _Bound is not a head node (byte 13 is zero) and the key is at least the uint
	/// at node offset 16. For example, key 5 against a stored 3 gives true, while any node with
	/// byte 13 set gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool usv(std.dgo* a, std.djg* _Bound, uint* _Keyval)
	{
		int result;
		if (*(sbyte*)((int)_Bound + 13) == 0 && (uint)(*(int*)(void*)_Keyval) >= (uint)(*(int*)((int)_Bound + 16)))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Packs a node pointer at offset 0 and a bool byte at offset 4; usz below does the same.
	/// </summary>
	internal unsafe static std.djd* usw(std.djd* a, std.djg** _Val1, bool* _Val2)
	{
		*(int*)(void*)a = (int)(*(int*)(void*)_Val1);
		*(byte*)((int)a + 4) = *(byte*)(void*)_Val2;
		return a;
	}

	internal unsafe static std.dko* usx(std.dko* a, uint* b)
	{
		*(int*)(void*)a = (int)b;
		return a;
	}

	internal unsafe static std.djd* usz(std.djd* a, std.djg** _Val1, bool* _Val2)
	{
		*(int*)(void*)a = (int)(*(int*)(void*)_Val1);
		*(byte*)((int)a + 4) = *(byte*)(void*)_Val2;
		return a;
	}

	/// <summary>
	/// Frees a subtree of djg nodes the same way uks does, handing each node to uzb.
	/// </summary>
	internal unsafe static void uta(std.dhw* a, std.dhx* _Al, std.djg* _Rootnode)
	{
		if (*(sbyte*)((int)_Rootnode + 13) == 0)
		{
			do
			{
				uta(a, _Al, (std.djg*)(void*)(*(int*)((int)_Rootnode + 8)));
				std.djg* ptr = _Rootnode;
				_Rootnode = (std.djg*)(void*)(*(int*)(void*)_Rootnode);
				uzb(_Al, ptr);
			}
			while (*(sbyte*)((int)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Deletes a 28-byte node without releasing any control block, unlike ukt.
	/// </summary>
	internal unsafe static void utb(std.dhx* _Al, std.djg* _Ptr)
	{
		delete((void*)_Ptr, 28u);
	}

	/// <summary>
	/// Same key test as usv, applied to dho nodes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool utd(std.dhe* a, std.dho* _Bound, uint* _Keyval)
	{
		int result;
		if (*(sbyte*)((int)_Bound + 13) == 0 && (uint)(*(int*)(void*)_Keyval) >= (uint)(*(int*)((int)_Bound + 16)))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal unsafe static std.auu* ute(std.auu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.wh** utf(std.wh** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.wh** utg(std.wh** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dia* uti(std.dia* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Zeroes both words of the pair; the value and tag arguments are not read.
	/// </summary>
	internal unsafe static std.dkl* utj(std.dkl* a, std._One_then_variadic_args_t A_0, std.dhy* _Val1, std._One_then_variadic_args_t* Rest, std.dia* __unnamed004)
	{
		*(int*)(void*)a = 0;
		*(int*)((int)a + 4) = 0;
		return a;
	}

	/// <summary>
	/// Frees a subtree of dhq nodes with the same walk as uks, handing each node to uzf.
	/// </summary>
	internal unsafe static void utl(std.dhr* a, std.dia* _Al, std.dhq* _Rootnode)
	{
		if (*(sbyte*)((int)_Rootnode + 13) == 0)
		{
			do
			{
				utl(a, _Al, (std.dhq*)(void*)(*(int*)((int)_Rootnode + 8)));
				std.dhq* ptr = _Rootnode;
				_Rootnode = (std.dhq*)(void*)(*(int*)(void*)_Rootnode);
				uzf(_Al, ptr);
			}
			while (*(sbyte*)((int)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Deletes a 44-byte node without touching anything it holds.
	/// </summary>
	internal unsafe static void utm(std.dia* _Al, std.dhq* _Ptr)
	{
		delete((void*)_Ptr, 44u);
	}

	internal unsafe static std.dhy* utn(std.dhy* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Does nothing for the given range, so calling it with any pair of pointers has no effect.
	/// </summary>
	internal unsafe static void uto(std.dfc* _First, std.dfc* _Last)
	{
	}
}
