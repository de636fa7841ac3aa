// Stand-in for the native client SDK (the original is not available): the native client, the
// users it creates (clientsdk.Identity with its service objects), and the thread on which native
// callbacks reach the wrappers.
// API for the other stand-ins:
//   NativeDispatch.Post(void* nativeObject, Action callback): runs callback as a native callback of
//     nativeObject: posted to the Dispatcher of the client the object belongs to
//     (BeginInvoke(DispatcherPriority.Normal, ...)), inline when that client has none.
//   NativeDispatch.Attach(void* child, void* parent): a native object made later by another (a call
//     by its call service, ...) belongs to the parent's client; NativeDispatch.Detach(child) when
//     the object is freed. The user, its services and the client are attached by NativeClients.
//   NativeClients.UserOf(void* nativeObject): the native user (Identity*) the object belongs to.
//   NativeClients.ConfigurationOf(void* nativeObject): that user's UserConfiguration.
//   NativeClients.Users(): the native users alive in the process (the in-process server's list).
//   NativeClients.NewConfiguration/DeleteConfiguration: default native client/user configurations.
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Galdevia.ClientServices;

namespace NativeClientSdk
{
    /// <summary>
    /// The thread of native callbacks: each native object knows its parent (service -> user ->
    /// client), and the client knows its Dispatcher.
    /// </summary>
    internal static unsafe class NativeDispatch
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<ulong, ulong> s_parents = new Dictionary<ulong, ulong>();
        private static readonly Dictionary<ulong, Dispatcher> s_dispatchers = new Dictionary<ulong, Dispatcher>();

        /// <summary>The child belongs to the client of parent.</summary>
        public static void Attach(void* child, void* parent)
        {
            lock (s_lock)
            {
                s_parents[(ulong)child] = (ulong)parent;
            }
        }

        /// <summary>Forgets a freed object (and, for a client, its Dispatcher).</summary>
        public static void Detach(void* nativeObject)
        {
            lock (s_lock)
            {
                s_parents.Remove((ulong)nativeObject);
                s_dispatchers.Remove((ulong)nativeObject);
            }
        }

        /// <summary>Sets the Dispatcher of a native client (null: callbacks run inline).</summary>
        internal static void SetDispatcher(void* client, Dispatcher dispatcher)
        {
            lock (s_lock)
            {
                if (dispatcher != null)
                {
                    s_dispatchers[(ulong)client] = dispatcher;
                }
            }
        }

        /// <summary>The object itself and its ancestors, nearest first.</summary>
        internal static List<ulong> Chain(void* nativeObject)
        {
            List<ulong> chain = new List<ulong>();
            lock (s_lock)
            {
                ulong current = (ulong)nativeObject;
                while (current != 0 && !chain.Contains(current))
                {
                    chain.Add(current);
                    ulong parent;
                    current = s_parents.TryGetValue(current, out parent) ? parent : 0;
                }
            }
            return chain;
        }

        /// <summary>The Dispatcher of the client the object belongs to, or null.</summary>
        public static Dispatcher DispatcherOf(void* nativeObject)
        {
            List<ulong> chain = Chain(nativeObject);
            lock (s_lock)
            {
                Dispatcher dispatcher;
                return s_dispatchers.TryGetValue(chain[chain.Count - 1], out dispatcher) ? dispatcher : null;
            }
        }

