internal unsafe partial class Module1
{
    /// <summary>
    /// Calls uji with the map and the key, keeps the low 32 bits of its result in the first word of
    /// result, and returns result so the call can be used as an expression.
    /// </summary>
    internal static NativeStd.dgz* FillKeyedResult(NativeStd.dhe* map, NativeStd.dgz* result, uint* _Keyval)
    {
        *(int*)result = (int)uji(map, _Keyval);
        return result;
    }

    /// <summary>
    /// Copies only the first 32-bit word of source into result. Any later fields of either
    /// structure are left as they were.
    /// </summary>
    internal static NativeStd.dgz* CopyWord(NativeStd.dhe* source, NativeStd.dgz* result)
    {
        *(int*)result = *(int*)source;
        return result;
    }

    /// <summary>
    /// Hands the holder straight to udq and does nothing else, so any per-element or storage
    /// release for this holder happens inside that call.
    /// </summary>
    internal static void DestroyHolder(NativeStd.dhf* holder)
    {
        udq(holder);
    }

    /// <summary>
    /// Copies both 32-bit words from _Right into target and then zeroes them in _Right, so only
    /// target keeps the values. Whatever target held before is overwritten without being released.
    /// If both pointers are the same address, the zeroing runs last and the object ends up empty.
    /// </summary>
    internal static NativeStd.bsu* MoveAssignPair(NativeStd.bsu* target, NativeStd.bsu* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return target;
    }

    /// <summary>
    /// Reads the word at offset 4 of the three-word range, the middle slot that MoveAssignTriple
    /// moves, and stores it in result.
    /// </summary>
    internal static NativeStd.ddv* GetSecondWord(NativeStd.aqv* range, NativeStd.ddv* result)
    {
        *(int*)result = *(int*)((nint)range + 4);
        return result;
    }

    /// <summary>
    /// Reads the word at offset 0 of the three-word range, the first slot that MoveAssignTriple
    /// moves, and stores it in result.
    /// </summary>
    internal static NativeStd.ddv* GetFirstWord(NativeStd.aqv* range, NativeStd.ddv* result)
    {
        *(int*)result = *(int*)range;
        return result;
    }

