using System.Runtime.InteropServices;
using Galdevia.ClientServices;
using NativeClientSdk;

/// <summary>
/// The std container operations of the client and user creation glue
/// (Galdevia/ClientServices/Module1.cs), over the MSVC x86 layouts: a list is {head, count} with
/// nodes {next, prev, element}; a tree is {head, count} with nodes {left, parent, right, colour,
/// nil, element at +16}; a vector is {first, last, end}; a std::function is 40 bytes with its impl
/// word at +36. Element bytes are copied as they stand.
/// </summary>
internal static unsafe partial class Module1
{
    private const uint UserTreeNodeSize = 28;

    private static byte* StdWord(void* block, int offset)
    {
        return (byte*)(ulong)*(uint*)((byte*)block + offset);
    }

    private static void SetStdWord(void* block, int offset, void* value)
    {
        *(uint*)((byte*)block + offset) = (uint)(ulong)value;
    }

    /// <summary>Destroys a Client's native data: its GCHandle slot, its user map and its client pointer.</summary>
    internal static void DestroyClientData(ClientData* data)
    {
        if (*(int*)data != 0)
        {
            FreeClientHandle((cil*)data);
        }
        DestroyUserMap((std.UserMap*)((byte*)data + 4));
        ReleaseSharedPointer((std.ClientSharedPtr*)((byte*)data + 12));
        *(int*)((byte*)data + 12) = 0;
        *(int*)((byte*)data + 16) = 0;
    }

    // std::function destruction: the callable is destroyed and the value left empty.
    internal static void DestroyStdFunction(std.ciw* function) { DestroyDeleter(function); }
    internal static void DestroyStdFunction(std.civ* function) { DestroyDeleter(function); }
    internal static void DestroyStdFunction(std.cnf* function) { DestroyDeleter(function); }
    internal static void DestroyStdFunction(std.cnd* function) { DestroyDeleter(function); }
    internal static void DestroyStdFunction(std.cnb* function) { DestroyDeleter(function); }
    internal static void DestroyStdFunction(std.cmz* function) { DestroyDeleter(function); }
    internal static void DestroyStdFunction(std.cmx* function) { DestroyDeleter(function); }
    internal static void DestroyStdFunction(std.cmv* function) { DestroyDeleter(function); }

