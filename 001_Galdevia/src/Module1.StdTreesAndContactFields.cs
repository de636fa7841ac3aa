/*
 * Low-level helpers that work on native containers and contact-field records by reading and
 * writing 32-bit words at fixed byte offsets. The tree routines share one layout: an object whose
 * first word points to a heap-allocated head node and whose word at offset 4 is the element count.
 * AllocateTreeHead builds a self-linked head, ClearTree and DestroySubtree free the nodes, and
 * SwapTreeContents exchanges heads, so MoveAssignTree can hand over a whole tree without copying
 * any node. The contact-field routines copy records member by member and pass each embedded string
 * to jpk, while the Load functions fill managed lists through callees that take the list by
 * reference. The other helpers zero three- or four-word blocks, free fixed-size blocks with a
 * sized delete, or return the same address typed as another view.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Galdevia.ClientServices;
using clientsdk;

internal partial class Module1
{
    /// <summary>
    /// Reports empty when the 32-bit word at byte offset 36 is zero. Any nonzero value, whatever it
    /// points to, counts as non-empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(NativeStd.aag* self)
    {
        return *(int*)((nint)self + 36) == 0;
    }

    /// <summary>
    /// Stores the node pointer, cut to 32 bits, in the slot at offset 36. GetRoot, IsRootSentinel
    /// and IsRootNull read the same slot, so all four must agree on this offset.
    /// </summary>
    internal static unsafe void SetRoot(NativeStd.aai* self, NativeStd.aeb* _Ptr)
    {
        *(int*)((nint)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.aeb* GetRoot(NativeStd.aai* self)
    {
        return (NativeStd.aeb*)*(int*)((nint)self + 36);
    }

    /// <summary>
    /// True when the offset-36 slot holds the object's own address. This lets a caller tell a
    /// self-referencing slot apart from a zero slot (IsRootNull) and from any other pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRootSentinel(NativeStd.aai* self)
    {
        return *(int*)((nint)self + 36) == (nint)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRootNull(NativeStd.aai* self)
    {
        return *(int*)((nint)self + 36) == 0;
    }

    /// <summary>
    /// Same offset-36 slot protocol as SetRoot and GetRoot, applied to the aal/aec pair. The map
    /// and table groups below differ from the root group only in their pointer types.
    /// </summary>
    internal static unsafe void SetMapRoot(NativeStd.aal* self, NativeStd.aec* _Ptr)
    {
        *(int*)((nint)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.aec* GetMapRoot(NativeStd.aal* self)
    {
        return (NativeStd.aec*)*(int*)((nint)self + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMapRootSentinel(NativeStd.aal* self)
    {
        return *(int*)((nint)self + 36) == (nint)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMapRootNull(NativeStd.aal* self)
    {
        return *(int*)((nint)self + 36) == 0;
    }

    /// <summary>
    /// Offset-36 accessor set for the aan/aed pair, with the same self-address and zero checks as
    /// the two groups above.
    /// </summary>
    internal static unsafe void SetTableRoot(NativeStd.aan* self, NativeStd.aed* _Ptr)
    {
        *(int*)((nint)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.aed* GetTableRoot(NativeStd.aan* self)
    {
        return (NativeStd.aed*)*(int*)((nint)self + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTableRootSentinel(NativeStd.aan* self)
    {
        return *(int*)((nint)self + 36) == (nint)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTableRootNull(NativeStd.aan* self)
    {
        return *(int*)((nint)self + 36) == 0;
    }

    /// <summary>
    /// Pure reinterpretation: the returned pointer equals the argument and no field offset is
    /// added. The viewed type must therefore begin at the same address as the source.
    /// </summary>
    internal static unsafe NativeStd.acm* ViewFromEntry(NativeStd.aee* self)
    {
        return (NativeStd.acm*)self;
    }

    internal static unsafe NativeStd.acm* ViewFromNode(NativeStd.aas* self)
    {
        return (NativeStd.acm*)self;
    }

    /// <summary>
    /// Copies only the first 4 bytes of the node into target. It returns target so the call can be
    /// used as an expression. Nothing past offset 4 is copied.
    /// </summary>
    internal static unsafe NativeStd.xb* CopyNodeValue(NativeStd.aas* self, NativeStd.xb* target)
    {
        *(int*)target = *(int*)self;
        return target;
    }

    /// <summary>
    /// Returns self unchanged. _Al has no effect on the result.
    /// </summary>
    internal static unsafe NativeStd.acm* ForwardFirstAcm(NativeStd.acm* self, NativeStd.acm* _Al)
    {
        return self;
    }

    /// <summary>
    /// Same-address casts like ViewFromEntry. Each pair, for example aeg and aat to acn, yields a
    /// view that starts at the argument's own address.
    /// </summary>
    internal static unsafe NativeStd.acn* CastAcnFromAeg(NativeStd.aeg* self)
    {
        return (NativeStd.acn*)self;
    }

    internal static unsafe NativeStd.acn* CastAcnFromAat(NativeStd.aat* self)
    {
        return (NativeStd.acn*)self;
    }

    /// <summary>
    /// Copies the first 32-bit word of the source into target and returns target, like
    /// CopyNodeValue.
    /// </summary>
    internal static unsafe NativeStd.xc* CopyAatToXc(NativeStd.aat* self, NativeStd.xc* target)
    {
        *(int*)target = *(int*)self;
        return target;
    }

    internal static unsafe NativeStd.acn* ForwardFirstAcn(NativeStd.acn* self, NativeStd.acn* _Al)
    {
        return self;
    }

    /// <summary>
    /// Same-address cast. The result is the argument pointer retyped, with no offset applied.
    /// </summary>
    internal static unsafe NativeStd.aco* CastAcoFromAei(NativeStd.aei* self)
    {
        return (NativeStd.aco*)self;
    }

    internal static unsafe NativeStd.aco* CastAcoFromAav(NativeStd.aav* self)
    {
        return (NativeStd.aco*)self;
    }

    internal static unsafe NativeStd.acq* CastAcqFromAej(NativeStd.aej* self)
    {
        return (NativeStd.acq*)self;
    }

    internal static unsafe NativeStd.acq* CastAcqFromAaw(NativeStd.aaw* self)
    {
        return (NativeStd.acq*)self;
    }

    internal static unsafe NativeStd.acs* CastAcsFromAek(NativeStd.aek* self)
    {
        return (NativeStd.acs*)self;
    }

    internal static unsafe NativeStd.acs* CastAcsFromAax(NativeStd.aax* self)
    {
        return (NativeStd.acs*)self;
    }

    internal static unsafe NativeStd.acu* CastAcuFromAel(NativeStd.ael* self)
    {
        return (NativeStd.acu*)self;
    }

    internal static unsafe NativeStd.acu* CastAcuFromAay(NativeStd.aay* self)
    {
        return (NativeStd.acu*)self;
    }

    internal static unsafe NativeStd.acw* CastAcwFromAem(NativeStd.aem* self)
    {
        return (NativeStd.acw*)self;
    }

    internal static unsafe NativeStd.acw* CastAcwFromAba(NativeStd.ImAddressFieldList* self)
    {
        return (NativeStd.acw*)self;
    }

    /// <summary>
    /// Writes zero into the three words at offsets 0, 4 and 8 to give the 12-byte list its empty
    /// state. Nothing is freed, so it should be used only on memory that owns no storage yet.
    /// </summary>
    internal static unsafe NativeStd.ImAddressFieldList* InitEmptyAba(NativeStd.ImAddressFieldList* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.acy* CastAcyFromAen(NativeStd.aen* self)
    {
        return (NativeStd.acy*)self;
    }

    internal static unsafe NativeStd.acy* CastAcyFromAbb(NativeStd.PhoneFieldList* self)
    {
        return (NativeStd.acy*)self;
    }

    /// <summary>
    /// Same three-word zeroing as InitEmptyAba, for the phone list.
    /// </summary>
    internal static unsafe NativeStd.PhoneFieldList* InitEmptyAbb(NativeStd.PhoneFieldList* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.ada* CastAdaFromAeo(NativeStd.aeo* self)
    {
        return (NativeStd.ada*)self;
    }

    internal static unsafe NativeStd.ada* CastAdaFromAbc(NativeStd.EmailFieldList* self)
    {
        return (NativeStd.ada*)self;
    }

    /// <summary>
    /// Same three-word zeroing as InitEmptyAba, for the email list.
    /// </summary>
    internal static unsafe NativeStd.EmailFieldList* InitEmptyAbc(NativeStd.EmailFieldList* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.adc* CastAdcFromAep(NativeStd.aep* self)
    {
        return (NativeStd.adc*)self;
    }

    internal static unsafe NativeStd.adc* CastAdcFromAbd(NativeStd.StringFieldList* self)
    {
        return (NativeStd.adc*)self;
    }

    /// <summary>
    /// Same three-word zeroing as InitEmptyAba, for the string list.
    /// </summary>
    internal static unsafe NativeStd.StringFieldList* InitEmptyAbd(NativeStd.StringFieldList* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.adh* ViewAdhFromAeq(NativeStd.aeq* self)
    {
        return (NativeStd.adh*)self;
    }

    internal static unsafe NativeStd.adh* ReinterpretAdhFromAeq(NativeStd.aeq* self)
    {
        return (NativeStd.adh*)self;
    }

    /// <summary>
    /// Allocates a fresh self-linked head and stores its address, as a 32-bit value, in the first
    /// word of the tree object.
    /// </summary>
    internal static unsafe void InitTreeHead(NativeStd.abe* self)
    {
        *(int*)self = (int)AllocateTreeHead((NativeStd.adh*)self);
    }

    /// <summary>
    /// Move-assigns a tree: self takes _Right's nodes and count, and _Right is left with self's
    /// emptied head and a count of 0, so it stays usable. The self-assignment check matters
    /// because, without it, ClearTree would destroy the nodes that were meant to be kept.
    /// </summary>
    internal static unsafe NativeStd.abe* MoveAssignTree(NativeStd.abe* self, NativeStd.abe* _Right)
    {
        if ((nint)self == (nint)_Right)
        {
            return self;
        }
        // Clearing before the swap is what leaves _Right empty afterwards. Swapping first would
        // hand self's old elements to _Right instead.
        ClearTree(self);
        SwapTreeContents(self, _Right);
        return self;
    }

    internal static unsafe NativeStd.adk* ViewAdkFromAer(NativeStd.aer* self)
    {
        return (NativeStd.adk*)self;
    }

    internal static unsafe NativeStd.adk* ReinterpretAdkFromAer(NativeStd.aer* self)
    {
        return (NativeStd.adk*)self;
    }

    /// <summary>
    /// Same as InitTreeHead for the abf tree, whose head comes from AllocateTreeHeadAdk.
    /// </summary>
    internal static unsafe void InitTreeHeadAbf(NativeStd.abf* self)
    {
        *(int*)self = (int)AllocateTreeHeadAdk((NativeStd.adk*)self);
    }

    /// <summary>
    /// Same clear-then-swap move as MoveAssignTree, using ClearTreeAbf and SwapTreeAbf.
    /// </summary>
    internal static unsafe NativeStd.abf* MoveAssignTreeAbf(NativeStd.abf* self, NativeStd.abf* _Right)
    {
        if ((nint)self == (nint)_Right)
        {
            return self;
        }
        ClearTreeAbf(self);
        SwapTreeAbf(self, _Right);
        return self;
    }

    internal static unsafe NativeStd.abg* CastAbgFromAdn(NativeStd.adn* self)
    {
        return (NativeStd.abg*)self;
    }

    internal static unsafe NativeStd.ads* ViewAdsFromAet(NativeStd.aet* self)
    {
        return (NativeStd.ads*)self;
    }

    internal static unsafe NativeStd.ads* CastAdsFromAbn(NativeStd.abn* self)
    {
        return (NativeStd.ads*)self;
    }

    internal static unsafe NativeStd.xd* CopyAbnToXd(NativeStd.abn* self, NativeStd.xd* target)
    {
        *(int*)target = *(int*)self;
        return target;
    }

    internal static unsafe NativeStd.ads* ForwardFirstAds(NativeStd.ads* self, NativeStd.ads* _Al)
    {
        return self;
    }

    internal static unsafe NativeStd.adt* ViewAdtFromAev(NativeStd.aev* self)
    {
        return (NativeStd.adt*)self;
    }

    internal static unsafe NativeStd.adt* CastAdtFromAbo(NativeStd.abo* self)
    {
        return (NativeStd.adt*)self;
    }

    internal static unsafe NativeStd.xe* CopyAboToXe(NativeStd.abo* self, NativeStd.xe* target)
    {
        *(int*)target = *(int*)self;
        return target;
    }

    internal static unsafe NativeStd.adt* ForwardFirstAdt(NativeStd.adt* self, NativeStd.adt* _Al)
    {
        return self;
    }

    /// <summary>
    /// Assignment operators that copy nothing and return the target pointer, so a chained
    /// assignment yields self.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeStd.acm* AssignAcm(NativeStd.acm* self, NativeStd.acm* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe NativeStd.acn* AssignAcn(NativeStd.acn* self, NativeStd.acn* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe NativeStd.ads* AssignAds(NativeStd.ads* self, NativeStd.ads* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe NativeStd.adt* AssignAdt(NativeStd.adt* self, NativeStd.adt* other)
    {
        return self;
    }

    internal static unsafe NativeStd.acm* ReinterpretAcmFromAee(NativeStd.aee* self)
    {
        return (NativeStd.acm*)self;
    }

    internal static unsafe NativeStd.acn* ReinterpretAcnFromAeg(NativeStd.aeg* self)
    {
        return (NativeStd.acn*)self;
    }

    internal static unsafe NativeStd.aco* ReinterpretAcoFromAei(NativeStd.aei* self)
    {
        return (NativeStd.aco*)self;
    }

    internal static unsafe NativeStd.acq* ReinterpretAcqFromAej(NativeStd.aej* self)
    {
        return (NativeStd.acq*)self;
    }

    internal static unsafe NativeStd.acs* ReinterpretAcsFromAek(NativeStd.aek* self)
    {
        return (NativeStd.acs*)self;
    }

    internal static unsafe NativeStd.acu* ReinterpretAcuFromAel(NativeStd.ael* self)
    {
        return (NativeStd.acu*)self;
    }

    internal static unsafe NativeStd.acw* ReinterpretAcwFromAem(NativeStd.aem* self)
    {
        return (NativeStd.acw*)self;
    }

    internal static unsafe NativeStd.acy* ReinterpretAcyFromAen(NativeStd.aen* self)
    {
        return (NativeStd.acy*)self;
    }

    internal static unsafe NativeStd.ada* ReinterpretAdaFromAeo(NativeStd.aeo* self)
    {
        return (NativeStd.ada*)self;
    }

    internal static unsafe NativeStd.adc* ReinterpretAdcFromAep(NativeStd.aep* self)
    {
        return (NativeStd.adc*)self;
    }

    /// <summary>
    /// Same-address reinterpretation of the tree object as a PairSecondHolder.
    /// </summary>
    internal static unsafe NativeStd.PairSecondHolder* CastAdiFromAbe(NativeStd.abe* self)
    {
        return (NativeStd.PairSecondHolder*)self;
    }

    /// <summary>
    /// Frees every node and resets self to an empty tree. The head's word at offset 4 is taken as
    /// the root, and a nonzero byte at offset 13 marks the head and ends each walk. Each node's
    /// offset-8 subtree goes to DestroySubtree, then the loop moves along offset 0. Finally all
    /// three head links point back at the head and the count is zero, the state AllocateTreeHead
    /// produces.
    /// </summary>
    internal static unsafe void ClearTree(NativeStd.abe* self)
    {
        NativeStd.aez* head = (NativeStd.aez*)*(int*)self;
        NativeStd.aez* node = (NativeStd.aez*)*(int*)((nint)head + 4);
        // If the root slot still points at the head, byte 13 is set, so the tree is empty and no
        // node is freed.
        if (*(sbyte*)((nint)node + 13) == 0)
        {
            do
            {
                DestroySubtree((NativeStd.adf*)self, (NativeStd.adh*)self, (NativeStd.aez*)*(int*)((nint)node + 8));
                NativeStd.aez* erased = node;
                // The offset-0 link is read before the node is passed to lez, so the walk never
                // reads a node after handing it over.
                node = (NativeStd.aez*)*(int*)node;
                lez((NativeStd.adh*)self, erased);
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
        *(int*)((nint)head + 4) = (int)head;
        *(int*)head = (int)head;
        *(int*)((nint)head + 8) = (int)head;
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Exchanges only the head pointer at offset 0 and the count at offset 4. Nodes are not
    /// touched, so the cost is the same for any size. Example: self {headA, 3} and _Right {headB,
    /// 0} become {headB, 0} and {headA, 3}.
    /// </summary>
    internal static unsafe void SwapTreeContents(NativeStd.abe* self, NativeStd.abe* _Right)
    {
        uint size;
        NativeStd.aez* head = (NativeStd.aez*)*(int*)self;
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)head;
        size = (uint)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)size;
    }

    internal static unsafe NativeStd.adl* CastAdlFromAbf(NativeStd.abf* self)
    {
        return (NativeStd.adl*)self;
    }

    /// <summary>
    /// Passes the root (head offset 4) straight to DestroySubtreeAcc, which returns at once if that
    /// is the head. It then relinks the head to itself and zeroes the count.
    /// </summary>
    internal static unsafe void ClearTreeAbf(NativeStd.abf* self)
    {
        NativeStd.acc* head = (NativeStd.acc*)*(int*)self;
        DestroySubtreeAcc((NativeStd.acd*)self, (NativeStd.adk*)self, (NativeStd.acc*)*(int*)((nint)head + 4));
        *(int*)((nint)head + 4) = (int)head;
        *(int*)head = (int)head;
        *(int*)((nint)head + 8) = (int)head;
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Same head-and-count exchange as SwapTreeContents, for the abf tree.
    /// </summary>
    internal static unsafe void SwapTreeAbf(NativeStd.abf* self, NativeStd.abf* _Right)
    {
        uint size;
        NativeStd.acc* head = (NativeStd.acc*)*(int*)self;
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)head;
        size = (uint)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)size;
    }

    internal static unsafe NativeStd.ads* ReinterpretAdsFromAet(NativeStd.aet* self)
    {
        return (NativeStd.ads*)self;
    }

    internal static unsafe NativeStd.adt* ReinterpretAdtFromAev(NativeStd.aev* self)
    {
        return (NativeStd.adt*)self;
    }

    internal static unsafe NativeStd.PairSecondHolder* CastAdiFromAey(NativeStd.aey* self)
    {
        return (NativeStd.PairSecondHolder*)self;
    }

    /// <summary>
    /// Empty body; calling it changes no state.
    /// </summary>
    internal static unsafe void DetachNodeAdf(NativeStd.adf* self, NativeStd.aez* _Ptr)
    {
    }

    internal static unsafe NativeStd.adl* CastAdlFromAfa(NativeStd.afa* self)
    {
        return (NativeStd.adl*)self;
    }

    internal static unsafe void DetachNodeAcd(NativeStd.acd* self, NativeStd.acc* _Ptr)
    {
    }

    /// <summary>
    /// Returns true exactly when the first word of the block is nonzero. The second parameter does
    /// not affect the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValueWm(NativeStd.NativeActiveParticipantBlock* _Left, void* unused)
    {
        int result;
        if (*(int*)_Left == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Returns the first word of the block as a participant pointer without checking it. Test it
    /// with HasValueWm first when it may be zero.
    /// </summary>
    internal static unsafe CActiveParticipant* GetActiveParticipant(NativeStd.NativeActiveParticipantBlock* self)
    {
        return (CActiveParticipant*)*(int*)self;
    }

    internal static unsafe NativeStd.NativeParticipantBlock* ForwardWk(NativeStd.NativeParticipantBlock* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves two words from _Right into self and zeroes both source words, so only self refers to
    /// them afterwards. Self's previous two words are overwritten without being released.
    /// </summary>
    internal static unsafe void MovePairZl(NativeStd.zl* self, NativeStd.zl* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// result starts as null and is passed to lag by reference. Whatever list lag stores there is
    /// returned, and null comes back if lag stores nothing.
    /// </summary>
    internal static unsafe List<ContactStringField> LoadContactStrings(NativeStd.aay* value)
    {
        List<ContactStringField> result = null;
        lag(value, ref result);
        return result;
    }

    /// <summary>
    /// Same by-reference fill pattern as LoadContactStrings, through lah.
    /// </summary>
    internal static unsafe List<ContactIMAddressField> LoadContactIMAddresses(NativeStd.aav* value)
    {
        List<ContactIMAddressField> result = null;
        lah(value, ref result);
        return result;
    }

    /// <summary>
    /// Same by-reference fill pattern, through lai.
    /// </summary>
    internal static unsafe List<ContactEmailAddressField> LoadContactEmails(NativeStd.aax* value)
    {
        List<ContactEmailAddressField> result = null;
        lai(value, ref result);
        return result;
    }

    /// <summary>
    /// Same by-reference fill pattern, through laj.
    /// </summary>
    internal static unsafe List<ContactPhoneField> LoadContactPhones(NativeStd.aaw* value)
    {
        List<ContactPhoneField> result = null;
        laj(value, ref result);
        return result;
    }

    internal static unsafe NativeStd.xp* ForwardXp(NativeStd.xp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroes the words at offsets 0, 4 and 8 and returns self: the same empty state as
    /// InitEmptyAba.
    /// </summary>
    internal static unsafe NativeStd.adn* InitSingleAdn(NativeStd.adn* self, NativeStd._One_then_variadic_args_t tag, NativeStd.abg* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.adq* InitSingleAdq(NativeStd.adq* self, NativeStd._One_then_variadic_args_t tag, NativeStd.abk* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Frees a 12-byte block with a sized delete. The size passed must match the size the block was
    /// allocated with.
    /// </summary>
    internal static unsafe void FreeAcmBlock(NativeStd.acm* _Al, NativeStd.aby* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    internal static unsafe void FreeAcnBlock(NativeStd.acn* _Al, NativeStd.aca* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    /// <summary>
    /// Same three-word zeroing as InitSingleAdn. The following InitSingle variants up to aep do the
    /// same.
    /// </summary>
    internal static unsafe NativeStd.aei* InitSingleAei(NativeStd.aei* self, NativeStd._One_then_variadic_args_t tag, NativeStd.aco* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aej* InitSingleAej(NativeStd.aej* self, NativeStd._One_then_variadic_args_t tag, NativeStd.acq* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aek* InitSingleAek(NativeStd.aek* self, NativeStd._One_then_variadic_args_t tag, NativeStd.acs* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.ael* InitSingleAel(NativeStd.ael* self, NativeStd._One_then_variadic_args_t tag, NativeStd.acu* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aem* InitSingleAem(NativeStd.aem* self, NativeStd._One_then_variadic_args_t tag, NativeStd.acw* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aen* InitSingleAen(NativeStd.aen* self, NativeStd._One_then_variadic_args_t tag, NativeStd.acy* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aeo* InitSingleAeo(NativeStd.aeo* self, NativeStd._One_then_variadic_args_t tag, NativeStd.ada* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aep* InitSingleAep(NativeStd.aep* self, NativeStd._One_then_variadic_args_t tag, NativeStd.adc* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Calls lgn on each element in the half-open range from _First to _Last. An empty range, where
    /// _First equals _Last, does nothing.
    /// </summary>
    internal static unsafe void DestroyProvenanceRange(CContactFieldProvenance* _First, CContactFieldProvenance* _Last, NativeStd.abg* _Al)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                lgn(_First);
                // Elements are 96 bytes apart, and the loop stops only on exact equality, so _Last
                // must lie a whole number of elements past _First. Example: _First at 0x1000 and
                // _Last at 0x10C0 are 192 bytes apart, so lgn runs twice.
                _First = (CContactFieldProvenance*)((nint)_First + 96);
            }
            while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Same 12-byte sized delete as FreeAcmBlock.
    /// </summary>
    internal static unsafe void FreeAdsBlock(NativeStd.ads* _Al, NativeStd.acf* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    internal static unsafe void FreeAdtBlock(NativeStd.adt* _Al, NativeStd.ach* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    /// <summary>
    /// Identical to FreeAcmBlock: a sized delete of 12 bytes.
    /// </summary>
    internal static unsafe void ReleaseAcmBlock(NativeStd.acm* _Al, NativeStd.aby* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    /// <summary>
    /// Zeroes two words (8 bytes), not three like the aei to aep initializers.
    /// </summary>
    internal static unsafe NativeStd.aee* InitSingleAee(NativeStd.aee* self, NativeStd._One_then_variadic_args_t tag, NativeStd.acm* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe void ReleaseAcnBlock(NativeStd.acn* _Al, NativeStd.aca* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    /// <summary>
    /// Two-word zeroing, like InitSingleAee.
    /// </summary>
    internal static unsafe NativeStd.aeg* InitSingleAeg(NativeStd.aeg* self, NativeStd._One_then_variadic_args_t tag, NativeStd.acn* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe NativeStd.ImAddressFieldList* ForwardAba(NativeStd.ImAddressFieldList* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty body; no state changes.
    /// </summary>
    internal static unsafe void ReleaseStubAcw(NativeStd.acw* _Left, NativeStd.acw* _Right)
    {
    }

    internal static unsafe NativeStd.PhoneFieldList* ForwardAbb(NativeStd.PhoneFieldList* _Val)
    {
        return _Val;
    }

    internal static unsafe void ReleaseStubAcy(NativeStd.acy* _Left, NativeStd.acy* _Right)
    {
    }

    internal static unsafe NativeStd.EmailFieldList* ForwardAbc(NativeStd.EmailFieldList* _Val)
    {
        return _Val;
    }

    internal static unsafe void ReleaseStubAda(NativeStd.ada* _Left, NativeStd.ada* _Right)
    {
    }

    internal static unsafe NativeStd.StringFieldList* ForwardAbd(NativeStd.StringFieldList* _Val)
    {
        return _Val;
    }

    internal static unsafe void ReleaseStubAdc(NativeStd.adc* _Left, NativeStd.adc* _Right)
    {
    }

    internal static unsafe NativeStd.yg* ForwardYg(NativeStd.yg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeStd.adf* ForwardAdf(NativeStd.adf* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Zeroes two words and returns self. Neither tag argument changes the result.
    /// </summary>
    internal static unsafe NativeStd.aey* InitPairAey(NativeStd.aey* self, NativeStd._One_then_variadic_args_t tag, NativeStd.PairSecondHolder* _Val1, NativeStd._Zero_then_variadic_args_t* secondTag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe NativeStd.yh* ForwardYh(NativeStd.yh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeStd.acd* ForwardAcd(NativeStd.acd* _Val)
    {
        return _Val;
    }

    internal static unsafe NativeStd.acd* ForwardAcdCopy(NativeStd.acd* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Two-word zeroing, like InitPairAey.
    /// </summary>
    internal static unsafe NativeStd.afa* InitPairAfa(NativeStd.afa* self, NativeStd._One_then_variadic_args_t tag, NativeStd.adl* _Val1, NativeStd._Zero_then_variadic_args_t* secondTag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe void ReleaseAdsBlockAlt(NativeStd.ads* _Al, NativeStd.acf* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    internal static unsafe NativeStd.aet* InitSingleAet(NativeStd.aet* self, NativeStd._One_then_variadic_args_t tag, NativeStd.ads* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe void ReleaseAdtBlockAlt(NativeStd.adt* _Al, NativeStd.ach* _Ptr)
    {
        delete((void*)_Ptr, 12u);
    }

    internal static unsafe NativeStd.aev* InitSingleAev(NativeStd.aev* self, NativeStd._One_then_variadic_args_t tag, NativeStd.adt* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same three-word zeroing as the InitSingle family, chosen by the zero-argument tag.
    /// </summary>
    internal static unsafe NativeStd.aem* InitZeroAem(NativeStd.aem* self, NativeStd._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aen* InitZeroAen(NativeStd.aen* self, NativeStd._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aeo* InitZeroAeo(NativeStd.aeo* self, NativeStd._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeStd.aep* InitZeroAep(NativeStd.aep* self, NativeStd._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Gets one node from kxf, points its three link words at offsets 0, 4 and 8 back at the node
    /// itself, and sets bytes 12 and 13 to 1. ClearTree and DestroySubtree test byte 13 to
    /// recognise the head, so a tree whose root slot points here counts as empty.
    /// </summary>
    internal static unsafe NativeStd.aez* AllocateTreeHead(NativeStd.adh* _Al)
    {
        NativeStd.aez* head = kxf(_Al, 1u);
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)((nint)head + 8) = (int)head;
        *(sbyte*)((nint)head + 12) = 1;
        *(sbyte*)((nint)head + 13) = 1;
        return head;
    }

    internal static unsafe NativeStd.abe* ForwardAbe(NativeStd.abe* _Val)
    {
        return _Val;
    }

    internal static unsafe void ReleaseStubAdh(NativeStd.adh* _Left, NativeStd.adh* _Right)
    {
    }

    /// <summary>
    /// Same head setup as AllocateTreeHead for the adk/acc tree, with the node taken from kxh.
    /// </summary>
    internal static unsafe NativeStd.acc* AllocateTreeHeadAdk(NativeStd.adk* _Al)
    {
        NativeStd.acc* head = kxh(_Al, 1u);
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)((nint)head + 8) = (int)head;
        *(sbyte*)((nint)head + 12) = 1;
        *(sbyte*)((nint)head + 13) = 1;
        return head;
    }

    internal static unsafe NativeStd.abf* ForwardAbf(NativeStd.abf* _Val)
    {
        return _Val;
    }

    internal static unsafe void ReleaseStubAdk(NativeStd.adk* _Left, NativeStd.adk* _Right)
    {
    }

    /// <summary>
    /// Frees _Rootnode and everything below it. It recurses into the offset-8 link, then follows
    /// the offset-0 link in a loop, passing each node to lez. A node whose byte 13 is nonzero is
    /// the head and ends that branch. Example: a root with only an offset-0 child makes two
    /// recursive calls that return at once and two lez calls.
    /// </summary>
    internal static unsafe void DestroySubtree(NativeStd.adf* self, NativeStd.adh* _Al, NativeStd.aez* _Rootnode)
    {
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                DestroySubtree(self, _Al, (NativeStd.aez*)*(int*)((nint)_Rootnode + 8));
                NativeStd.aez* erased = _Rootnode;
                // The next link is read before the node is handed to lez.
                _Rootnode = (NativeStd.aez*)*(int*)_Rootnode;
                lez(_Al, erased);
            }
            while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// Three-step swap of two node pointers through a temporary.
    /// </summary>
    internal static unsafe void SwapNodePtr(NativeStd.aez** _Left, NativeStd.aez** _Right)
    {
        NativeStd.aez* temp = (NativeStd.aez*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }

    /// <summary>
    /// Three-step swap of two 32-bit values through a temporary.
    /// </summary>
    internal static unsafe void SwapUInt(uint* _Left, uint* _Right)
    {
        uint temp = (uint)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }

    /// <summary>
    /// Same walk as DestroySubtree, but each node is freed directly with a 20-byte sized delete.
    /// acc nodes must therefore have been allocated at that size.
    /// </summary>
    internal static unsafe void DestroySubtreeAcc(NativeStd.acd* self, NativeStd.adk* _Al, NativeStd.acc* _Rootnode)
    {
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                DestroySubtreeAcc(self, _Al, (NativeStd.acc*)*(int*)((nint)_Rootnode + 8));
                NativeStd.acc* erased = _Rootnode;
                _Rootnode = (NativeStd.acc*)*(int*)_Rootnode;
                delete((void*)erased, 20u);
            }
            while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// Three-step pointer swap, like SwapNodePtr, for acc nodes.
    /// </summary>
    internal static unsafe void SwapNodePtrAcc(NativeStd.acc** _Left, NativeStd.acc** _Right)
    {
        NativeStd.acc* temp = (NativeStd.acc*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }

    [SpecialName]
    internal static unsafe NativeStd.aaq* AssignAaq(NativeStd.aaq* self, NativeStd.aaq* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe NativeStd.abm* AssignAbm(NativeStd.abm* self, NativeStd.abm* other)
    {
        return self;
    }

    /// <summary>
    /// Assigns through CopyContactIMAddress, treating the editable field as a
    /// CContactIMAddressField at the same address.
    /// </summary>
    internal static unsafe CEditableContactIMAddressField* AssignEditableIMAddress(CEditableContactIMAddressField* self, CEditableContactIMAddressField* other)
    {
        CopyContactIMAddress((CContactIMAddressField*)self, (CContactIMAddressField*)other);
        return self;
    }

    /// <summary>
    /// Copies member by member: words at offsets 4 and 8, three strings 24 bytes apart at 12, 36
    /// and 60 through jpk, then the part at 84 through kxk. The word at offset 0 is not copied, so
    /// the target keeps its own value there.
    /// </summary>
    internal static unsafe CContactIMAddressField* CopyContactIMAddress(CContactIMAddressField* self, CContactIMAddressField* other)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)other + 8);
        jpk((NativeStd.NativeString*)((nint)self + 12), (NativeStd.NativeString*)((nint)other + 12));
        jpk((NativeStd.NativeString*)((nint)self + 36), (NativeStd.NativeString*)((nint)other + 36));
        jpk((NativeStd.NativeString*)((nint)self + 60), (NativeStd.NativeString*)((nint)other + 60));
        kxk((NativeStd.xn*)((nint)self + 84), (NativeStd.xn*)((nint)other + 84));
        return self;
    }

    /// <summary>
    /// Assigns through CopyContactPhone at the same address.
    /// </summary>
    internal static unsafe CEditableContactPhoneField* AssignEditablePhone(CEditableContactPhoneField* self, CEditableContactPhoneField* other)
    {
        CopyContactPhone((CContactPhoneField*)self, (CContactPhoneField*)other);
        return self;
    }

    /// <summary>
    /// Same scheme with four strings at 12, 36, 60 and 84, then the word at 108 and single bytes at
    /// 112 and 113. The record therefore spans at least 114 bytes.
    /// </summary>
    internal static unsafe CContactPhoneField* CopyContactPhone(CContactPhoneField* self, CContactPhoneField* other)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)other + 8);
        jpk((NativeStd.NativeString*)((nint)self + 12), (NativeStd.NativeString*)((nint)other + 12));
        jpk((NativeStd.NativeString*)((nint)self + 36), (NativeStd.NativeString*)((nint)other + 36));
        jpk((NativeStd.NativeString*)((nint)self + 60), (NativeStd.NativeString*)((nint)other + 60));
        jpk((NativeStd.NativeString*)((nint)self + 84), (NativeStd.NativeString*)((nint)other + 84));
        *(int*)((nint)self + 108) = *(int*)((nint)other + 108);
        *(byte*)((nint)self + 112) = *(byte*)((nint)other + 112);
        *(byte*)((nint)self + 113) = *(byte*)((nint)other + 113);
        return self;
    }

    /// <summary>
    /// Assigns through CopyContactEmail at the same address.
    /// </summary>
    internal static unsafe CEditableContactEmailAddressField* AssignEditableEmail(CEditableContactEmailAddressField* self, CEditableContactEmailAddressField* other)
    {
        CopyContactEmail((CContactEmailAddressField*)self, (CContactEmailAddressField*)other);
        return self;
    }

    /// <summary>
    /// Copies the words at 4 and 8, two strings at 12 and 36, then the word at 60.
    /// </summary>
    internal static unsafe CContactEmailAddressField* CopyContactEmail(CContactEmailAddressField* self, CContactEmailAddressField* other)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)other + 8);
        jpk((NativeStd.NativeString*)((nint)self + 12), (NativeStd.NativeString*)((nint)other + 12));
        jpk((NativeStd.NativeString*)((nint)self + 36), (NativeStd.NativeString*)((nint)other + 36));
        *(int*)((nint)self + 60) = *(int*)((nint)other + 60);
        return self;
    }

    /// <summary>
    /// Performs the same copy as CopyContactString inline, without calling it: words at 4 and 8 and
    /// one string at 12.
    /// </summary>
    internal static unsafe CEditableContactStringField* AssignEditableString(CEditableContactStringField* self, CEditableContactStringField* other)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)other + 8);
        jpk((NativeStd.NativeString*)((nint)self + 12), (NativeStd.NativeString*)((nint)other + 12));
        return self;
    }

    internal static unsafe CContactStringField* CopyContactString(CContactStringField* self, CContactStringField* other)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)other + 8);
        jpk((NativeStd.NativeString*)((nint)self + 12), (NativeStd.NativeString*)((nint)other + 12));
        return self;
    }

    /// <summary>
    /// Stores the allocator pointer in the first word and zeroes the next three, giving a 16-byte
    /// buffer that holds nothing yet.
    /// </summary>
    internal static unsafe NativeStd.afg* InitBufferAfg(NativeStd.afg* self, NativeStd.adt* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Same four-word setup as InitBufferAfg, for the ads allocator.
    /// </summary>
    internal static unsafe NativeStd.afh* InitBufferAfh(NativeStd.afh* self, NativeStd.ads* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Same four-word setup, for the acn allocator.
    /// </summary>
    internal static unsafe NativeStd.afi* InitBufferAfi(NativeStd.afi* self, NativeStd.acn* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Same four-word setup, for the acm allocator.
    /// </summary>
    internal static unsafe NativeStd.afj* InitBufferAfj(NativeStd.afj* self, NativeStd.acm* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Calls kss with the count at offset 4 and the word at offset 0, but only when the count is
    /// nonzero, so an empty or reset buffer makes no call. Neither word is cleared here.
    /// </summary>
    internal static unsafe void FreeBufferAfm(NativeStd.afm* self)
    {
        uint count = (uint)(*(int*)((nint)self + 4));
        if (count != 0u)
        {
            kss(count, *(int*)self);
        }
    }

    /// <summary>
    /// Zeroes only the count. The word at offset 0 is kept, and a later FreeBufferAfm call skips
    /// kss.
    /// </summary>
    internal static unsafe void ResetBufferAfm(NativeStd.afm* self)
    {
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Same guarded release as FreeBufferAfm, calling ksp.
    /// </summary>
    internal static unsafe void FreeBufferAfn(NativeStd.afn* self)
    {
        uint count = (uint)(*(int*)((nint)self + 4));
        if (count != 0u)
        {
            ksp(count, *(int*)self);
        }
    }

    /// <summary>
    /// Zeroes only the count, so a later FreeBufferAfn call skips ksp.
    /// </summary>
    internal static unsafe void ResetBufferAfn(NativeStd.afn* self)
    {
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Passes the first word to kni only when it is nonzero. The word is left unchanged afterwards.
    /// </summary>
    internal static unsafe void FreeBufferAfo(NativeStd.afo* self)
    {
        uint handle = (uint)(*(int*)self);
        if (handle != 0u)
        {
            kni(handle);
        }
    }

    /// <summary>
    /// Same guarded call as FreeBufferAfo, through kne.
    /// </summary>
    internal static unsafe void FreeBufferAfp(NativeStd.afp* self)
    {
        uint handle = (uint)(*(int*)self);
        if (handle != 0u)
        {
            kne(handle);
        }
    }
}
