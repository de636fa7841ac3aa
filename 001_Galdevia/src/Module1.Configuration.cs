using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Galdevia.ClientServices;

/// <summary>
/// Native helpers of the configuration, user and client wrappers: reading the native containers
/// (MSVC 32-bit layouts), marshalling the signaling server groups, the Calvitor configuration
/// accessors and the Exchange completion contexts.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// The value addresses of a std::list {head sentinel node*, size}: nodes are {next, prev,
    /// value at +8}, walked from the head's next back to the head.
    /// </summary>
    internal static List<IntPtr> NativeListValues(void* list)
    {
        List<IntPtr> values = new List<IntPtr>();
        byte* head = (byte*)(*(int*)list);
        if (head == null)
        {
            return values;
        }
        for (byte* node = (byte*)(*(int*)head); node != null && node != head; node = (byte*)(*(int*)node))
        {
            values.Add(new IntPtr(node + 8));
        }
        return values;
    }

    /// <summary>
    /// The value addresses of a std::map or std::set {head node*, size} in key order: tree nodes
    /// are {left, parent, right, color byte at 12, isnil byte at 13, value at 16}; the root is
    /// the head's parent.
    /// </summary>
    internal static List<IntPtr> NativeTreeValues(void* tree)
    {
        List<IntPtr> values = new List<IntPtr>();
        byte* head = (byte*)(*(int*)tree);
        if (head == null)
        {
            return values;
        }
        Stack<IntPtr> pending = new Stack<IntPtr>();
        byte* node = (byte*)(*(int*)(head + 4));
        while (pending.Count != 0 || (node != null && *(node + 13) == 0))
        {
            while (node != null && *(node + 13) == 0)
            {
                pending.Push(new IntPtr(node));
                node = (byte*)(*(int*)node);
            }
            node = (byte*)pending.Pop();
            values.Add(new IntPtr(node + 16));
            node = (byte*)(*(int*)(node + 8));
        }
        return values;
    }

    /// <summary>The strings of a std::vector of 24-byte std::string {first, last, end}.</summary>
    internal static string[] NativeStringVector(void* vector)
    {
        byte* first = (byte*)(*(int*)vector);
        byte* last = (byte*)(*(int*)((byte*)vector + 4));
        int count = first == null ? 0 : (int)((last - first) / 24);
        string[] strings = new string[count];
        for (int i = 0; i < count; i++)
        {
            strings[i] = STLStringToString(first + 24 * i);
        }
        return strings;
    }

    /// <summary>The 32-bit values of a std::vector {first, last, end}.</summary>
    internal static int[] NativeInt32Vector(void* vector)
    {
        int* first = (int*)(*(int*)vector);
        int* last = (int*)(*(int*)((byte*)vector + 4));
        int count = first == null ? 0 : (int)(last - first);
        int[] values = new int[count];
        for (int i = 0; i < count; i++)
        {
            values[i] = first[i];
        }
        return values;
    }

    /// <summary>
    /// Fills servers with the signaling servers of a registration group: its list of
    /// CSignalingServer at offset 0, in list order.
    /// </summary>
    internal static void MarshalCRegistrationGroup(clientsdk.CRegistrationGroup* group, ref SignalingServer[] servers)
    {
        List<IntPtr> values = NativeListValues(group);
        servers = new SignalingServer[values.Count];
        for (int i = 0; i < values.Count; i++)
        {
            servers[i] = new SignalingServer((clientsdk.CSignalingServer*)values[i]);
        }
    }

    /// <summary>
    /// Fills groups with the registration groups of a signaling server group: its list of
    /// CRegistrationGroup at offset 0, in list order.
    /// </summary>
    internal static void MarshalCSignalingServerGroup(clientsdk.CSignalingServerGroup* serverGroup, ref RegistrationGroup[] groups)
    {
        List<IntPtr> values = NativeListValues(serverGroup);
        groups = new RegistrationGroup[values.Count];
        for (int i = 0; i < values.Count; i++)
        {
            groups[i] = new RegistrationGroup((clientsdk.CRegistrationGroup*)values[i]);
        }
    }

    // The Calvitor provider configuration: credential provider 0, enabled 8, authorization server
    // 12, spaces server 40, client id 68, secret 92, redirect URI 116, scope 140.

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCalvitorProviderEnabled(clientsdk.CCalvitorProviderConfiguration* config)
    {
        return *((byte*)config + 8) != 0;
    }

    internal static clientsdk.CServerInfo* GetCalvitorAuthorizationServer(clientsdk.CCalvitorProviderConfiguration* config)
    {
        return (clientsdk.CServerInfo*)((byte*)config + 12);
    }

    internal static clientsdk.CServerInfo* GetCalvitorSpacesServer(clientsdk.CCalvitorProviderConfiguration* config)
    {
        return (clientsdk.CServerInfo*)((byte*)config + 40);
    }

    internal static std.StlString* GetCalvitorClientId(clientsdk.CCalvitorProviderConfiguration* config)
    {
        return (std.StlString*)((byte*)config + 68);
    }

    internal static std.StlString* GetCalvitorClientSecret(clientsdk.CCalvitorProviderConfiguration* config)
    {
        return (std.StlString*)((byte*)config + 92);
    }

    internal static std.StlString* GetCalvitorRedirectUri(clientsdk.CCalvitorProviderConfiguration* config)
    {
        return (std.StlString*)((byte*)config + 116);
    }

    internal static std.StlString* GetCalvitorScope(clientsdk.CCalvitorProviderConfiguration* config)
    {
        return (std.StlString*)((byte*)config + 140);
    }

    /// <summary>The zero-terminated text of a native std::string, in place.</summary>
    internal static sbyte* GetStringCStr(std.StlStringStorage* str)
    {
        return (sbyte*)StdStringData(str);
    }

    // The Exchange completion contexts: a 4-byte cell holding a GCHandle to the handler. The
    // first function of each pair reads the handler, the second frees the handle (the caller
    // deletes the cell).

    internal static CalendarFetchCompletionHandler AppContext_GetCalendarFetchHandler(ejt* context)
    {
        return ContextCellTarget(context) as CalendarFetchCompletionHandler;
    }

    internal static void AppContext_FreeCalendarFetchHandle(ejt* context)
    {
        FreeContextCellHandle(context);
    }

    internal static MeetingFetchCompletionHandler AppContext_GetMeetingFetchHandler(eju* context)
    {
        return ContextCellTarget(context) as MeetingFetchCompletionHandler;
    }

    internal static void AppContext_FreeMeetingFetchHandle(eju* context)
    {
        FreeContextCellHandle(context);
    }
}
