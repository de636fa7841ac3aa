using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The client: holds the client configuration, the dispatcher its callbacks are posted to, and
    /// the users created through it. Each user keeps a share of its native user object (an 8-byte
    /// shared block {Identity*, control block}) for as long as it stays added to the client.
    /// </summary>
    public partial class Client
    {
        private static readonly object s_LogLock = new object();

        private readonly ClientConfiguration m_ClientConfiguration;
        private readonly Dispatcher m_Dispatcher;
        /// <summary>The native client: creates the users and posts their callbacks to m_Dispatcher.</summary>
        private readonly unsafe void* m_pClient;
        private readonly object m_SyncLock = new object();
        /// <summary>
        /// The users of this client with the 8-byte shared block each one holds.
        /// </summary>
        private readonly Dictionary<User, IntPtr> m_Users = new Dictionary<User, IntPtr>();

        /// <summary>
        /// Completion of a user creation: exactly one of user and error is non-null.
        /// </summary>
        public delegate void CreateUserCompletionHandler(User user, UserCreatedException error);

        /// <summary>
        /// A client with the given configuration; callbacks are delivered through dispatcher, or on
        /// the calling thread of the native side when it is null.
        /// </summary>
        public Client(ClientConfiguration clientConfiguration, Dispatcher dispatcher)
        {
            if (clientConfiguration == null)
            {
                throw new ArgumentNullException("clientConfiguration");
            }
            m_ClientConfiguration = clientConfiguration;
            m_Dispatcher = dispatcher;
            unsafe
            {
                m_pClient = NativeClients.CreateClient(dispatcher);
            }
        }

        /// <summary>
        /// Creates a user with the given configuration. The completion handler is called back
        /// (through the dispatcher) with the user, which has been added to this client, or with
        /// the reason the creation failed.
        /// </summary>
        public unsafe void CreateUser(UserConfiguration userConfiguration, CreateUserCompletionHandler completionHandler)
        {
            NativeClients.CreateUser(m_pClient, userConfiguration, (pUser, pFailure) =>
                Module1.OnUserCreated(null, this, completionHandler, (std.UserSharedPtr*)pUser, (std.UserFailureSharedPtr*)pFailure));
        }

        /// <summary>
        /// Removes a user of this client: the client lets go of its share of the native user and
        /// the native user is removed. graceful lets the native user finish its pending work first.
        /// </summary>
        public unsafe void RemoveUser(User user, bool graceful)
        {
            IntPtr share;
            lock (m_SyncLock)
            {
                if (user == null || !m_Users.TryGetValue(user, out share))
                {
                    return;
                }
                m_Users.Remove(user);
            }
            NativeClients.RemoveUser((void*)(*(int*)share.ToPointer()), graceful);
            NativeShared.Reset(share.ToPointer());
            NativeArena.Free(share.ToPointer());
        }

        /// <summary>
        /// Wraps the native user of a successful creation: pUser is the 8-byte shared block
        /// {Identity*, control block}. The client takes its own share of the native user, creates
        /// the User (which creates its services) and keeps it.
        /// </summary>
        internal unsafe User AddUser(void* pUser)
        {
            clientsdk.Identity* pIdentity = (clientsdk.Identity*)(*(int*)pUser);
            void* share = NativeArena.Allocate(8u);
            NativeShared.Copy(share, pUser);
            User user = new User(pIdentity, (ValueType)new IntPtr(share));
            lock (m_SyncLock)
            {
                m_Users.Add(user, new IntPtr(share));
            }
            return user;
        }

        /// <summary>
        /// Writes one log line (time, level, tag, message) to the trace listeners.
        /// </summary>
        public static void Log(LogLevel level, string tag, string message)
        {
            lock (s_LogLock)
            {
                Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, tag, message));
            }
        }

        /// <summary>
        /// The native log entry point: the native level has the values of LogLevel, tag and
        /// message are zero-terminated UTF-8 strings.
        /// </summary>
        internal static unsafe void Log(clientsdk.LOG_LEVEL level, sbyte* tag, sbyte* msg)
        {
            Log((LogLevel)(int)level, Utf8ToString(tag), Utf8ToString(msg));
        }

        private static unsafe string Utf8ToString(sbyte* text)
        {
            if (text == null)
            {
                return string.Empty;
            }
            int length = 0;
            while (text[length] != 0)
            {
                length++;
            }
            return new string(text, 0, length, System.Text.Encoding.UTF8);
        }
    }
}