    /// <summary>
    /// Reads the three words of _Right from last to first and zeroes each one right after reading
    /// it, then writes them into target at offsets 0, 4 and 8. All three values sit in locals
    /// before target is touched, so self-assignment writes them back and leaves the object
    /// unchanged. The old contents of target are overwritten without being released.
    /// </summary>
    internal static NativeStd.aqv* MoveAssignTriple(NativeStd.aqv* target, NativeStd.aqv* _Right)
    {
        NativeStd.MoveOnlyHandle* first;
        NativeStd.MoveOnlyHandle* last;
        // The slots are 4 bytes apart and read as int, so this layout assumes 4-byte pointers, as
        // every offset in this class does.
        NativeStd.MoveOnlyHandle* end = (NativeStd.MoveOnlyHandle*)*(int*)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        last = (NativeStd.MoveOnlyHandle*)*(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        first = (NativeStd.MoveOnlyHandle*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)target = (int)first;
        *(int*)((nint)target + 4) = (int)last;
        *(int*)((nint)target + 8) = (int)end;
        return target;
    }

    /// <summary>
    /// Zeroes all three words of target so it starts empty even if ujr adds nothing, then passes
    /// ujr the element count together with pointers to the first two words of _Right. The third
    /// word of _Right is not read here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeStd.aqv* CopyRangeFrom(NativeStd.aqv* target, NativeStd.aqv* _Right)
    {
        *(int*)target = 0;
        *(int*)((nint)target + 4) = 0;
        *(int*)((nint)target + 8) = 0;
        // last points at the word at offset 4 of _Right. That word is read for the count and also
        // passed to ujr as the end bound.
        NativeStd.aqv* last = (NativeStd.aqv*)((nint)_Right + 4);
        // Subtraction binds tighter than the shift, so the count is (end word minus start word) >>
        // 3, which is the byte span divided by 8. For example, words 0x1000 and 0x1020 give 0x20
        // >> 3 = 4 elements.
        ujr(target, (uint)(*(int*)last - *(int*)_Right >> 3), (NativeStd.MoveOnlyHandle**)_Right, (NativeStd.MoveOnlyHandle**)last);
        return target;
    }

    /// <summary>
    /// The word at offset 4 holds the allocated pointer. Zero means nothing was allocated or the
    /// contents were moved out, and in that case ReleaseSharedControlBlock is not called. The MoveAssign methods zero
    /// this word in the source for that reason.
    /// </summary>
    internal static void FreeBufferIfAllocated(NativeStd.arh* buffer)
    {
        // The word is read as unsigned only for the zero test. Neither word is changed here, so
        // the object still holds the same value after the release.
        uint pointer = (uint)(*(int*)((nint)buffer + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Copies both words to target and clears both in _Right. If target and _Right are the same
    /// object, the clears run last and leave it empty.
    /// </summary>
    internal static NativeStd.arh* MoveAssignHandle(NativeStd.arh* target, NativeStd.arh* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return target;
    }

    /// <summary>
    /// Passes the same storage address to ujv twice, once as each of the two pointer types that
    /// call expects.
    /// </summary>
    internal static void ReleaseStorage(NativeStd.dhg* storage)
    {
        ujv((NativeStd.dhr*)storage, (NativeStd.dia*)storage);
    }

    /// <summary>
    /// Releases the pointer in the word at offset 4 only when it is nonzero. A block emptied by
    /// MoveAssignBlock or never filled is skipped. The word at offset 0, which
    /// GetTerminalSearchRequest reads, is not touched.
    /// </summary>
    internal static void FreeBlockIfAllocated(NativeStd.ari* block)
    {
        uint pointer = (uint)(*(int*)((nint)block + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Moves both words of the block and zeroes the source, so a later FreeBlockIfAllocated on the
    /// source does nothing.
    /// </summary>
    internal static NativeStd.ari* MoveAssignBlock(NativeStd.ari* target, NativeStd.ari* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return target;
    }

    /// <summary>
    /// Calls ReleaseSharedControlBlock only for a nonzero word at offset 4. The word at offset 0,
    /// which GetContactSearchRequest reads, is left alone.
    /// </summary>
    internal static void FreeArrayIfAllocated(NativeStd.arj* array)
    {
        uint pointer = (uint)(*(int*)((nint)array + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Moves both words of the array holder into target and zeroes the source. Target's previous
    /// words are overwritten, not released.
    /// </summary>
    internal static NativeStd.arj* MoveAssignArray(NativeStd.arj* target, NativeStd.arj* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return target;
    }

    /// <summary>
    /// Same two-word move as the other MoveAssign methods, applied to a byte-buffer header. _Right
    /// is zeroed on both words afterwards.
    /// </summary>
    internal static NativeStd.ByteBufferHeader* MoveAssignRange(NativeStd.ByteBufferHeader* target, NativeStd.ByteBufferHeader* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return target;
    }

    /// <summary>
    /// Runs kjd on target and then kje with target and _Right, in that order. The address check
    /// skips both calls when the two pointers are the same object, and target is returned either
    /// way.
    /// </summary>
    internal static NativeStd.xp* ReplaceContents(NativeStd.xp* target, NativeStd.xp* _Right)
    {
        if ((nint)target != (nint)_Right)
        {
            kjd((NativeStd.xu*)target);
            kje((NativeStd.xu*)target, (NativeStd.xu*)_Right);
        }
        return target;
    }

    /// <summary>
    /// Zeroes both words, the state that FreeSlotIfAllocated treats as nothing to release.
    /// </summary>
    internal static NativeStd.dhi* ResetHeadLinks(NativeStd.dhi* links)
    {
        *(int*)links = 0;
        *(int*)((nint)links + 4) = 0;
        return links;
    }

    /// <summary>
    /// Zeroes both words, so a later FreeNodeStorage on this object skips the release call.
    /// </summary>
    internal static NativeStd.dhj* ResetTailLinks(NativeStd.dhj* links)
    {
        *(int*)links = 0;
        *(int*)((nint)links + 4) = 0;
        return links;
    }

    /// <summary>
    /// Zeroes both words, so FreeMapStorage finds a zero at offset 4 and releases nothing.
    /// </summary>
    internal static NativeStd.dhk* ResetNodeLinks(NativeStd.dhk* links)
    {
        *(int*)links = 0;
        *(int*)((nint)links + 4) = 0;
        return links;
    }

    /// <summary>
    /// Zeroes both words. FreeSetStorage then sees a zero at offset 4 and does nothing.
    /// </summary>
    internal static NativeStd.dhl* ResetIteratorLinks(NativeStd.dhl* links)
    {
        *(int*)links = 0;
        *(int*)((nint)links + 4) = 0;
        return links;
    }

    /// <summary>
    /// Zeroes both words, matching the empty state that FreeTreeStorage skips.
    /// </summary>
    internal static NativeStd.dhm* ResetTreeLinks(NativeStd.dhm* links)
    {
        *(int*)links = 0;
        *(int*)((nint)links + 4) = 0;
        return links;
    }

    /// <summary>
    /// Zeroes both words, the empty state for FreeIndexStorage.
    /// </summary>
    internal static NativeStd.dhn* ResetListLinks(NativeStd.dhn* links)
    {
        *(int*)links = 0;
        *(int*)((nint)links + 4) = 0;
        return links;
    }

    /// <summary>
    /// Zeroes both words, the empty state for FreeChunkStorage.
    /// </summary>
    internal static NativeStd.dhc* ResetMapLinks(NativeStd.dhc* links)
    {
        *(int*)links = 0;
        *(int*)((nint)links + 4) = 0;
        return links;
    }

    /// <summary>
    /// Stores only the node pointer in the first word of target. The list argument is accepted but
    /// never read.
    /// </summary>
    internal static NativeStd.dgz* AssignNodeHead(NativeStd.dgz* target, NativeStd.dho* node, NativeStd.dhp* list)
    {
        *(int*)target = (int)node;
        return target;
    }

    /// <summary>
    /// Zeroes both words of the sentinel holder. MoveAssignDex leaves a source holder in this same
    /// state.
    /// </summary>
    internal static NativeStd.dex* ResetSentinel(NativeStd.dex* sentinel)
    {
        *(int*)sentinel = 0;
        *(int*)((nint)sentinel + 4) = 0;
        return sentinel;
    }

    /// <summary>
    /// Writes the node pointer into the first word of target and ignores the list pointer.
    /// </summary>
    internal static NativeStd.dhh* AssignListHead(NativeStd.dhh* target, NativeStd.dhq* node, NativeStd.dhr* list)
    {
        *(int*)target = (int)node;
        return target;
    }

    /// <summary>
    /// Same as AssignNodeHead but for the holder type that AreEqualPointers and GetBlockData use:
    /// the node pointer goes to word 0 and the list is ignored.
    /// </summary>
    internal static NativeStd.dhb* AssignOwnerHead(NativeStd.dhb* target, NativeStd.dho* node, NativeStd.dhp* list)
    {
        *(int*)target = (int)node;
        return target;
    }

    /// <summary>
    /// Stores the node pointer in word 0. GetDataPointer later reads that word back and adds 16.
    /// </summary>
    internal static NativeStd.dgp* AssignNodeList(NativeStd.dgp* target, NativeStd.dhq* node, NativeStd.dhr* list)
    {
        *(int*)target = (int)node;
        return target;
    }

    /// <summary>
    /// Identity pass-through that returns the pointer it was given, with no copy made.
    /// </summary>
    internal static NativeStd.dha* ForwardHandleArgument(NativeStd.dha* _Val)
    {
        return _Val;
    }

    internal static NativeStd.dgq* ForwardPointerArgument(NativeStd.dgq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the pointer at offset 4 only when it is nonzero. ResetHeadLinks and MoveAssignDhi
    /// both leave that word zero.
    /// </summary>
    internal static void FreeSlotIfAllocated(NativeStd.dhi* slot)
    {
        uint pointer = (uint)(*(int*)((nint)slot + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Zeroes the word at offset 36, the slot that SetLinkPointer writes and GetLinkPointer reads,
    /// so IsLinkNull returns true afterwards.
    /// </summary>
    internal static NativeStd.dgk* ClearTrailingLink(NativeStd.dgk* link)
    {
        *(int*)((nint)link + 36) = 0;
        return link;
    }

    internal static NativeStd.dgl* ClearTrailingLinkB(NativeStd.dgl* link)
    {
        *(int*)((nint)link + 36) = 0;
        return link;
    }

    /// <summary>
    /// Forwards both trees to uej, reinterpreted as the type that call takes, with target first and
    /// source second.
    /// </summary>
    internal static void CopyTreeFrom(NativeStd.ddo* target, NativeStd.ddo* _Right)
    {
        uej((NativeStd.ddt*)target, (NativeStd.ddt*)_Right);
    }

    /// <summary>
    /// Releases the word at offset 4 only when it is nonzero. The word at offset 0 is neither read
    /// nor cleared.
    /// </summary>
    internal static void FreeStorageIfAllocated(NativeStd.dhv* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Reinterprets the head pointer without changing the address or reading memory.
    /// </summary>
    internal static NativeStd.dhw* CastToListHead(NativeStd.dgo* head)
    {
        return (NativeStd.dhw*)head;
    }

    internal static NativeStd.dhx* CastToTreeHead(NativeStd.dgo* head)
    {
        return (NativeStd.dhx*)head;
    }

    /// <summary>
    /// Zeroes both words, then InitNodeHeader replaces word 0 with a freshly allocated sentinel, so
    /// word 4 stays zero. _Parg is not used.
    /// </summary>
    internal static NativeStd.dgo* InitWithSentinel(NativeStd.dgo* head, NativeStd.dhy* _Parg)
    {
        *(int*)head = 0;
        *(int*)((nint)head + 4) = 0;
        InitNodeHeader(head);
        return head;
    }

    /// <summary>
    /// Passes the head to uen under its other pointer type and returns the same head.
    /// </summary>
    internal static NativeStd.dgp* InitHeadNode(NativeStd.dgp* head)
    {
        uen((NativeStd.dhz*)head);
        return head;
    }

    /// <summary>
    /// Reads the node pointer from word 0 and adds 16 bytes. For example, a node at 0x2000 yields
    /// 0x2010. Offset 16 lies past the link words and flag bytes at offsets 0 to 13 that
    /// AllocateSentinelNode fills in.
    /// </summary>
    internal static NativeStd.dgq* GetDataPointer(NativeStd.dgp* node)
    {
        return (NativeStd.dgq*)(*(int*)node + 16);
    }

    /// <summary>
    /// Stores _Pnode in word 0. _Plist is ignored.
    /// </summary>
    internal static NativeStd.dhz* SetNodeAndList(NativeStd.dhz* target, NativeStd.dhq* _Pnode, NativeStd.dhr* _Plist)
    {
        *(int*)target = (int)_Pnode;
        return target;
    }

    /// <summary>
    /// Zeroes the offset-36 slot that SetTreeLink, GetTreeLink and IsTreeLinkNull use.
    /// </summary>
    internal static NativeStd.dgr* ClearLinkTail(NativeStd.dgr* link)
    {
        *(int*)((nint)link + 36) = 0;
        return link;
    }

    /// <summary>
    /// Zeroes the offset-36 slot used by SetSetLink, GetSetLink and IsSetLinkNull.
    /// </summary>
    internal static NativeStd.dgs* ClearLinkTailAlt(NativeStd.dgs* link)
    {
        *(int*)((nint)link + 36) = 0;
        return link;
    }

    /// <summary>
    /// Releases the offset-4 pointer of a node-storage holder only when it is nonzero.
    /// MoveAssignDhj and ResetTailLinks leave it zero.
    /// </summary>
    internal static void FreeNodeStorage(NativeStd.dhj* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Zeroes the offset-36 slot read by GetMapLink, so IsMapLinkNull becomes true.
    /// </summary>
    internal static NativeStd.dgu* ClearLinkSlot(NativeStd.dgu* link)
    {
        *(int*)((nint)link + 36) = 0;
        return link;
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. MoveAssignDhk zeroes it in the
    /// source.
    /// </summary>
    internal static void FreeMapStorage(NativeStd.dhk* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Zeroes the offset-36 slot used by the deque link accessors.
    /// </summary>
    internal static NativeStd.dgw* ClearLinkSlotB(NativeStd.dgw* link)
    {
        *(int*)((nint)link + 36) = 0;
        return link;
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. MoveAssignDhl zeroes it in the
    /// source.
    /// </summary>
    internal static void FreeSetStorage(NativeStd.dhl* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. MoveAssignDhm zeroes it in the
    /// source.
    /// </summary>
    internal static void FreeTreeStorage(NativeStd.dhm* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Same address arithmetic as GetDataPointer: the node pointer in word 0 plus 16 bytes.
    /// </summary>
    internal static NativeStd.dha* GetElementsPointer(NativeStd.dgz* node)
    {
        return (NativeStd.dha*)(*(int*)node + 16);
    }

    /// <summary>
    /// Compares only the first word of each holder, so two holders pointing at the same node are
    /// equal whatever else they contain. The U1 marshal attribute makes the bool a single byte when
    /// it crosses into native code.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreEqualPointers(NativeStd.dhb* left, NativeStd.dhb* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }

    /// <summary>
    /// Stores the node pointer in word 0. The list pointer is not read.
    /// </summary>
    internal static NativeStd.dfc* InitNodeAndList(NativeStd.dfc* target, NativeStd.dho* _Pnode, NativeStd.dhp* _Plist)
    {
        *(int*)target = (int)_Pnode;
        return target;
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. ResetListLinks and MoveAssignDhn
    /// leave it zero.
    /// </summary>
    internal static void FreeIndexStorage(NativeStd.dhn* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. ResetMapLinks leaves it zero.
    /// </summary>
    internal static void FreeChunkStorage(NativeStd.dhc* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    internal static NativeStd.dhp* CastToNodeHead(NativeStd.dhe* map)
    {
        return (NativeStd.dhp*)map;
    }

    /// <summary>
    /// Passes the map to ukk as both arguments, once under each pointer type.
    /// </summary>
    internal static void CleanupNodeList(NativeStd.dhe* map)
    {
        ukk((NativeStd.dhp*)map, (NativeStd.dik*)map);
    }

    /// <summary>
    /// Zeroes both words, then InitNodeStorage fills word 0 from ukq. Word 4 stays zero, the same
    /// value ClearNodeTree writes there after emptying the tree. _Parg is not used.
    /// </summary>
    internal static NativeStd.dhe* InitHeadNodeWithTag(NativeStd.dhe* head, NativeStd.dhy* _Parg)
    {
        *(int*)head = 0;
        *(int*)((nint)head + 4) = 0;
        InitNodeStorage(head);
        return head;
    }

    /// <summary>
    /// Returns target unchanged. _Al is not read, so no state is copied.
    /// </summary>
    internal static NativeStd.auu* ReturnAllocator(NativeStd.auu* target, NativeStd.auu* _Al)
    {
        return target;
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. MoveAssignArt zeroes it in the
    /// source.
    /// </summary>
    internal static void FreeRopeStorage(NativeStd.art* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Reinterprets storage as the first pointer type that ReleaseStorage passes to ujv. The
    /// address is unchanged.
    /// </summary>
    internal static NativeStd.dhr* CastToTreeNode(NativeStd.dhg* storage)
    {
        return (NativeStd.dhr*)storage;
    }

    internal static NativeStd.dia* CastToSetNode(NativeStd.dhg* storage)
    {
        return (NativeStd.dia*)storage;
    }

    internal static NativeStd.dia* CastToSetNodeAlt(NativeStd.dhg* storage)
    {
        return (NativeStd.dia*)storage;
    }

    /// <summary>
    /// Returns target without reading _Al, so nothing is copied between the two.
    /// </summary>
    internal static NativeStd.dia* ReturnSetAllocator(NativeStd.dia* target, NativeStd.dia* _Al)
    {
        return target;
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. MoveAssignAru clears it in the
    /// source.
    /// </summary>
    internal static void FreeNodeBlock(NativeStd.aru* block)
    {
        uint pointer = (uint)(*(int*)((nint)block + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Releases the offset-4 pointer only when it is nonzero. MoveAssignArv clears it in the
    /// source.
    /// </summary>
    internal static void FreeBlockStorage(NativeStd.arv* storage)
    {
        uint pointer = (uint)(*(int*)((nint)storage + 4));
        if (pointer != 0u)
        {
            ReleaseSharedControlBlock(pointer);
        }
    }

    /// <summary>
    /// Reinterprets both headers as the two-word handle type and swaps them through
    /// SwapContactPointers, so both words are exchanged.
    /// </summary>
    internal static void SwapListNodes(NativeStd.ByteBufferHeader* target, NativeStd.ByteBufferHeader* _Other)
    {
        SwapContactPointers((NativeStd.StringHandle*)target, (NativeStd.StringHandle*)_Other);
    }

    /// <summary>
    /// Returns word 0 as a contact-service pointer. A zero word yields a null pointer, because no
    /// check is made here.
    /// </summary>
    internal static clientsdk.IContactService* GetContactServiceHandle(NativeStd.FreeableBuffer* buffer)
    {
        return (clientsdk.IContactService*)*(int*)buffer;
    }

    /// <summary>
    /// Copy form of ReturnAllocator: target comes back untouched and source is not read.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeStd.auu* ReturnAllocatorCopy(NativeStd.auu* target, NativeStd.auu* source)
    {
        return target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeStd.dia* ReturnSetAllocatorCopy(NativeStd.dia* target, NativeStd.dia* source)
    {
        return target;
    }

    /// <summary>
    /// Writes _Ptr into the word at offset 36. The getter and the self and null tests below read
    /// this same slot.
    /// </summary>
    internal static void SetLinkPointer(NativeStd.dgk* link, NativeStd.dic* _Ptr)
    {
        *(int*)((nint)link + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Reads the offset-36 word back as a pointer, with no null check.
    /// </summary>
    internal static NativeStd.dic* GetLinkPointer(NativeStd.dgk* link)
    {
        return (NativeStd.dic*)*(int*)((nint)link + 36);
    }

    /// <summary>
    /// True when the offset-36 word holds the link's own address, that is, when the link points at
    /// itself.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLinkSelf(NativeStd.dgk* link)
    {
        return *(int*)((nint)link + 36) == (nint)link;
    }

    /// <summary>
    /// True when the offset-36 word is zero, as after ClearTrailingLink.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLinkNull(NativeStd.dgk* link)
    {
        return *(int*)((nint)link + 36) == 0;
    }

    /// <summary>
    /// Same offset-36 slot as SetLinkPointer, on the second link type.
    /// </summary>
    internal static void SetLinkPointerB(NativeStd.dgl* link, NativeStd.did* _Ptr)
    {
        *(int*)((nint)link + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Reads the offset-36 slot of the second link type.
    /// </summary>
    internal static NativeStd.did* GetLinkPointerB(NativeStd.dgl* link)
    {
        return (NativeStd.did*)*(int*)((nint)link + 36);
    }

    /// <summary>
    /// True when the second link type's offset-36 word equals its own address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLinkSelfB(NativeStd.dgl* link)
    {
        return *(int*)((nint)link + 36) == (nint)link;
    }

    /// <summary>
    /// True when that slot is zero, as after ClearTrailingLinkB.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLinkNullB(NativeStd.dgl* link)
    {
        return *(int*)((nint)link + 36) == 0;
    }

    internal static NativeStd.dhx* CastToMapNode(NativeStd.die* node)
    {
        return (NativeStd.dhx*)node;
    }

    /// <summary>
    /// Allocates a self-linked sentinel through AllocateSentinelNode, with head reinterpreted as
    /// the allocator type, and stores it in word 0. Any earlier word 0 is overwritten.
    /// </summary>
    internal static void InitNodeHeader(NativeStd.dgo* head)
    {
        *(int*)head = (int)AllocateSentinelNode((NativeStd.dhx*)head);
    }

    /// <summary>
    /// Writes the tree link into offset 36, the slot ClearLinkTail zeroes.
    /// </summary>
    internal static void SetTreeLink(NativeStd.dgr* link, NativeStd.dif* _Ptr)
    {
        *(int*)((nint)link + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Reads the tree link at offset 36.
    /// </summary>
    internal static NativeStd.dif* GetTreeLink(NativeStd.dgr* link)
    {
        return (NativeStd.dif*)*(int*)((nint)link + 36);
    }

    /// <summary>
    /// True when the tree link points at its own holder.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTreeLinkSelf(NativeStd.dgr* link)
    {
        return *(int*)((nint)link + 36) == (nint)link;
    }

    /// <summary>
    /// True when the tree link slot is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTreeLinkNull(NativeStd.dgr* link)
    {
        return *(int*)((nint)link + 36) == 0;
    }

    /// <summary>
    /// Writes the set link into offset 36, the slot ClearLinkTailAlt zeroes.
    /// </summary>
    internal static void SetSetLink(NativeStd.dgs* link, NativeStd.dig* _Ptr)
    {
        *(int*)((nint)link + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Reads the set link at offset 36.
    /// </summary>
    internal static NativeStd.dig* GetSetLink(NativeStd.dgs* link)
    {
        return (NativeStd.dig*)*(int*)((nint)link + 36);
    }

    /// <summary>
    /// True when the set link points at its own holder.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSetLinkSelf(NativeStd.dgs* link)
    {
        return *(int*)((nint)link + 36) == (nint)link;
    }

    /// <summary>
    /// True when the set link slot is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSetLinkNull(NativeStd.dgs* link)
    {
        return *(int*)((nint)link + 36) == 0;
    }

    /// <summary>
    /// Writes the map link into offset 36, the slot ClearLinkSlot zeroes.
    /// </summary>
    internal static void SetMapLink(NativeStd.dgu* link, NativeStd.dih* _Ptr)
    {
        *(int*)((nint)link + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Reads the map link at offset 36.
    /// </summary>
    internal static NativeStd.dih* GetMapLink(NativeStd.dgu* link)
    {
        return (NativeStd.dih*)*(int*)((nint)link + 36);
    }

    /// <summary>
    /// True when the map link points at its own holder.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMapLinkSelf(NativeStd.dgu* link)
    {
        return *(int*)((nint)link + 36) == (nint)link;
    }

    /// <summary>
    /// True when the map link slot is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMapLinkNull(NativeStd.dgu* link)
    {
        return *(int*)((nint)link + 36) == 0;
    }

    /// <summary>
    /// Writes the deque link into offset 36, the slot ClearLinkSlotB zeroes.
    /// </summary>
    internal static void SetDequeLink(NativeStd.dgw* link, NativeStd.dii* _Ptr)
    {
        *(int*)((nint)link + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Reads the deque link at offset 36.
    /// </summary>
    internal static NativeStd.dii* GetDequeLink(NativeStd.dgw* link)
    {
        return (NativeStd.dii*)*(int*)((nint)link + 36);
    }

    /// <summary>
    /// True when the deque link points at its own holder.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDequeLinkSelf(NativeStd.dgw* link)
    {
        return *(int*)((nint)link + 36) == (nint)link;
    }

    /// <summary>
    /// True when the deque link slot is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDequeLinkNull(NativeStd.dgw* link)
    {
        return *(int*)((nint)link + 36) == 0;
    }

    /// <summary>
    /// Writes the string link into offset 36 of its holder.
    /// </summary>
    internal static void SetStringLink(NativeStd.dgx* link, NativeStd.dij* _Ptr)
    {
        *(int*)((nint)link + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Reads the string link at offset 36.
    /// </summary>
    internal static NativeStd.dij* GetStringLink(NativeStd.dgx* link)
    {
        return (NativeStd.dij*)*(int*)((nint)link + 36);
    }

    /// <summary>
    /// True when the string link points at its own holder.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsStringLinkSelf(NativeStd.dgx* link)
    {
        return *(int*)((nint)link + 36) == (nint)link;
    }

    /// <summary>
    /// True when the string link slot is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsStringLinkNull(NativeStd.dgx* link)
    {
        return *(int*)((nint)link + 36) == 0;
    }

    /// <summary>
    /// Adds 16 bytes to the node pointer held in word 0, the same offset used by GetDataPointer and
    /// GetElementsPointer.
    /// </summary>
    internal static NativeStd.dha* GetBlockData(NativeStd.dhb* block)
    {
        return (NativeStd.dha*)(*(int*)block + 16);
    }

    internal static NativeStd.dik* CastToNodeBase(NativeStd.dhe* map)
    {
        return (NativeStd.dik*)map;
    }

    /// <summary>
    /// Stores the pointer returned by ukq in word 0. Any earlier value in that word is overwritten.
    /// </summary>
    internal static void InitNodeStorage(NativeStd.dhe* map)
    {
        *(int*)map = (int)ukq((NativeStd.dik*)map);
    }

    internal static NativeStd.dil* CastToBufferHead(NativeStd.dhf* holder)
    {
        return (NativeStd.dil*)holder;
    }

    internal static NativeStd.dia* CastToNodeIter(NativeStd.dim* iterator)
    {
        return (NativeStd.dia*)iterator;
    }

    internal static NativeStd.dia* CastToNodeIterAlt(NativeStd.dim* iterator)
    {
        return (NativeStd.dia*)iterator;
    }

    /// <summary>
    /// Swaps both words of the two handles through a temporary each: the object pointer at offset 0
    /// and the counter pointer at offset 4. For example, {A, cA} and {B, cB} become {B, cB} and {A,
    /// cA}. No counter is incremented or decremented here, and swapping a handle with itself writes
    /// the same values back.
    /// </summary>
    internal static void SwapContactPointers(NativeStd.StringHandle* left, NativeStd.StringHandle* _Right)
    {
        NativeStd._Ref_count_base* counter;
        clientsdk.CEditableContact* contact = (clientsdk.CEditableContact*)*(int*)left;
        *(int*)left = *(int*)_Right;
        *(int*)_Right = (int)contact;
        counter = (NativeStd._Ref_count_base*)*(int*)((nint)left + 4);
        *(int*)((nint)left + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)counter;
    }

    /// <summary>
    /// Compares only word 0 of the two iterators and returns true when they differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotEqualPointer(NativeStd.dfc* left, NativeStd.dfc* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }

    /// <summary>
    /// Compares only word 0 of the two iterators and returns true when they match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsEqualPointer(NativeStd.dfc* left, NativeStd.dfc* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }

    internal static NativeStd.dik* CastToNodeBaseB(NativeStd.din* node)
    {
        return (NativeStd.dik*)node;
    }

    /// <summary>
    /// Empties the tree whose sentinel is in word 0 of map. It starts at the sentinel's offset-4
    /// link and, while the current node's byte at offset 13 is zero, hands the node's offset-8 link
    /// to uks, steps to the node's offset-0 link and passes the old node to ukt. Afterwards all
    /// three sentinel links point back at the sentinel and word 4 of map is set to zero. A fresh
    /// sentinel links to itself and has a nonzero flag, so an empty tree runs no iterations.
    /// </summary>
    internal static void ClearNodeTree(NativeStd.dhe* map)
    {
        NativeStd.dho* head = (NativeStd.dho*)*(int*)map;
        NativeStd.dho* node = (NativeStd.dho*)*(int*)((nint)head + 4);
        // The loop ends at the first node whose offset-13 byte is nonzero. AllocateSentinelNode
        // sets that byte to 1 on the sentinel.
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            // The offset-8 subtree goes to uks before the node is handed to ukt, while the node's
            // links can still be read.
            uks((NativeStd.dhp*)map, (NativeStd.dik*)map, (NativeStd.dho*)*(int*)((nint)node + 8));
            NativeStd.dho* erased = node;
            // The next node is read before ukt receives the current one, so this node's memory is
            // not read after ukt is called.
            node = (NativeStd.dho*)*(int*)node;
            ukt((NativeStd.dik*)map, erased);
        }
        *(int*)((nint)head + 4) = (int)head;
        *(int*)head = (int)head;
        *(int*)((nint)head + 8) = (int)head;
        *(int*)((nint)map + 4) = 0;
    }

    internal static NativeStd.dil* CastToBufferHeadB(NativeStd.dip* holder)
    {
        return (NativeStd.dil*)holder;
    }

    internal static NativeStd.dio* AssignNodeHeadB(NativeStd.dio* target, NativeStd.dho* node, NativeStd.dhp* list)
    {
        *(int*)target = (int)node;
        return target;
    }

    /// <summary>
    /// Empty body, so neither argument is read or released.
    /// </summary>
    internal static void NoOpRelease(NativeStd.dhp* list, NativeStd.dho* _Ptr)
    {
    }

    /// <summary>
    /// True when word 0 is nonzero. The second parameter is ignored.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNonNullHandle(NativeStd.ChunkHolder* _Left, void* unused)
    {
        return *(int*)_Left != 0;
    }

    /// <summary>
    /// Returns word 0 as a contact-service pointer, with no null check.
    /// </summary>
    internal static clientsdk.IContactService* GetContactServiceFromHandle(NativeStd.ChunkHolder* holder)
    {
        return (clientsdk.IContactService*)*(int*)holder;
    }

    /// <summary>
    /// True when word 0 of the header is nonzero. The second parameter is ignored.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNonNullHandleB(NativeStd.ByteBufferHeader* _Left, void* unused)
    {
        return *(int*)_Left != 0;
    }

    /// <summary>
    /// Moves two words from a chunk holder into a holder of another type and zeroes both words of
    /// the source. Target's earlier contents are overwritten.
    /// </summary>
    internal static NativeStd.amf* MoveAssignFlag(NativeStd.amf* target, NativeStd.ChunkHolder* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return target;
    }

    /// <summary>
    /// Word 0 holds the request pointer. FreeArrayIfAllocated handles the word at offset 4 of this
    /// same holder type.
    /// </summary>
    internal static clientsdk.CContactSearchRequest* GetContactSearchRequest(NativeStd.arj* holder)
    {
        return (clientsdk.CContactSearchRequest*)*(int*)holder;
    }

    /// <summary>
    /// Passes the map, reinterpreted as the type urb takes, with result and _Val to urb, then
    /// returns result.
    /// </summary>
    internal static NativeStd.diq* CopyNodeValue(NativeStd.NativeSearchDataMap* map, NativeStd.diq* result, NativeStd.dfn* _Val)
    {
        urb((NativeStd.dhe*)map, result, _Val);
        return result;
    }

    /// <summary>
    /// Word 0 holds the request pointer. FreeBlockIfAllocated handles offset 4 of this holder type.
    /// </summary>
    internal static clientsdk.CTerminalSearchRequest* GetTerminalSearchRequest(NativeStd.ari* holder)
    {
        return (clientsdk.CTerminalSearchRequest*)*(int*)holder;
    }

    /// <summary>
    /// Builds a new managed array from a native begin/end pair of 4-byte values and always replaces
    /// the caller's array, even when the range is empty. Each element's int value is cast to the
    /// managed enum with its number kept and no range check.
    /// </summary>
    internal static void ConvertSourceTypes(NativeStd.dhf* native, ref Galdevia.ClientServices.ContactSourceType[] managed)
    {
        // The count is (end minus begin) >> 2, one element per 4 bytes. For example, begin 0x3000
        // and end 0x300C give 12 >> 2 = 3. Equal words give a zero-length array, and the loop
        // below does not run.
        uint count = (uint)(*(int*)((nint)native + 4) - *(int*)native >> 2);
        managed = new Galdevia.ClientServices.ContactSourceType[(int)count];
        uint index = 0u;
        clientsdk.etCONTACT_SOURCE_TYPE* current = (clientsdk.etCONTACT_SOURCE_TYPE*)*(int*)native;
        clientsdk.etCONTACT_SOURCE_TYPE* last = (clientsdk.etCONTACT_SOURCE_TYPE*)*(int*)((nint)native + 4);
        while ((nint)current != (nint)last)
        {
            managed[(int)index] = (Galdevia.ClientServices.ContactSourceType)(*(int*)current);
            index++;
            // Advances by 4 bytes, the same element size used for the count.
            current = (clientsdk.etCONTACT_SOURCE_TYPE*)((nint)current + 4);
        }
    }

    /// <summary>
    /// Returns word 0 of the holder reinterpreted as the contact-source handle type.
    /// </summary>
    internal static clientsdk.dgy* GetContactSourceHandle(NativeStd.dfu* holder)
    {
        return (clientsdk.dgy*)*(int*)holder;
    }

    internal static clientsdk.dgv* GetContactSourceListHandle(NativeStd.dfx* holder)
    {
        return (clientsdk.dgv*)*(int*)holder;
    }

    internal static clientsdk.dgt* GetContactSourceNodeHandle(NativeStd.dga* holder)
    {
        return (clientsdk.dgt*)*(int*)holder;
    }

    /// <summary>
    /// Word 0 holds the request pointer. FreeBufferIfAllocated handles offset 4 of this holder
    /// type.
    /// </summary>
    internal static clientsdk.CResolveContactRequest* GetResolveContactRequest(NativeStd.arh* holder)
    {
        return (clientsdk.CResolveContactRequest*)*(int*)holder;
    }

    internal static NativeStd.dgj* ForwardArgument(NativeStd.dgj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, the state FreeSlotIfAllocated skips.
    /// </summary>
    internal static void MoveAssignDhi(NativeStd.dhi* target, NativeStd.dhi* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.dgh* ForwardArgumentB(NativeStd.dgh* _Arg)
    {
        return _Arg;
    }

    internal static NativeStd.dgf* ForwardArgumentC(NativeStd.dgf* _Arg)
    {
        return _Arg;
    }

    internal static NativeStd.dgc* ForwardArgumentD(NativeStd.dgc* _Arg)
    {
        return _Arg;
    }

    internal static NativeStd.dfz* ForwardArgumentE(NativeStd.dfz* _Arg)
    {
        return _Arg;
    }

    internal static NativeStd.dga* ForwardArgumentF(NativeStd.dga* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, the state FreeNodeStorage skips.
    /// </summary>
    internal static void MoveAssignDhj(NativeStd.dhj* target, NativeStd.dhj* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.dfw* ForwardArgumentG(NativeStd.dfw* _Arg)
    {
        return _Arg;
    }

    internal static NativeStd.dfx* ForwardArgumentH(NativeStd.dfx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, the state FreeMapStorage skips.
    /// </summary>
    internal static void MoveAssignDhk(NativeStd.dhk* target, NativeStd.dhk* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.dfs* ForwardArgumentI(NativeStd.dfs* _Arg)
    {
        return _Arg;
    }

    internal static NativeStd.dft* ForwardArgumentJ(NativeStd.dft* _Val)
    {
        return _Val;
    }

    internal static NativeStd.dft* ForwardArgumentK(NativeStd.dft* _Arg)
    {
        return _Arg;
    }

    internal static NativeStd.dfu* ForwardArgumentL(NativeStd.dfu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, the state FreeSetStorage skips.
    /// </summary>
    internal static void MoveAssignDhl(NativeStd.dhl* target, NativeStd.dhl* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.dfq* ForwardArgumentM(NativeStd.dfq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, the state FreeTreeStorage skips.
    /// </summary>
    internal static void MoveAssignDhm(NativeStd.dhm* target, NativeStd.dhm* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.dfm* ForwardArgumentN(NativeStd.dfm* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, the state FreeIndexStorage skips.
    /// </summary>
    internal static void MoveAssignDhn(NativeStd.dhn* target, NativeStd.dhn* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.bsu* ForwardArgumentO(NativeStd.bsu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source sentinel holder in the state ResetSentinel produces.
    /// </summary>
    internal static void MoveAssignDex(NativeStd.dex* target, NativeStd.dex* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.afb* ForwardArgumentP(NativeStd.afb* value)
    {
        return value;
    }

    internal static NativeStd.axi* ForwardArgumentQ(NativeStd.axi* _Val)
    {
        return _Val;
    }

    internal static NativeStd.auu* ForwardArgumentR(NativeStd.auu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the value behind _New_val into *_Val and returns the value that was there before. It
    /// uses plain reads and writes, not an interlocked operation.
    /// </summary>
    internal static NativeStd.MoveOnlyHandle* ExchangePointer(NativeStd.MoveOnlyHandle** _Val, void** _New_val)
    {
        int previous = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (NativeStd.MoveOnlyHandle*)previous;
    }

    /// <summary>
    /// Copies the values behind the three pointer arguments into words 0, 4 and 8. The tag and
    /// _Val1 are not read.
    /// </summary>
    internal static NativeStd.avu* InitTripleRange(NativeStd.avu* target, NativeStd._One_then_variadic_args_t tag, NativeStd.auu* _Val1, NativeStd.MoveOnlyHandle** first, NativeStd.MoveOnlyHandle** last, NativeStd.MoveOnlyHandle** end)
    {
        *(int*)target = *(int*)first;
        *(int*)((nint)target + 4) = *(int*)last;
        *(int*)((nint)target + 8) = *(int*)end;
        return target;
    }

    /// <summary>
    /// Zeroes all three words, the same empty state CopyRangeFrom starts from. The tag and _Val1
    /// are ignored.
    /// </summary>
    internal static NativeStd.avu* InitEmptyTriple(NativeStd.avu* target, NativeStd._One_then_variadic_args_t tag, NativeStd.auu* _Val1)
    {
        *(int*)target = 0;
        *(int*)((nint)target + 4) = 0;
        *(int*)((nint)target + 8) = 0;
        return target;
    }

    internal static NativeStd.arh* ForwardArgumentS(NativeStd.arh* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, so FreeRopeStorage on it does nothing.
    /// </summary>
    internal static void MoveAssignArt(NativeStd.art* target, NativeStd.art* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.ari* ForwardArgumentT(NativeStd.ari* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, so FreeNodeBlock on it does nothing.
    /// </summary>
    internal static void MoveAssignAru(NativeStd.aru* target, NativeStd.aru* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.arj* ForwardArgumentU(NativeStd.arj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Two-word move that leaves the source zeroed, so FreeBlockStorage on it does nothing.
    /// </summary>
    internal static void MoveAssignArv(NativeStd.arv* target, NativeStd.arv* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.ByteBufferHeader* ForwardArgumentV(NativeStd.ByteBufferHeader* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves both words of the handle, object pointer and counter pointer, and zeroes the source.
    /// No counter is changed.
    /// </summary>
    internal static void MoveAssignBtv(NativeStd.StringHandle* target, NativeStd.StringHandle* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static NativeStd.xp* ForwardArgumentW(NativeStd.xp* _Val)
    {
        return _Val;
    }

    internal static NativeStd.dha* ForwardArgumentX(NativeStd.dha* _Val)
    {
        return _Val;
    }

    internal static NativeStd.dgq* ForwardArgumentY(NativeStd.dgq* _Val)
    {
        return _Val;
    }

    internal static NativeStd.dhw* ForwardArgumentZ(NativeStd.dhw* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Zeroes both words. Every argument except target is ignored.
    /// </summary>
    internal static NativeStd.dje* InitEmptyWithAllocator(NativeStd.dje* target, NativeStd._One_then_variadic_args_t tag, NativeStd.dhy* _Val1, NativeStd._Zero_then_variadic_args_t* rest)
    {
        *(int*)target = 0;
        *(int*)((nint)target + 4) = 0;
        return target;
    }

    internal static NativeStd.dhp* ForwardArgumentAa(NativeStd.dhp* _Val)
    {
        return _Val;
    }

    internal static NativeStd.dfc* ForwardArgumentAb(NativeStd.dfc* _It)
    {
        return _It;
    }

    /// <summary>
    /// Zeroes both words of the second holder type. The remaining arguments are ignored.
    /// </summary>
    internal static NativeStd.djf* InitEmptyWithAllocatorB(NativeStd.djf* target, NativeStd._One_then_variadic_args_t tag, NativeStd.dhy* _Val1, NativeStd._Zero_then_variadic_args_t* rest)
    {
        *(int*)target = 0;
        *(int*)((nint)target + 4) = 0;
        return target;
    }

    /// <summary>
    /// Empty body, so the elements between _First and _Last are left as they are. They are the
    /// 4-byte enum values that ConvertSourceTypes reads.
    /// </summary>
    internal static void DestroyRange(clientsdk.etCONTACT_SOURCE_TYPE* _First, clientsdk.etCONTACT_SOURCE_TYPE* _Last, NativeStd.dil* _Al)
    {
    }

    internal static NativeStd.dhr* ForwardArgumentAc(NativeStd.dhr* _Val)
    {
        return _Val;
    }

    internal static NativeStd.ddt* ForwardArgumentAd(NativeStd.ddt* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Gets one node from unq, points its links at offsets 0, 4 and 8 back at itself and sets the
    /// flag bytes at 12 and 13 to 1. The self links and the nonzero byte at 13 are what make
    /// ClearNodeTree treat a fresh tree as empty.
    /// </summary>
    internal static NativeStd.djg* AllocateSentinelNode(NativeStd.dhx* _Al)
    {
        NativeStd.djg* node = unq(_Al, 1u);
        *(int*)node = (int)node;
        *(int*)((nint)node + 4) = (int)node;
        *(int*)((nint)node + 8) = (int)node;
        *(sbyte*)((nint)node + 12) = 1;
        *(sbyte*)((nint)node + 13) = 1;
        return node;
    }
}
