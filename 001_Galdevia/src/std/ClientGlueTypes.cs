/*
 * Gives managed names and exact byte sizes to native std values of a 32-bit process, so that the
 * glue code can hold them by value, on the stack or inside other structs, and reach their parts
 * only by address and offset. Each struct has no fields; its StructLayout Size alone sets its
 * sizeof, and NativeCppClass marks it as a native C++ value type. The groups, from shared pointers
 * through lists, trees, iterators and vectors to std::function values, follow the headers and
 * sizes given in their comments. No member code is declared, so every read or write of these
 * values goes through pointers and offsets computed elsewhere.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native std values of the client and user creation glue (Galdevia/ClientServices/Module1.cs).
namespace std
{
    // Shared pointers: two 32-bit words, the object at +0 and its control block at +4.
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct abu { }
    /// <summary>
    /// Every shared-pointer struct here has the same 8-byte layout; being distinct C# types, they
    /// cannot be passed in place of one another without an explicit pointer cast, even though their
    /// bytes match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct MessageServiceSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct aro { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct CertificateManagerSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct UserSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct bub { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cdu { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct SliderSharedPtr { }
    /// <summary>
    /// Like the other three-letter names in this file, ced carries only its 8-byte size; nothing in
    /// it tells which object it points to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct ced { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct PresenceAccessControlListSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct WatcherListSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct PresenceServiceSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cen { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct UnifiedPortalServiceSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct SpaceServiceSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct HIDServiceSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct ces { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cet { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct ceu { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct ExportServiceSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cex { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cez { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cfa { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct DownloadServiceSharedPtr { }
    /// <summary>
    /// Copying one of these structs as a C# value copies the two words only; nothing in the struct
    /// adjusts the control block's counts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct CClientSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct chg { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct chi { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct chk { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct chm { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cho { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct chq { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct chw { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cib { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cid { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cif { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cih { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cij { }
    /// <summary>
    /// Also 8 bytes with no fields, so it has the same two-word shape as the shared pointers around
    /// it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct ClientPointerHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct ckq { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct ckz { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct cla { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct clb { }
    /// <summary>
    /// Ends the 8-byte group: from abu to CredentialProviderSharedPtr, every struct is declared
    /// with Size = 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct UserFailureSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct CredentialProviderSharedPtr { }

    // Lists: the head node at +0, the element count at +4. A node holds the next link at +0, the
    // previous link at +4 and the element from +8.
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct SignalingServerList { }
    /// <summary>
    /// Same 8-byte header as SignalingServerList. With a 24-byte std::string as the element, a
    /// node's string runs from byte 8 to byte 31.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct StringList { }

    // Trees (the user map): the head node at +0, the element count at +4.
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct UserTree { }
    /// <summary>
    /// Shares the tree header layout of UserTree: head node at +0, count at +4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct UserTreeValue { }
    /// <summary>
    /// Also an 8-byte tree header. A count of 0 means the head node is the only node, so a walk
    /// that starts from the head finds no elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct UserMap { }

    // The node allocator of the user tree (handed to the node allocation and freeing), and the tree
    // nodes: left +0, parent +4, right +8, colour byte +12, nil byte +13, the element (UserMapElement) from +16.
    [StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
    internal struct UserTreeNodeAllocator { }
    /// <summary>
    /// 28 bytes is the 16-byte link header (three 4-byte links, then the colour and nil bytes, then
    /// 2 bytes up to 16) plus the 12-byte UserMapElement. So a node's key starts at +16 and the
    /// User's handle slot sits at +24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
    internal struct UserTreeNode { }

    // A user-map element: the shared pointer key (8 bytes) at +0, the 32-bit GCHandle slot of the User at +8.
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    internal struct UserMapElement { }

    // Iterators: the 32-bit node address.
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    internal struct UserTreeIterator { }
    /// <summary>
    /// Four bytes hold a node address only in a 32-bit process; none of these sizes fit a 64-bit
    /// layout, where each pointer takes 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
    internal struct ciu { }

    // Vectors: first, last and end of storage as 32-bit words.
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    internal struct bcr { }
    /// <summary>
    /// The element count of any of these vectors is (last − first) / element size: a 16-byte gap
    /// with 4-byte elements holds 4 elements. The capacity is (end − first) / element size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    internal struct CryptoSuiteVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    internal struct AgentSkillVector { }
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    internal struct EmergencyNumberVector { }
    /// <summary>
    /// Declared with the same three-word, 12-byte shape as EmergencyNumberVector.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
    internal struct EmergencyNumberStorage { }

    // std::function values: 36 bytes of storage, the callable's impl word at +36.
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cip { }
    /// <summary>
    /// 40 bytes is the 36 bytes of storage plus the 4-byte impl word at +36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct ciq { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct civ { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct ciw { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct ciz { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cjd { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cjh { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cjk { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cjn { }
    /// <summary>
    /// All sixteen std::function structs, from cip to cmv, share this 40-byte size and differ only
    /// in name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cjt { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cnf { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cnd { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cnb { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cmz { }
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cmx { }
    /// <summary>
    /// Last of the std::function group; like the rest, its size must match the native object
    /// exactly, or the bytes next to it on the stack or in an array would be overwritten.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
    internal struct cmv { }
}
