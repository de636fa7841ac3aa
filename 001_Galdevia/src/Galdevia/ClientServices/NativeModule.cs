using System;
using System.Runtime.InteropServices;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Native helpers of the user, conversation, contact and settings-parser wrappers: memory,
    /// holder teardown, the receiver that routes native callbacks to a User, the conversation
    /// completion contexts, and string and date conversion.
    /// </summary>
    internal static unsafe class NativeModule
    {
        internal static void* @new(uint size)
        {
            return Module1.@new(size);
        }

        internal static void delete(void* block, uint size)
        {
            Module1.delete(block, size);
        }

        /// <summary>Holder teardown, step 1 on the 40-byte deleter block.</summary>
        internal static void ReleaseDeleter(NativeStd.NativeDeleterBase* deleter)
        {
            Module1.ReleaseDeleter(deleter);
        }

        /// <summary>Holder teardown, step 2 on the 40-byte deleter block.</summary>
        internal static void DestroyDeleter(NativeStd.NativeDeleterBase* deleter)
        {
            Module1.DestroyDeleter(deleter);
        }

        /// <summary>Holder teardown, step 3: the control block at +4 of an 8-byte shared block.</summary>
        internal static void FreeChunk(uint controlBlock)
        {
            Module1.ReleaseSharedControlBlock(controlBlock);
        }

        /// <summary>
        /// The listener block through which the native user calls this User back: 8 bytes, a
        /// GCHandle to a WeakReference&lt;User&gt; at +4, registered with pIdentity so that the
        /// stand-in finds it (NativeListeners.TargetsOf&lt;User&gt;(pIdentity)). Freed by
        /// ReleaseReceiver.
        /// </summary>
        internal static void* GetReceiver(User user, void* pIdentity)
        {
            void* receiver = NativeListeners.Create(user);
            NativeListeners.Add(pIdentity, receiver);
            return receiver;
        }

        /// <summary>Unregisters and frees a block made by GetReceiver.</summary>
        internal static void ReleaseReceiver(void* receiver)
        {
            NativeListeners.Destroy(receiver);
        }

        /// <summary>
        /// The context passed with a conversation operation: a 4-byte cell holding a GCHandle to
        /// the completion handler. Null for a null handler.
        /// </summary>
        internal static void* AppContext_Push(Delegate completionHandler)
        {
            return Module1.HandleToContextCell(completionHandler);
        }

        internal static Conversation.CompletionHandler AppContext_GetCompletionHandler(void* pAppContext)
        {
            return Module1.ContextCellTarget(pAppContext) as Conversation.CompletionHandler;
        }

        /// <summary>Frees the handle and the cell of a context made by AppContext_Push.</summary>
        internal static void AppContext_Pop(void* pAppContext)
        {
            Module1.DeleteContextCell(pAppContext);
        }

        internal static Conversation.AddParticipantAddressesCompletionHandler AppContext_GetAddParticipantAddressesHandler(void* pAppContext)
        {
            return Module1.ContextCellTarget(pAppContext) as Conversation.AddParticipantAddressesCompletionHandler;
        }

        internal static void AppContext_PopAddParticipantAddresses(void* pAppContext)
        {
            Module1.DeleteContextCell(pAppContext);
        }

        internal static string STLStringToString(void* nativeString)
        {
            return Module1.STLStringToString(nativeString);
        }

        /// <summary>
        /// A native CDateTime (56 bytes) holds its time as 64-bit Unix seconds at +8.
        /// </summary>
        internal static DateTime CDateTimeToDateTime(void* dateTime)
        {
            return Module1.UnixTimeToDateTime(*(long*)((byte*)dateTime + 8));
        }

        /// <summary>The zero-terminated text of a native std::string, in place.</summary>
        internal static sbyte* ToAvcString(void* nativeString)
        {
            return (sbyte*)Module1.StdStringData(nativeString);
        }

        /// <summary>
        /// Builds the 8-byte thunk through which the native parser calls the managed delegate:
        /// +0 the vtable word (0), +4 a GCHandle to the delegate as a 32-bit int. Freed by
        /// DestroyDelegateThunk.
        /// </summary>
        internal static CSettingsFileParserDelegateThunk* ConstructDelegateThunk(CSettingsFileParserDelegateThunk* thunk, SettingsFileParserDelegate deleg)
        {
            *(int*)thunk = 0;
            *(int*)((byte*)thunk + 4) = GCHandle.ToIntPtr(GCHandle.Alloc(deleg)).ToInt32();
            return thunk;
        }

        /// <summary>The managed delegate of a thunk, or null.</summary>
        internal static SettingsFileParserDelegate GetDelegateThunkTarget(void* thunk)
        {
            if (thunk == null || *(int*)((byte*)thunk + 4) == 0)
            {
                return null;
            }
            return GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)thunk + 4))).Target as SettingsFileParserDelegate;
        }

        /// <summary>Frees the GCHandle of a thunk; the 8-byte block is the caller's.</summary>
        internal static void DestroyDelegateThunk(void* thunk)
        {
            Module1.FreeContextCellHandle((byte*)thunk + 4);
        }

        /// <summary>Constructs an empty native std::string in the 24-byte block.</summary>
        internal static NativeString* ConstructNativeString(NativeString* block)
        {
            StdString.Write(block, string.Empty);
            return block;
        }

        /// <summary>
        /// Constructs the 16-byte filtered settings-file parser: +0 the vtable word (0), +4 the
        /// delegate thunk (null for a parser without callbacks), +8 and +12 zero.
        /// </summary>
        internal static clientsdk.CFilteredSettingsFileParser* ConstructFilteredParser(clientsdk.CFilteredSettingsFileParser* parser, clientsdk.ISettingsFileParserDelegate* deleg)
        {
            *(int*)parser = 0;
            *(int*)((byte*)parser + 4) = (int)(ulong)deleg;
            *(int*)((byte*)parser + 8) = 0;
            *(int*)((byte*)parser + 12) = 0;
            return parser;
        }
    }
}
