/*
 * Helpers that work directly on raw memory, reading and writing 32-bit words at fixed offsets in
 * structures of agent skills, listener sets and registration groups. They fall into a few groups.
 * Some set up small holders and three-pointer begin/last/end records, and some size and fill
 * buffers of 12-byte CAgentSkill elements. Others free the 28-byte nodes of a user tree, and
 * iterator helpers compare nodes and return the payload at offset 8. A set of holders owns one
 * freshly allocated node: construct, then allocate, then optionally release, then destroy, so that
 * a node is freed only if nobody took it.
 */
using System;
using System.Runtime.InteropServices;
using std;
using clientsdk;

internal partial class Module1 {
	/// <summary>
	/// Sets the two 32-bit words at offsets 0 and 4 to zero and returns the same pointer, so the
	/// result can be used in the same expression; rhj, rhl, rho, rhr, rhu and rid below do exactly
	/// this for their own types and write nothing past offset 8.
	/// </summary>
	internal static unsafe coy* rhh(coy* self) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe cpa* rhj(cpa* self) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe cpc* rhl(cpc* self) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe cpe* rho(cpe* self) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe cpg* rhr(cpg* self) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe cpi* rhu(cpi* self) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	/// <summary>
	/// Fills a three-word record with the first, last and end pointers in that order, each stored
	/// as 32 bits; no ordering between the three pointers is checked, so the record is only as
	/// valid as what is passed in.
	/// </summary>
	internal static unsafe bdp* nrj(bdp* self, uint* _First, uint* _Last, uint* _End) {
		*(int*)self = (int)_First;
		*(int*)((nint)self + 4) = (int)_Last;
		*(int*)((nint)self + 8) = (int)_End;
		return self;
	}
	
	/// <summary>
	/// Same three-word fill as nrj, for a range of etCryptoSuite values.
	/// </summary>
	internal static unsafe bik* nrn(bik* self, clientsdk.media.etCryptoSuite* _First, clientsdk.media.etCryptoSuite* _Last, clientsdk.media.etCryptoSuite* _End) {
		*(int*)self = (int)_First;
		*(int*)((nint)self + 4) = (int)_Last;
		*(int*)((nint)self + 8) = (int)_End;
		return self;
	}
	
	internal static unsafe bjl* rid(bjl* self) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	/// <summary>
	/// Only the node pointer is stored, in the first word; _Tree is accepted but neither read nor
	/// kept.
	/// </summary>
	internal static unsafe ctu* rih(ctu* self, UserTreeNode* _Node, UserTreeValue* _Tree) {
		*(int*)self = (int)_Node;
		return self;
	}
	