        /// <summary>Runs callback as a native callback of nativeObject.</summary>
        public static void Post(void* nativeObject, Action callback)
        {
            Dispatcher dispatcher = DispatcherOf(nativeObject);
            if (dispatcher == null)
            {
                callback();
            }
            else
            {
                dispatcher.BeginInvoke(DispatcherPriority.Normal, callback);
            }
        }
    }

    /// <summary>
    /// Native clients and their users. A native user is a 152-byte clientsdk.Identity: +0 the
    /// vtable word (0), from +8 one 8-byte shared slot {service*, control block} per service in
    /// the order of clientsdk.etUserService, each service a 4-byte interface block (its vtable
    /// word). The user is owned through shared blocks: the client's list holds one share until
    /// the user is removed; the last share frees the user and drops its services' shares.
    /// </summary>
    internal static unsafe class NativeClients
    {
        private const uint IdentitySize = 152;
        private const uint ServiceSize = 4;
        private const int ServiceCount = 18;

        /// <summary>Failure reason of a creation the stand-in cannot make (etFailureReason.eSipInvalidUserId).</summary>
        private const uint InvalidUserId = 3;

        private sealed class UserState
        {
            public UserConfiguration Configuration;
            public ulong Client;
            public ulong Share;
        }

        private static readonly object s_lock = new object();
        private static readonly List<ulong> s_users = new List<ulong>();

        /// <summary>Called with the 8-byte shared block of the new user and the 4-byte failure record.</summary>
        internal delegate void UserCreated(void* pUser, void* pFailure);

        /// <summary>A new native client (a 4-byte block) whose callbacks go to dispatcher.</summary>
        public static void* CreateClient(Dispatcher dispatcher)
        {
            void* client = NativeArena.Allocate(4u);
            NativeDispatch.SetDispatcher(client, dispatcher);
            return client;
        }

        /// <summary>
        /// Creates a user of the client and answers through completion (posted as a callback of
        /// the client): the shared block of the user with a zero failure word, or, for a
        /// configuration it cannot use (null), an empty block and the failure reason.
        /// </summary>
        public static void CreateUser(void* client, UserConfiguration configuration, UserCreated completion)
        {
            void* pUser = NativeArena.Allocate(8u);
            uint* pFailure = (uint*)NativeArena.Allocate(4u);
            if (configuration == null)
            {
                *pFailure = InvalidUserId;
            }
            else
            {
                byte* identity = (byte*)NativeArena.Allocate(IdentitySize);
                NativeDispatch.Attach(identity, client);
                for (int service = 0; service < ServiceCount; service++)
                {
                    void* block = NativeArena.Allocate(ServiceSize);
                    NativeDispatch.Attach(block, identity);
                    NativeShared.Write(identity + 8 + 8 * service, block, FreeService);
                }
                NativeShared.Write(pUser, identity, FreeUser);
                void* share = NativeShared.CopyBlock(pUser);
                NativeObjects.Register(identity, new UserState { Configuration = configuration, Client = (ulong)client, Share = (ulong)share });
                lock (s_lock)
                {
                    s_users.Add((ulong)identity);
                }
            }
            NativeDispatch.Post(client, () =>
            {
                completion(pUser, pFailure);
                NativeShared.Reset(pUser);
                NativeArena.Free(pUser);
                NativeArena.Free(pFailure);
            });
        }

        /// <summary>
        /// Removes a user from its client: it leaves the process's list of users and the client
        /// drops its share (the user is freed with the last share).
        /// </summary>
        public static void RemoveUser(void* identity, bool graceful)
        {
            // graceful: the native user first finishes its pending work; the stand-in's user has
            // none left to finish, so both ways it goes at once.
            UserState state = NativeObjects.Get<UserState>(identity);
            if (state == null)
            {
                return;
            }
            lock (s_lock)
            {
                s_users.Remove((ulong)identity);
            }
            ulong share = state.Share;
            state.Share = 0;
            if (share != 0)
            {
                NativeShared.Reset((void*)share);
                NativeArena.Free((void*)share);
            }
        }

        /// <summary>
        /// A default-constructed native client or user configuration (CClientConfiguration,
        /// CUserConfiguration) of size bytes: every string empty, every list empty, every flag and
        /// number 0.
        /// </summary>
        public static void* NewConfiguration(uint size)
        {
            return NativeArena.Allocate(size);
        }

        /// <summary>Destroys a configuration made by NewConfiguration (it owns nothing yet).</summary>
        public static void DeleteConfiguration(void* configuration)
        {
            NativeArena.Free(configuration);
        }

        /// <summary>The native users alive in the process.</summary>
        public static List<IntPtr> Users()
        {
            List<IntPtr> users = new List<IntPtr>();
            lock (s_lock)
            {
                foreach (ulong user in s_users)
                {
                    users.Add(new IntPtr((long)user));
                }
            }
            return users;
        }

        /// <summary>The native user (Identity*) the object belongs to, or null.</summary>
        public static void* UserOf(void* nativeObject)
        {
            foreach (ulong candidate in NativeDispatch.Chain(nativeObject))
            {
                if (NativeObjects.Get<UserState>((void*)candidate) != null)
                {
                    return (void*)candidate;
                }
            }
            return null;
        }

        /// <summary>The UserConfiguration of the user the object belongs to, or null.</summary>
        public static UserConfiguration ConfigurationOf(void* nativeObject)
        {
            void* user = UserOf(nativeObject);
            UserState state = user == null ? null : NativeObjects.Get<UserState>(user);
            return state == null ? null : state.Configuration;
        }

        private static void FreeUser(IntPtr identity)
        {
            byte* block = (byte*)identity;
            for (int service = 0; service < ServiceCount; service++)
            {
                NativeShared.Reset(block + 8 + 8 * service);
            }
            NativeObjects.Remove(block);
            NativeListeners.RemoveObject(block);
            NativeDispatch.Detach(block);
            SipRegistrar.Forget(block);
            lock (s_lock)
            {
                s_users.Remove((ulong)block);
            }
            NativeArena.Free(block);
        }

        private static void FreeService(IntPtr service)
        {
            PresenceServiceState presence = NativeObjects.Get<PresenceServiceState>((void*)service);
            if (presence != null && presence.AccessControlList != 0)
            {
                NativeShared.Reset((void*)presence.AccessControlList);
                NativeArena.Free((void*)presence.AccessControlList);
            }
            NativeObjects.Remove((void*)service);
            NativeListeners.RemoveObject((void*)service);
            NativeDispatch.Detach((void*)service);
            NativeArena.Free((void*)service);
        }
    }
}
