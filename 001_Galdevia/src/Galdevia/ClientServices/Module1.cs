/*
 * Bridges managed code to native client objects by reading and writing their memory directly
 * through raw pointers at fixed byte offsets, with every pointer and count handled as a 32-bit int
 * word. Field getters return values or addresses inside native records, and InitEmptyPointer
 * overloads zero two-word slots. The shared-pointer helpers move, release and delete two-word
 * shared pointers whose second word is the control block, and the vector, list and function-object
 * helpers pass containers to native routines. Managed Client and User objects live in native slots
 * as GCHandle integers; each slot is filled by a Set or Assign helper and must later be freed once
 * by the matching Free helper. OnUserCreated turns a native user-creation result into a managed
 * callback, registering the user with its Client on success.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using clientsdk;

using Galdevia.ClientServices;
    internal partial class Module1
    {
        /// <summary>
        /// Has no managed body: the implementation is native and fills the group from a native
        /// server list. The SpecialName overload further down copies from another group instead,
        /// treating both groups as lists that begin at their start address.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe CSignalingServerGroup* AssignSignalingServerGroup(CSignalingServerGroup* group, std.SignalingServerList* servers);

        /// <summary>
        /// Returns an address 4 bytes into the progress record, not a copy of the name, so the
        /// result is valid only while the record itself stays alive.
        /// </summary>
        internal static unsafe std.StlString* GetUploadProgressName(CWCSUploadDocumentProgress* progress)
        {
            return (std.StlString*)((IntPtr)progress + 4);
        }

        /// <summary>
        /// The count is the 32-bit word at +28 reinterpreted as unsigned, so a stored -1 reads as
        /// 4294967295. Nothing here checks it against the total.
        /// </summary>
        internal static unsafe uint GetUploadProgressCurrent(CWCSUploadDocumentProgress* progress)
        {
            return (uint)(*(int*)((IntPtr)progress + 28));
        }

        /// <summary>
        /// Read the same way from the next word, at +32. A total of 0 is returned as is, so a
        /// caller that divides current by total must guard against it, and neither getter scales
        /// anything.
        /// </summary>
        internal static unsafe uint GetUploadProgressTotal(CWCSUploadDocumentProgress* progress)
        {
            return (uint)(*(int*)((IntPtr)progress + 32));
        }

        /// <summary>
        /// Zeroes both 32-bit words of the 8-byte slot, leaving no object and no control block.
        /// Every IsSet overload reads such a slot as unset, and every ReleaseSharedPointer overload
        /// treats it as a no-op. The same address is returned so the call can be chained. The other
        /// InitEmptyPointer overloads do exactly the same for their own types.
        /// </summary>
        internal static unsafe std.chw* InitEmptyPointer(std.chw* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        /// <summary>
        /// The 80-byte record is treated as ten 8-byte entries, each a one-byte flag at +0 and a
        /// 32-bit value at +4, and the loop visits offsets 0, 8, ..., 72. Every flag is cleared and
        /// every value is set to 3, while bytes 1 to 3 of each entry keep whatever they held.
        /// </summary>
        internal static unsafe CCollaborationCapabilities* InitCollaborationCapabilities(CCollaborationCapabilities* capabilities)
        {
            for (int offset = 0; offset < 80; offset += 8)
            {
                *(sbyte*)((IntPtr)capabilities + offset) = 0;
                *(int*)((IntPtr)capabilities + offset + 4) = 3;
            }
            return capabilities;
        }

        /// <summary>
        /// Walks the same ten 8-byte entries as InitCollaborationCapabilities and returns false at
        /// the first entry whose flag byte or value word differs. Bytes 1 to 3 of each entry are
        /// never compared, so two records that differ only there count as equal. For example, two
        /// records freshly set up by InitCollaborationCapabilities compare equal whatever those
        /// bytes hold.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CollaborationCapabilitiesEqual(CCollaborationCapabilities* left, CCollaborationCapabilities* @in)
        {
            for (int offset = 0; offset < 80; offset += 8)
            {
                // The flag is written as a signed byte during initialisation and read as unsigned
                // here. Both views agree exactly when the bits match, so the comparison is
                // unaffected.
                if (*(byte*)((IntPtr)left + offset) != *(byte*)((IntPtr)@in + offset)
                    || *(int*)((IntPtr)left + offset + 4) != *(int*)((IntPtr)@in + offset + 4))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Exact negation of CollaborationCapabilitiesEqual, so it follows the same rule that bytes
        /// 1 to 3 of each entry are ignored.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CollaborationCapabilitiesDiffer(CCollaborationCapabilities* left, CCollaborationCapabilities* @in)
        {
            return !CollaborationCapabilitiesEqual(left, @in);
        }

        /// <summary>
        /// The primary text is at offset 0, so the watcher address itself is reinterpreted as the
        /// string. With the secondary text at +24, the primary string occupies the first 24 bytes
        /// of the record.
        /// </summary>
        internal static unsafe std.StlString* GetPresenceWatcherPrimaryText(CPresenceWatcher* watcher)
        {
            return (std.StlString*)watcher;
        }

        /// <summary>
        /// Like the other text getters, returns an address inside the watcher, which is valid only
        /// as long as the watcher is.
        /// </summary>
        internal static unsafe std.StlString* GetPresenceWatcherSecondaryText(CPresenceWatcher* watcher)
        {
            return (std.StlString*)((IntPtr)watcher + 24);
        }

        /// <summary>
        /// Reads only the first byte, so any nonzero value, not just 1, yields true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool GetVoiceMessagingStatusFlag(CVoiceMessagingStatusParameters* parameters)
        {
            return *(byte*)parameters != 0;
        }

        /// <summary>
        /// The text string starts 20 bytes into the parameters record, after the flag byte read at
        /// +0 by GetVoiceMessagingStatusFlag.
        /// </summary>
        internal static unsafe std.StlString* GetVoiceMessagingStatusText(CVoiceMessagingStatusParameters* parameters)
        {
            return (std.StlString*)((IntPtr)parameters + 20);
        }

        /// <summary>
        /// The first 32-bit word is cast straight to the enum with no range check. A value the enum
        /// does not name is passed on as an undefined enum value, and callers switching on it need
        /// a default case.
        /// </summary>
        internal static unsafe etOtherPhoneFailureReason GetOtherPhoneFailureReason(COtherPhoneFailure* failure)
        {
            return (etOtherPhoneFailureReason)(*(int*)failure);
        }

        internal static unsafe std.cib* InitEmptyPointer(std.cib* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        internal static unsafe std.cid* InitEmptyPointer(std.cid* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        internal static unsafe std.bub* InitEmptyPointer(std.bub* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        internal static unsafe std.cif* InitEmptyPointer(std.cif* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        internal static unsafe std.cih* InitEmptyPointer(std.cih* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        internal static unsafe std.cij* InitEmptyPointer(std.cij* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        /// <summary>
        /// Forwards level, tag and message unchanged to Client.Log. Tag and message are native
        /// character pointers, and nothing here checks them for null.
        /// </summary>
        internal static unsafe void WriteLog(LOG_LEVEL level, sbyte* tag, sbyte* msg)
        {
            Client.Log(level, tag, msg);
        }

        internal static unsafe std.CClientSharedPtr* InitEmptyPointer(std.CClientSharedPtr* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        internal static unsafe std.ClientPointerHolder* InitEmptyPointer(std.ClientPointerHolder* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        /// <summary>
        /// The map begins with its tree, so the map address is passed on as the tree address, and
        /// destroying the tree destroys the map's contents.
        /// </summary>
        internal static unsafe void DestroyUserMap(std.UserMap* map)
        {
            DestroyUserTree((std.UserTree*)map);
        }

        /// <summary>
        /// Runs DestroyClientData first. Only when bit 0 of flags is set is the 24-byte block then
        /// freed; with flags 0 the object is destroyed but its memory stays. The same address is
        /// returned in both cases, so after a call with bit 0 set the result must not be
        /// dereferenced.
        /// </summary>
        internal static unsafe void* DeleteClientData(ClientData* data, uint flags)
        {
            DestroyClientData(data);
            if ((flags & 1) != 0)
            {
                delete((void*)data, 24u);
            }
            return (void*)data;
        }

        /// <summary>
        /// The object word of the failure shared pointer, the same word IsSet tests, decides the
        /// outcome. When it is 0, client.AddUser registers the native user and the handler receives
        /// (user, null). When it is nonzero, that word is passed as is to UserCreatedException and
        /// the handler receives (null, exception). A null handler drops the result, although on
        /// success AddUser has already run.
        /// </summary>
        internal static unsafe void OnUserCreated(mj.__l2.cin* closure, Client client, Client.CreateUserCompletionHandler completionHandler, std.UserSharedPtr* pUser, std.UserFailureSharedPtr* pFailure)
        {
            User user = null;
            UserCreatedException failure = null;
            uint error = *(uint*)pFailure;
            if (error == 0)
            {
                user = client.AddUser(pUser);
            }
            else
            {
                failure = new UserCreatedException(error);
            }
            completionHandler?.Invoke(user, failure);
        }

        /// <summary>
        /// Copy-assigns the source group's list into the target, with each group treated as a list
        /// at its start address. The target is returned so assignments can chain.
        /// </summary>
        [SpecialName]
        internal static unsafe CSignalingServerGroup* AssignSignalingServerGroup(CSignalingServerGroup* target, CSignalingServerGroup* source)
        {
            CopyAssignList((std.SignalingServerList*)target, (std.SignalingServerList*)source);
            return target;
        }

        /// <summary>
        /// Copies the leading byte, then moves the two-word shared pointer at +4 from source to
        /// target and zeroes the source's words. Afterwards only the target holds the reference,
        /// and a later release of the source finds control block 0 and does nothing. The target's
        /// previous words are overwritten without a release, so the target must not already hold a
        /// reference.
        /// </summary>
        internal static unsafe CSIPAgentConfiguration* MoveSipAgentConfiguration(CSIPAgentConfiguration* target, CSIPAgentConfiguration* source)
        {
            *(byte*)target = *(byte*)source;
            std.CredentialProviderSharedPtr* pointer = (std.CredentialProviderSharedPtr*)((IntPtr)target + 4);
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            *(int*)pointer = *(int*)((IntPtr)source + 4);
            *(int*)((IntPtr)pointer + 4) = *(int*)((IntPtr)source + 4 + 4);
            *(int*)((IntPtr)source + 4) = 0;
            *(int*)((IntPtr)source + 4 + 4) = 0;
            return target;
        }

        /// <summary>
        /// Destroys the container as the function object it starts with. The other DestroyContainer
        /// overloads that call DestroyStdFunction work the same way and differ only in the cast.
        /// </summary>
        internal static unsafe void DestroyContainer(std.cip* container)
        {
            DestroyStdFunction((std.ciw*)container);
        }

        internal static unsafe void DestroyContainer(std.ciq* container)
        {
            DestroyStdFunction((std.civ*)container);
        }

        /// <summary>
        /// The slot's first word is a GCHandle stored as an integer by SetUserHandle. A slot of 0
        /// makes GCHandle.FromIntPtr throw InvalidOperationException, and a handle to anything
        /// other than a User makes the cast throw InvalidCastException.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe User GetUser(cis* handleSlot)
        {
            return (User)GCHandle.FromIntPtr(new IntPtr(*(int*)handleSlot)).Target;
        }

        /// <summary>
        /// Frees the handle before zeroing the slot. A second call then reads 0 and
        /// GCHandle.FromIntPtr throws, so a slot must be freed exactly once for each SetUserHandle.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe void FreeUserHandle(cis* handleSlot)
        {
            GCHandle.FromIntPtr(new IntPtr(*(int*)handleSlot)).Free();
            *(int*)handleSlot = 0;
        }

        /// <summary>
        /// Allocates a normal GCHandle, which keeps the User from being collected until
        /// FreeUserHandle releases it, and stores the handle's integer value in the slot. Any
        /// handle already in the slot is overwritten without being freed, so a slot must be emptied
        /// before it is set again.
        /// </summary>
        internal static unsafe cis* SetUserHandle(cis* handleSlot, User user)
        {
            *(int*)handleSlot = (int)GCHandle.ToIntPtr(GCHandle.Alloc(user)).ToPointer();
            return handleSlot;
        }

        /// <summary>
        /// The iterator's only word is a node address, and the element starts 16 bytes into that
        /// node. For example, a node at 0x2000 yields its element at 0x2010.
        /// </summary>
        internal static unsafe std.UserMapElement* GetIteratorValue(std.UserTreeIterator* iterator)
        {
            return (std.UserMapElement*)(*(int*)iterator + 16);
        }

        /// <summary>
        /// Compares only the node addresses, so two iterators are equal exactly when they refer to
        /// the same node.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IteratorsDiffer(std.ciu* left, std.ciu* _Right)
        {
            return *(int*)left != *(int*)_Right;
        }

        internal static unsafe void DestroyContainer(std.civ* container)
        {
            DestroyStdFunction(container);
        }

        internal static unsafe void DestroyContainer(std.ciw* container)
        {
            DestroyStdFunction(container);
        }

        /// <summary>
        /// Tests only the object word at +0 and never looks at the control block word. A pointer
        /// with an object but no control block therefore still counts as set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsSet(std.UserFailureSharedPtr* value)
        {
            return *(int*)value != 0;
        }

        /// <summary>
        /// Uses the same free-then-zero order as FreeUserHandle, for a slot filled by one of the
        /// AssignClientHandle overloads.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeClientHandle(cil* handleSlot)
        {
            GCHandle.FromIntPtr(new IntPtr(*(int*)handleSlot)).Free();
            *(int*)handleSlot = 0;
        }

        /// <summary>
        /// Resolves the source handle to its object and allocates a second, independent handle for
        /// that same object. The source slot is left unchanged, so each of the two slots must be
        /// freed separately with FreeClientHandle.
        /// </summary>
        [SpecialName]
        internal static unsafe cil* AssignClientHandle(cil* handleSlot, cil* source)
        {
            *(int*)handleSlot = (int)GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(int*)source)).Target)).ToPointer();
            return handleSlot;
        }

        /// <summary>
        /// Stores a new handle for the Client, overwriting any handle already in the slot without
        /// freeing it.
        /// </summary>
        internal static unsafe cil* AssignClientHandle(cil* handleSlot, Client client)
        {
            *(int*)handleSlot = (int)GCHandle.ToIntPtr(GCHandle.Alloc(client)).ToPointer();
            return handleSlot;
        }

        /// <summary>
        /// Zeroes the two map words before InitUserTreeHead runs, so the head is built on a known
        /// empty state rather than on whatever the memory held.
        /// </summary>
        internal static unsafe std.UserMap* InitUserMap(std.UserMap* map)
        {
            *(int*)map = 0;
            *(int*)((IntPtr)map + 4) = 0;
            InitUserTreeHead((std.UserTree*)map);
            return map;
        }

        /// <summary>
        /// Stores the node address from FindUserTreeNode as the iterator's only word, then returns
        /// the caller's result buffer.
        /// </summary>
        internal static unsafe std.UserTreeIterator* FindInUserTree(std.UserTree* tree, std.UserTreeIterator* result, std.UserSharedPtr* _Keyval)
        {
            *(int*)result = FindUserTreeNode(tree, _Keyval);
            return result;
        }

        /// <summary>
        /// The end position is the node address held in the tree's first word. Because
        /// IteratorsDiffer compares only node addresses, a position equals end exactly when it
        /// holds this same address.
        /// </summary>
        internal static unsafe std.UserTreeIterator* GetUserTreeEnd(std.UserTree* tree, std.UserTreeIterator* result)
        {
            *(int*)result = *(int*)tree;
            return result;
        }

        /// <summary>
        /// Passes the same address as both the tree value and its node allocator, since both are
        /// read from the tree's start.
        /// </summary>
        internal static unsafe void DestroyUserTree(std.UserTree* tree)
        {
            DestroyUserTreeValue((std.UserTreeValue*)tree, (std.UserTreeNodeAllocator*)tree);
        }

        internal static unsafe void ReleaseSharedPointer(std.cex* pointer)
        {
            // A shared pointer here is two 32-bit words: the object at +0 and its control block at
            // +4. Only a nonzero control block is handed to ReleaseSharedControlBlock, so an empty or moved-from pointer
            // is a no-op. The words themselves are left as they are, so the pointer must not be
            // released again or read afterwards.
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.ces* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        /// <summary>
        /// Copies both words and then zeroes the source, so exactly one of the two owns the
        /// reference. For example, source {0x100, 0x200} becomes target {0x100, 0x200} and source
        /// {0, 0}, and releasing the source afterwards is a no-op. The target's old words are
        /// overwritten without a release, so it must be empty first. Every MoveSharedPointer
        /// overload follows this same pattern.
        /// </summary>
        internal static unsafe std.ces* MoveSharedPointer(std.ces* target, std.ces* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.ceu* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        [SpecialName]
        internal static unsafe std.AgentSkillVector* CopyAgentSkillVector(std.AgentSkillVector* target, std.AgentSkillVector* _Right)
        {
            *(int*)target = 0;
            *(int*)((IntPtr)target + 4) = 0;
            *(int*)((IntPtr)target + 8) = 0;
            // sourceEnd is the address of the source's second word, cast to the vector type only
            // so that this word can be read as the range end and passed as the end argument.
            std.AgentSkillVector* sourceEnd = (std.AgentSkillVector*)((IntPtr)_Right + 4);
            // The element count is the byte span divided by 12, the size of one element. For
            // example, begin 1000 and end 1036 give 36 / 12 = 3 elements. The three target words
            // are zeroed first so that ConstructAgentSkillVector starts from an empty vector.
            ConstructAgentSkillVector(target, (uint)((*(int*)sourceEnd - *(int*)_Right) / 12), (CAgentSkill**)_Right, (CAgentSkill**)sourceEnd);
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.HIDServiceSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.ceq* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.PresenceServiceSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsSet(std.WatcherListSharedPtr* value)
        {
            return *(int*)value != 0;
        }

        /// <summary>
        /// For this type IsSet tests the object word while release tests the control block word.
        /// The two can disagree for a pointer that has only one of its words set.
        /// </summary>
        internal static unsafe void ReleaseSharedPointer(std.WatcherListSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.WatcherListSharedPtr* MoveSharedPointer(std.WatcherListSharedPtr* target, std.WatcherListSharedPtr* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.PresenceAccessControlListSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.ced* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.SliderSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.cdu* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.ckq* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.ClientSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        /// <summary>
        /// Hands the vector to DestroyVector. A vector emptied by MoveVector has all three words 0
        /// when it arrives here.
        /// </summary>
        internal static unsafe void DestroyContainer(std.bcr* container)
        {
            DestroyVector(container);
        }

        /// <summary>
        /// Reads and clears each of the source's three words before anything is written to the
        /// target, so the source ends as an all-zero empty vector. Because every word is saved
        /// first, moving a vector onto itself leaves it unchanged: all three words are read,
        /// zeroed, then written back. The target's old contents are overwritten without being
        /// destroyed.
        /// </summary>
        internal static unsafe std.bcr* MoveVector(std.bcr* target, std.bcr* _Right)
        {
            int last = *(int*)((IntPtr)_Right + 8);
            *(int*)((IntPtr)_Right + 8) = 0;
            int end = *(int*)((IntPtr)_Right + 4);
            *(int*)((IntPtr)_Right + 4) = 0;
            int first = *(int*)_Right;
            *(int*)_Right = 0;
            *(int*)target = first;
            *(int*)((IntPtr)target + 4) = end;
            *(int*)((IntPtr)target + 8) = last;
            return target;
        }

        internal static unsafe void DestroyContainer(std.CryptoSuiteVector* container)
        {
            DestroyVector(container);
        }

        /// <summary>
        /// Same layout, order and self-move behaviour as the MoveVector overload above.
        /// </summary>
        internal static unsafe std.CryptoSuiteVector* MoveVector(std.CryptoSuiteVector* target, std.CryptoSuiteVector* _Right)
        {
            int last = *(int*)((IntPtr)_Right + 8);
            *(int*)((IntPtr)_Right + 8) = 0;
            int end = *(int*)((IntPtr)_Right + 4);
            *(int*)((IntPtr)_Right + 4) = 0;
            int first = *(int*)_Right;
            *(int*)_Right = 0;
            *(int*)target = first;
            *(int*)((IntPtr)target + 4) = end;
            *(int*)((IntPtr)target + 8) = last;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.chq* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.chq* MoveSharedPointer(std.chq* target, std.chq* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.chi* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.chi* MoveSharedPointer(std.chi* target, std.chi* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.chm* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe void ReleaseSharedPointer(std.chk* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.chk* MoveSharedPointer(std.chk* target, std.chk* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.cho* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.cho* MoveSharedPointer(std.cho* target, std.cho* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.chg* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.chg* MoveSharedPointer(std.chg* target, std.chg* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.DownloadServiceSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.DownloadServiceSharedPtr* MoveSharedPointer(std.DownloadServiceSharedPtr* target, std.DownloadServiceSharedPtr* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.cfa* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.cfa* MoveSharedPointer(std.cfa* target, std.cfa* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe std.CertificateManagerSharedPtr* MoveSharedPointer(std.CertificateManagerSharedPtr* target, std.CertificateManagerSharedPtr* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.aro* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.aro* MoveSharedPointer(std.aro* target, std.aro* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        /// <summary>
        /// Delegates to MoveConstructVector, with both vectors treated as their storage at their
        /// start address.
        /// </summary>
        internal static unsafe std.EmergencyNumberVector* MoveContainer(std.EmergencyNumberVector* target, std.EmergencyNumberVector* _Right)
        {
            MoveConstructVector((std.EmergencyNumberStorage*)target, (std.EmergencyNumberStorage*)_Right);
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.abu* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.abu* MoveSharedPointer(std.abu* target, std.abu* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        /// <summary>
        /// Hands the list to DestroyList. AssignSignalingServerGroup reaches this same list type
        /// through a cast of a server group.
        /// </summary>
        internal static unsafe void DestroyContainer(std.SignalingServerList* container)
        {
            DestroyList(container);
        }

        internal static unsafe std.StringList* MoveContainer(std.StringList* target, std.StringList* _Right)
        {
            *(int*)target = 0;
            *(int*)((IntPtr)target + 4) = 0;
            // The target is zeroed before InitListHead and SwapLists are called in that order. Reordering these
            // calls would hand one of them uninitialised words.
            InitListHead(target);
            SwapLists(target, _Right);
            return target;
        }

        internal static unsafe void ReleaseSharedPointer(std.UserSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        internal static unsafe std.UserSharedPtr* MoveSharedPointer(std.UserSharedPtr* target, std.UserSharedPtr* _Right)
        {
            *(int*)target = *(int*)_Right;
            *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            return target;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsSet(std.CClientSharedPtr* value)
        {
            return *(int*)value != 0;
        }

        internal static unsafe void ReleaseSharedPointer(std.CClientSharedPtr* pointer)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
        }

        /// <summary>
        /// Reads the first word as the native client address without any check. For a holder zeroed
        /// by InitEmptyPointer it returns null.
        /// </summary>
        internal static unsafe CClient* GetClientPointer(std.ClientPointerHolder* holder)
        {
            return *(CClient**)holder;
        }

        /// <summary>
        /// Stores only the node address, the same word that GetIteratorValue and IteratorsDiffer
        /// read back.
        /// </summary>
        internal static unsafe std.UserTreeIterator* MakeIterator(std.UserTreeIterator* iterator, std.UserTreeNode* node, std.UserTreeValue* tree)
        {
            *(int*)iterator = (int)node;
            return iterator;
        }

        /// <summary>
        /// Releases the control block exactly as ReleaseSharedPointer does. Then, only when bit 0
        /// of flags is set, it frees the 8-byte pointer object itself. With flags 1 both happen;
        /// with flags 0 only the reference is dropped and the 8 bytes stay. Every other
        /// DeleteSharedPointer overload repeats this pattern for its type.
        /// </summary>
        internal static unsafe void* DeleteSharedPointer(std.DownloadServiceSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            // Bit 0 alone selects freeing the storage. The returned address is the same either way
            // and must not be dereferenced once freed.
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.cfa* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.UserSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.ClientSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.cez* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.MessageSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.cex* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.ExportServiceSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.ceu* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.cet* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        /// <summary>
        /// Like the other InitEmptyPointer overloads, leaves a slot whose object and control block
        /// words are both 0, so it can be released with no effect.
        /// </summary>
        internal static unsafe std.ckz* InitEmptyPointer(std.ckz* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        /// <summary>
        /// Destroys the container as the function object it starts with, like the earlier
        /// DestroyContainer overloads.
        /// </summary>
        internal static unsafe void DestroyContainer(std.ciz* container)
        {
            DestroyStdFunction((std.cnf*)container);
        }

        /// <summary>
        /// The control block word must be read and released before the 8 bytes that hold it are
        /// freed; reversing the two steps would read freed memory.
        /// </summary>
        internal static unsafe void* DeleteSharedPointer(std.HIDServiceSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.ceq* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.SpaceServiceSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        /// <summary>
        /// Same cast-and-destroy pattern as the other function-object containers.
        /// </summary>
        internal static unsafe void DestroyContainer(std.cjd* container)
        {
            DestroyStdFunction((std.cnd*)container);
        }

        internal static unsafe void* DeleteSharedPointer(std.UnifiedPortalServiceSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.cen* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.MessageServiceSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.PresenceServiceSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        internal static unsafe void* DeleteSharedPointer(std.PresenceAccessControlListSharedPtr* pointer, uint flags)
        {
            uint controlBlock = (uint)(*(int*)((IntPtr)pointer + 4));
            if (controlBlock != 0)
            {
                ReleaseSharedControlBlock(controlBlock);
            }
            if ((flags & 1) != 0)
            {
                delete((void*)pointer, 8u);
            }
            return (void*)pointer;
        }

        /// <summary>
        /// Again treats the container as the function object at its start address.
        /// </summary>
        internal static unsafe void DestroyContainer(std.cjh* container)
        {
            DestroyStdFunction((std.cnb*)container);
        }

        internal static unsafe void DestroyContainer(std.cjk* container)
        {
            DestroyStdFunction((std.cmz*)container);
        }

        internal static unsafe void DestroyContainer(std.cjn* container)
        {
            DestroyStdFunction((std.cmx*)container);
        }

        /// <summary>
        /// Zeroes both words, so a later release finds control block 0 and does nothing.
        /// </summary>
        internal static unsafe std.cla* InitEmptyPointer(std.cla* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        internal static unsafe std.clb* InitEmptyPointer(std.clb* pointer)
        {
            *(int*)pointer = 0;
            *(int*)((IntPtr)pointer + 4) = 0;
            return pointer;
        }

        /// <summary>
        /// Like the other function-object containers, destroys the one at its start address.
        /// </summary>
        internal static unsafe void DestroyContainer(std.cjt* container)
        {
            DestroyStdFunction((std.cmv*)container);
        }
    }