    /// <summary>Frees a vector's storage and leaves it empty.</summary>
    private static void VectorDestroy(void* vector)
    {
        byte* first = StdWord(vector, 0);
        if (first != null)
        {
            delete(first, 0u);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    internal static void DestroyVector(std.bcr* vector) { VectorDestroy(vector); }
    internal static void DestroyVector(std.CryptoSuiteVector* vector) { VectorDestroy(vector); }

    /// <summary>Move-constructs a vector: the target takes the three words, the source is left empty.</summary>
    internal static void MoveConstructVector(std.EmergencyNumberStorage* target, std.EmergencyNumberStorage* source)
    {
        MoveVector((std.bcr*)target, (std.bcr*)source);
    }

    /// <summary>
    /// Constructs the vector from count 12-byte agent skills copied from the range whose first
    /// element's address is the 32-bit word at first (last names the end word).
    /// </summary>
    internal static void ConstructAgentSkillVector(std.AgentSkillVector* target, uint count, clientsdk.CAgentSkill** first, clientsdk.CAgentSkill** last)
    {
        if (count == 0)
        {
            return;
        }
        uint bytes = count * 12u;
        byte* storage = (byte*)@new(bytes);
        memmove(storage, StdWord(first, 0), bytes);
        SetStdWord(target, 0, storage);
        SetStdWord(target, 4, storage + bytes);
        SetStdWord(target, 8, storage + bytes);
    }

    /// <summary>Gives an empty list its head node: a node linked to itself.</summary>
    internal static void InitListHead(std.StringList* list)
    {
        byte* head = (byte*)@new(8u);
        SetStdWord(head, 0, head);
        SetStdWord(head, 4, head);
        SetStdWord(list, 0, head);
        *(int*)((byte*)list + 4) = 0;
    }

    /// <summary>Exchanges the contents (head and count) of two lists.</summary>
    internal static void SwapLists(std.StringList* list, std.StringList* other)
    {
        int head = *(int*)list;
        int count = *(int*)((byte*)list + 4);
        *(int*)list = *(int*)other;
        *(int*)((byte*)list + 4) = *(int*)((byte*)other + 4);
        *(int*)other = head;
        *(int*)((byte*)other + 4) = count;
    }

    /// <summary>Frees every node of a list, leaving the head in place and the count zero.</summary>
    private static void ListClear(void* list)
    {
        byte* head = StdWord(list, 0);
        if (head == null)
        {
            return;
        }
        byte* node = StdWord(head, 0);
        while (node != head)
        {
            byte* next = StdWord(node, 0);
            delete(node, 0u);
            node = next;
        }
        SetStdWord(head, 0, head);
        SetStdWord(head, 4, head);
        *(int*)((byte*)list + 4) = 0;
    }

    /// <summary>Destroys a list: its nodes and its head.</summary>
    internal static void DestroyList(std.SignalingServerList* list)
    {
        ListClear(list);
        byte* head = StdWord(list, 0);
        if (head != null)
        {
            delete(head, 0u);
        }
        *(int*)list = 0;
        *(int*)((byte*)list + 4) = 0;
    }

    /// <summary>Assigns a list: the target's nodes are freed, then each source node is copied in order.</summary>
    internal static void CopyAssignList(std.SignalingServerList* target, std.SignalingServerList* source)
    {
        if (target == source)
        {
            return;
        }
        if (StdWord(target, 0) == null)
        {
            InitListHead((std.StringList*)target);
        }
        ListClear(target);
        byte* head = StdWord(target, 0);
        byte* sourceHead = StdWord(source, 0);
        if (sourceHead == null)
        {
            return;
        }
        int count = 0;
        for (byte* node = StdWord(sourceHead, 0); node != sourceHead; node = StdWord(node, 0))
        {
            uint size = NativeArena.SizeOf(node);
            byte* copy = (byte*)@new(size);
            memmove(copy, node, size);
            byte* tail = StdWord(head, 4);
            SetStdWord(copy, 0, head);
            SetStdWord(copy, 4, tail);
            SetStdWord(tail, 0, copy);
            SetStdWord(head, 4, copy);
            count++;
        }
        *(int*)((byte*)target + 4) = count;
    }

    /// <summary>Gives an empty user tree its head node: black, nil, linked to itself.</summary>
    internal static void InitUserTreeHead(std.UserTree* tree)
    {
        byte* head = (byte*)@new(UserTreeNodeSize);
        SetStdWord(head, 0, head);
        SetStdWord(head, 4, head);
        SetStdWord(head, 8, head);
        head[12] = 1;
        head[13] = 1;
        SetStdWord(tree, 0, head);
        *(int*)((byte*)tree + 4) = 0;
    }

    /// <summary>
    /// Finds the user-map node whose key (a shared pointer, ordered by its object word) equals
    /// the given one; the head (end) when there is none.
    /// </summary>
    internal static int FindUserTreeNode(std.UserTree* tree, std.UserSharedPtr* key)
    {
        byte* head = StdWord(tree, 0);
        if (head == null)
        {
            return 0;
        }
        uint wanted = *(uint*)key;
        byte* node = StdWord(head, 4);
        while (node != head && node[13] == 0)
        {
            uint nodeKey = *(uint*)(node + 16);
            if (wanted == nodeKey)
            {
                return (int)(ulong)node;
            }
            node = wanted < nodeKey ? StdWord(node, 0) : StdWord(node, 8);
        }
        return (int)(ulong)head;
    }

    /// <summary>Frees a user-map subtree: each element's shared pointer and User handle, then the node.</summary>
    private static void UserTreeErase(byte* node)
    {
        while (node != null && node[13] == 0)
        {
            UserTreeErase(StdWord(node, 8));
            byte* left = StdWord(node, 0);
            ReleaseSharedPointer((std.UserSharedPtr*)(node + 16));
            if (*(int*)(node + 24) != 0)
            {
                FreeUserHandle((cis*)(node + 24));
            }
            delete(node, UserTreeNodeSize);
            node = left;
        }
    }

    /// <summary>Destroys a user tree: every node, then the head.</summary>
    internal static void DestroyUserTreeValue(std.UserTreeValue* tree, std.UserTreeNodeAllocator* unused)
    {
        byte* head = StdWord(tree, 0);
        if (head == null)
        {
            return;
        }
        UserTreeErase(StdWord(head, 4));
        delete(head, UserTreeNodeSize);
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
    }
}