	internal static unsafe void rii(cuj* self) {
		// The word at offset 4 holds the node pointer. The matching release method for this holder
		// (rpb) clears it, so a node already handed on is not deleted here.
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			// Frees exactly 12 bytes, the node size this holder's allocate step obtains.
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	/// <summary>
	/// Same destroy step as rii, for the cuk holder whose release step is rpe; rik through rip
	/// repeat it for the remaining holders.
	/// </summary>
	internal static unsafe void rij(cuk* self) {
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	internal static unsafe void rik(cul* self) {
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	internal static unsafe void ril(cum* self) {
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	internal static unsafe void rim(cun* self) {
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	internal static unsafe void rin(cuo* self) {
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	internal static unsafe void rio(cup* self) {
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	internal static unsafe void rip(cuq* self) {
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 12u);
		}
	}
	
	internal static unsafe cmr* riq(cmr* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	internal static unsafe cmt* rir(cmt* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	internal static unsafe cmv* ris(cmv* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	internal static unsafe cmx* rit(cmx* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	internal static unsafe cmz* riu(cmz* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	internal static unsafe cnb* riv(cnb* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	internal static unsafe cnd* riw(cnd* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	internal static unsafe cnf* rix(cnf* self) {
		*(int*)((nint)self + 36) = 0;
		return self;
	}
	
	/// <summary>
	/// Empty body: neither argument is used.
	/// </summary>
	internal static unsafe void rja(UserTreeValue* self, UserTreeNode* _Ptr) {
	}
	
	internal static unsafe void rjd(AgentSkillVector* self, uint _Newcapacity) {
		// rrp obtains room for _Newcapacity elements. The three words become begin, end and
		// capacity end, with end equal to begin so the vector starts empty. Example: capacity 4
		// gives capacity end = buffer + 48, since each CAgentSkill takes 12 bytes.
		CAgentSkill* buffer = rrp((cno*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((nint)self + 4) = (int)buffer;
		*(int*)((nint)self + 8) = (int)((nint)buffer + ((int)_Newcapacity * 12));
	}
	
	/// <summary>get allocator max_size</summary>
	internal static unsafe uint rje(AgentSkillVector* self) {
		// 357913941 is 4294967295 divided by the 12-byte element size, rounded down, so any count
		// up to it times 12 still fits in 32 bits: 357913941 * 12 = 4294967292.
		return 357913941u;
	}
	
	/// <summary>get allocator max_size</summary>
	internal static unsafe uint rjk(cno* _Al) {
		// Same limit as rje, reached through the allocator instead of the vector.
		return 357913941u;
	}
	
	/// <summary>
	/// The tag argument only selects this overload; both words are zeroed just as in rhh.
	/// </summary>
	internal static unsafe cpz* rjs(cpz* self, _Zero_then_variadic_args_t _Tag) {
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rju(cip* _Other, void* __unnamed001) {
		// The second argument is ignored; the result is whatever rrj returns for _Other.
		return rrj(_Other);
	}
	
	internal static unsafe UserSharedPtr* rjv(UserSharedPtr* _Arg) {
		// Returns its argument unchanged; rjw through rkd, and the other one-line methods
		// returning _Arg or _Val, pass a pointer through with no effect.
		return _Arg;
	}
	
	internal static unsafe UserFailureSharedPtr* rjw(UserFailureSharedPtr* _Arg) {
		return _Arg;
	}
	
	internal static unsafe Galdevia.ClientServices.mj.__l2.cin* rjy(Galdevia.ClientServices.mj.__l2.cin* _Arg) {
		return _Arg;
	}
	
	internal static unsafe UserSharedPtr* rka(UserSharedPtr* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cis* rkb(cis* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cir* rkd(cir* _Arg) {
		return _Arg;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rkg(UserTree* self, UserTreeNode* _Bound, UserSharedPtr* _Keyval) {
		// True only when the node's byte at offset 13 is zero, the same byte rkh treats as the
		// stop marker, and the key's first word is not below the unsigned word at offset 16 of
		// that node. Example: key 7 against a stored 5 gives true; key 3 against 5 gives false.
		return (*(sbyte*)((nint)_Bound + 13) == 0) && !((uint)(*(int*)_Keyval) < (uint)(*(int*)((nint)_Bound + 16)));
	}
	
	/// <summary>postorder traverse tree *_Rootnode and free all nodes</summary>
	internal static unsafe void rkh(UserTreeValue* self, UserTreeNodeAllocator* _Al, UserTreeNode* _Rootnode) {
		// A node whose byte at offset 13 is nonzero ends the walk, so passing such a node frees
		// nothing.
		if ((*(sbyte*)((nint)_Rootnode + 13) == 0)) {
			do {
				// Recurses into the subtree linked at offset 8, then follows the link at offset 0
				// in the loop, so only one side of each node costs a level of recursion.
				rkh(self, _Al, (UserTreeNode*)(*(int*)((nint)_Rootnode + 8)));
				UserTreeNode* _Node = _Rootnode;
				// The next link is read before roj runs, because roj deletes _Node and its memory
				// can't be read afterwards.
				_Rootnode = (UserTreeNode*)(*(int*)_Rootnode);
				roj(_Al, _Node);
			} while((*(sbyte*)((nint)_Rootnode + 13) == 0));
		}
	}
	
	internal static unsafe void rki(UserTreeNodeAllocator* _Al, UserTreeNode* _Ptr) {
		// Frees the 28-byte node without running rvn on its stored element, unlike roj.
		delete(_Ptr, 28u);
	}
	
	internal static unsafe cno* rkj(cno* _Arg) {
		return _Arg;
	}
	
	internal static unsafe CAgentSkill** rkk(CAgentSkill** _Arg) {
		return _Arg;
	}
	
	internal static unsafe CAgentSkill* rkl(CAgentSkill* _First, CAgentSkill* _Last, CAgentSkill* _Dest, cno* _Al) {
		rsn(_First, _Last, _Dest);
		// Returns _Dest advanced by as many whole 12-byte elements as lie in [_First, _Last).
		// Example: _First = 0x1000 and _Last = 0x1024 span 36 bytes, or 3 elements, so the result
		// is _Dest + 36.
		return (CAgentSkill*)((nint)((nint)((((nint)((nint)_Last - (nint)_First) / 12) * 12) + (nint)_Dest)));
	}
	
	internal static unsafe CAgentSkill* rkm(CAgentSkill** _It) {
		// Reads through the pointer and returns the stored CAgentSkill pointer; rkn does the same.
		return *_It;
	}
	
	internal static unsafe CAgentSkill* rkn(CAgentSkill** _Val) {
		return *_Val;
	}
	
	internal static unsafe uint** rko(uint** _Arg) {
		return _Arg;
	}
	
	internal static unsafe clientsdk.media.etCryptoSuite** rkp(clientsdk.media.etCryptoSuite** _Arg) {
		return _Arg;
	}
	
	internal static unsafe bin* rkq(bin* _Arg) {
		return _Arg;
	}
	
	internal static unsafe bew* rkr(bew* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cnj* rku(cnj* _Arg) {
		return _Arg;
	}
	
	internal static unsafe IQueueStatisticsListener** rkv(IQueueStatisticsListener** _Val) {
		// Returns the pointer-to-pointer itself, not the listener it refers to; the paired methods
		// in this group, such as rkw, have empty bodies.
		return _Val;
	}
	
	internal static unsafe void rkw(cqb* __unnamed000, IQueueStatisticsListener** _Ptr) {
	}
	
	internal static unsafe ISpacesServiceListener** rkx(ISpacesServiceListener** _Val) {
		return _Val;
	}
	
	internal static unsafe void rky(cqe* __unnamed000, ISpacesServiceListener** _Ptr) {
	}
	
	internal static unsafe IPresenceAccessControlListener** rla(IPresenceAccessControlListener** _Val) {
		return _Val;
	}
	
	internal static unsafe void rlb(cqg* __unnamed000, IPresenceAccessControlListener** _Ptr) {
	}
	
	internal static unsafe IPresenceWatcherRequestListener** rlc(IPresenceWatcherRequestListener** _Val) {
		return _Val;
	}
	
	internal static unsafe void rld(cqh* __unnamed000, IPresenceWatcherRequestListener** _Ptr) {
	}
	
	internal static unsafe IPresenceAccessControlListListener** rle(IPresenceAccessControlListListener** _Val) {
		return _Val;
	}
	
	internal static unsafe void rlf(cqi* __unnamed000, IPresenceAccessControlListListener** _Ptr) {
	}
	
	internal static unsafe IPresenceServiceListener** rlg(IPresenceServiceListener** _Val) {
		return _Val;
	}
	
	internal static unsafe void rlh(cqk* __unnamed000, IPresenceServiceListener** _Ptr) {
	}
	
	internal static unsafe IWhiteboardListener** rli(IWhiteboardListener** _Val) {
		return _Val;
	}
	
	internal static unsafe void rlj(cqt* __unnamed000, IWhiteboardListener** _Ptr) {
	}
	
	internal static unsafe IWhiteboardSurfaceListener** rlk(IWhiteboardSurfaceListener** _Val) {
		return _Val;
	}
	
	internal static unsafe void rll(cqu* __unnamed000, IWhiteboardSurfaceListener** _Ptr) {
	}
	
	internal static unsafe void rlm(bin* _Al, bjk* _Ptr) {
		// The group at offset 8 goes to aeeb while the node memory is still live; only then is the
		// 20-byte node freed.
		aeeb((CRegistrationGroup*)((nint)_Ptr + 8));
		delete(_Ptr, 20u);
	}
	
	/// <summary>
	/// Empty body; the pointer is not read, as also in rlq, rlv and the others taking only _Obj.
	/// </summary>
	internal static unsafe void rln(bjk** _Obj) {
	}
	
	internal static unsafe bji** rlo(bji** _Arg) {
		return _Arg;
	}
	
	/// <summary>
	/// Copies one 32-bit word from _Src into _Obj and leaves the source unchanged, so both refer to
	/// the same node afterwards.
	/// </summary>
	internal static unsafe void rlp(UserTreeNode** _Obj, UserTreeNode** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void rlq(cot** _Obj) {
	}
	
	internal static unsafe cqb* rlr(cqb* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cgc* rls(cgc* _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rlv(cov** _Obj) {
	}
	
	internal static unsafe cqe* rlw(cqe* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cgd* rlx(cgd* _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rma(cox** _Obj) {
	}
	
	internal static unsafe cqg* rmb(cqg* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cge* rmc(cge* _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rmf(coz** _Obj) {
	}
	
	internal static unsafe cqh* rmg(cqh* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cgf* rmh(cgf* _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rmk(cpb** _Obj) {
	}
	
	internal static unsafe cqi* rml(cqi* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cgg* rmm(cgg* _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rmp(cpd** _Obj) {
	}
	
	internal static unsafe cqk* rmq(cqk* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cgh* rmr(cgh* _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rmu(cpf** _Obj) {
	}
	
	internal static unsafe cqt* rmv(cqt* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cgm* rmw(cgm* _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rmz(cph** _Obj) {
	}
	
	internal static unsafe cqu* rna(cqu* _Arg) {
		return _Arg;
	}
	
	internal static unsafe cgn* rnb(cgn* _Arg) {
		return _Arg;
	}
	
	internal static unsafe bcv** rne(bcv** _Arg) {
		return _Arg;
	}
	
	internal static unsafe clientsdk.CClient** rnf(clientsdk.CClient** _Arg) {
		return _Arg;
	}
	
	internal static unsafe void rng(cph** _Obj, cph** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe cph* rnh(cph** _Val, cph** _New_val) {
		// Stores the new value and returns the previous one; nothing is freed here, so disposing
		// of the returned pointer is left to the caller.
		cph* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe void rni(cpf** _Obj, cpf** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe cpf* rnj(cpf** _Val, cpf** _New_val) {
		cpf* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe void rnk(cpd** _Obj, cpd** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe cpd* rnl(cpd** _Val, cpd** _New_val) {
		cpd* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe void rnm(cpb** _Obj, cpb** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe cpb* rnn(cpb** _Val, cpb** _New_val) {
		cpb* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe void rno(coz** _Obj, coz** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe coz* rnp(coz** _Val, coz** _New_val) {
		coz* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe void rnq(cox** _Obj, cox** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	/// <summary>
	/// Same exchange as rnh, for cox pointers; the rnj to rnv methods repeat it per type.
	/// </summary>
	internal static unsafe cox* rnr(cox** _Val, cox** _New_val) {
		cox* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe void rns(cov** _Obj, cov** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe cov* rnt(cov** _Val, cov** _New_val) {
		cov* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe void rnu(cot** _Obj, cot** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe cot* rnv(cot** _Val, cot** _New_val) {
		cot* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	/// <summary>
	/// Same single-word copy as rng; rnw through roe repeat it for each node type.
	/// </summary>
	internal static unsafe void rnw(cph** _Obj, cph** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void rnx(cpf** _Obj, cpf** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void rny(cpd** _Obj, cpd** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void rnz(cpb** _Obj, cpb** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void roa(coz** _Obj, coz** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void rob(cox** _Obj, cox** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void roc(cov** _Obj, cov** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void rod(cot** _Obj, cot** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	internal static unsafe void roe(bjk** _Obj, bjk** _Src) {
		*(int*)_Obj = *(int*)_Src;
	}
	
	/// <summary>
	/// Exchange for bjk nodes: the old node comes back to the caller untouched.
	/// </summary>
	internal static unsafe bjk* rof(bjk** _Val, bjk** _New_val) {
		bjk* old = *_Val;
		*_Val = *_New_val;
		return old;
	}
	
	internal static unsafe cil* rog(cil* _Arg) {
		return _Arg;
	}
	
	internal static unsafe csl* roh(csl* _Arg) {
		return _Arg;
	}
	
	internal static unsafe UserTreeValue* roi(UserTreeValue* _Val) {
		return _Val;
	}
	
	internal static unsafe void roj(UserTreeNodeAllocator* _Al, UserTreeNode* _Ptr) {
		// rvn runs on the element stored at offset 16 while the node is still allocated; only
		// after that is the 28-byte node freed.
		rvn((UserMapElement*)((nint)_Ptr + 16), 0u);
		delete(_Ptr, 28u);
	}
	
	internal static uint rok(uint _Count) {
		// 153391689 is 4294967295 divided by 28, rounded down: 153391689 * 28 = 4294967292 fits in
		// 32 bits, while 153391690 * 28 = 4294967320 would not. Larger counts go to jza first.
		if ((_Count > 153391689u)) {
			jza();
		}
		// Byte size for _Count 28-byte nodes; for example, 3 nodes give 84.
		return (uint)((int)_Count * 28);
	}
	
	internal static unsafe CAgentSkill* rol(cno* _Al, uint* _Count) {
		// Dereferences the count and forwards it to rrp as the element count.
		return rrp(_Al, (uint)*(int*)_Count);
	}
	
	internal static unsafe void rom(bgy.cnv* self) {
		// The first word is the buffer; when it is zero nothing is released.
		uint buffer = (uint)*(int*)self;
		if (buffer != 0) {
			// rux receives the buffer and the words at offsets 4 and 8 exactly as stored.
			rux(buffer, *(int*)((nint)self + 4), *(uint*)((nint)self + 8));
		}
	}
	
	internal static unsafe void ron(bnr* self) {
		// Deletes the 20-byte node still held at offset 4; rop clears that word when the node is
		// handed on, so the same node is not freed twice.
		uint node = (uint)*(int*)(int)((nint)self + 4);
		if (node != 0) {
			delete(new IntPtr(node).ToPointer(), 20u);
		}
	}
	
	/// <summary>
	/// Zeroes the node word before calling rrz for one node, so that if the call does not return,
	/// ron finds zero and frees nothing; on success the new node replaces the zero.
	/// </summary>
	internal static unsafe void roo(bnr* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = (int)rrz(*(int*)self, 1u);
	}
	
	/// <summary>
	/// Hands the held node to the caller and clears the word, so a later ron deletes nothing. The
	/// order for this holder is roq, roo, then optionally rop, and finally ron.
	/// </summary>
	internal static unsafe bjk* rop(bnr* self) {
		bjk* node = *(bjk**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	/// <summary>
	/// Records the allocator in the first word and starts with no node, which ron treats as nothing
	/// to free.
	/// </summary>
	internal static unsafe bnr* roq(bnr* self, bin* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe CAgentSkill* ror(cwp* self) {
		// Copies the word at offset 4 into offset 0, so both words agree, and returns that
		// pointer.
		CAgentSkill* last = *(CAgentSkill**)((nint)self + 4);
		*(int*)self = (int)last;
		return last;
	}
	
	internal static unsafe void ros(cwp* self) {
	}
	
	/// <summary>
	/// The first and second words both start at _Dest and the allocator goes in the third, so ror
	/// called right after construction returns _Dest.
	/// </summary>
	internal static unsafe cwp* rot(cwp* self, CAgentSkill* _Dest, cno* _Al_) {
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}
	
	internal static unsafe void rou(cwr* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc) {
		// Frees the 8-byte object only when _Dealloc is true; otherwise nothing happens.
		if (_Dealloc) {
			delete(self, 8u);
		}
	}
	
	internal static unsafe void* rov(cwr* self) {
		// The payload starts 4 bytes into the object; rox passes the same address to qmf.
		return (void*)((nint)self + 4);
	}
	
	internal static unsafe void rox(cwr* self, cil* _Arg1, csl* _Arg2, UserSharedPtr* _Arg3, UserFailureSharedPtr* _Arg4) {
		// The first two arguments pass through rgr and rgn before reaching qmf, while the last two
		// go through as given.
		qmf((Galdevia.ClientServices.mj.__l2.cin*)((nint)self + 4), rgr(_Arg1), rgn(_Arg2), _Arg3, _Arg4);
	}
	
	/// <summary>
	/// Same allocate step as roo, for the cuj holder via rry; if a node is never released, rii
	/// later frees it as 12 bytes.
	/// </summary>
	internal static unsafe void rpa(cuj* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rry(*(int*)self, 1u);
	}
	
	/// <summary>
	/// Same release step as rop: after it, rii frees nothing.
	/// </summary>
	internal static unsafe cph* rpb(cuj* self) {
		cph* node = *(cph**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	/// <summary>
	/// Allocator at offset 0 and an empty node word at offset 4. The cuk to cuq holders below
	/// follow the same construct, allocate, release and destroy shape, each with its own allocate
	/// call.
	/// </summary>
	internal static unsafe cuj* rpc(cuj* self, cqu* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe void rpd(cuk* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rrx(*(int*)self, 1u);
	}
	
	internal static unsafe cpf* rpe(cuk* self) {
		cpf* node = *(cpf**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	internal static unsafe cuk* rpf(cuk* self, cqt* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe void rpg(cul* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rrw(*(int*)self, 1u);
	}
	
	internal static unsafe cpd* rph(cul* self) {
		cpd* node = *(cpd**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	internal static unsafe cul* rpi(cul* self, cqk* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	/// <summary>
	/// Allocate step for the cum holder via rrv, zeroing the word first for the same reason as in
	/// roo.
	/// </summary>
	internal static unsafe void rpj(cum* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rrv(*(int*)self, 1u);
	}
	
	internal static unsafe cpb* rpk(cum* self) {
		cpb* node = *(cpb**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	internal static unsafe cum* rpl(cum* self, cqi* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe void rpm(cun* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rru(*(int*)self, 1u);
	}
	
	internal static unsafe coz* rpn(cun* self) {
		coz* node = *(coz**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	internal static unsafe cun* rpo(cun* self, cqh* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe void rpp(cuo* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rrt(*(int*)self, 1u);
	}
	
	internal static unsafe cox* rpq(cuo* self) {
		cox* node = *(cox**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	internal static unsafe cuo* rpr(cuo* self, cqg* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe void rps(cup* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rrs(*(int*)self, 1u);
	}
	
	internal static unsafe cov* rpt(cup* self) {
		cov* node = *(cov**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	internal static unsafe cup* rpu(cup* self, cqe* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	internal static unsafe void rpv(cuq* self) {
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 4) = rrr(*(int*)self, 1u);
	}
	
	internal static unsafe cot* rpw(cuq* self) {
		cot* node = *(cot**)((nint)self + 4);
		*(int*)((nint)self + 4) = 0;
		return node;
	}
	
	internal static unsafe cuq* rpx(cuq* self, cqb* _Al_) {
		*(int*)self = (int)_Al_;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rpy(bew* self, bew* _Right) {
		// Returns true when the first words, the node pointers, differ; rpz returns true when they
		// match.
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rpz(bew* self, bew* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe CRegistrationGroup* rqb(bew* self) {
		// Returns the address 8 bytes past the held node, where the CRegistrationGroup sits; rlm
		// passes the same address to aeeb.
		return (CRegistrationGroup*)(*(int*)self + 8);
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqc(cgn* self, cgn* _Right) {
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqd(cgn* self, cgn* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe IWhiteboardSurfaceListener** rqf(cgn* self) {
		// The listener pointer sits 8 bytes into the node the iterator holds, the same offset used
		// by the other listener iterators below.
		return (IWhiteboardSurfaceListener**)(*(int*)self + 8);
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqg(cgm* self, cgm* _Right) {
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqh(cgm* self, cgm* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe IWhiteboardListener** rqj(cgm* self) {
		return (IWhiteboardListener**)(*(int*)self + 8);
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqk(cgh* self, cgh* _Right) {
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rql(cgh* self, cgh* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe IPresenceServiceListener** rqn(cgh* self) {
		return (IPresenceServiceListener**)(*(int*)self + 8);
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqo(cgg* self, cgg* _Right) {
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqp(cgg* self, cgg* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe IPresenceAccessControlListListener** rqr(cgg* self) {
		return (IPresenceAccessControlListListener**)(*(int*)self + 8);
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqs(cgf* self, cgf* _Right) {
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqt(cgf* self, cgf* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe IPresenceWatcherRequestListener** rqv(cgf* self) {
		return (IPresenceWatcherRequestListener**)(*(int*)self + 8);
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqw(cge* self, cge* _Right) {
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqx(cge* self, cge* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe IPresenceAccessControlListener** rqz(cge* self) {
		return (IPresenceAccessControlListener**)(*(int*)self + 8);
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rra(cgd* self, cgd* _Right) {
		return (((*(int*)self) != (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	/// <summary>compare _Left to _Right</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rrb(cgd* self, cgd* _Right) {
		return (((*(int*)self) == (*(int*)_Right)) ? 1 : 0) != 0;
	}
	
	internal static unsafe ISpacesServiceListener** rrd(cgd* self) {
		// Same offset-8 accessor as the others, for ISpacesServiceListener nodes.
		return (ISpacesServiceListener**)(*(int*)self + 8);
	}
}
