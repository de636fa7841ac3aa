using System;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class User
    {
        /// <summary>
        /// Starts the user: it signs in to its messaging provider with the credential its
        /// credential provider gives, after which its MessagingService becomes available.
        /// </summary>
        public unsafe void Start()
        {
            MessagingServer.StartUser(m_pUser.op_MemberSelection());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stops the user: it signs out, and its MessagingService becomes unavailable.
        /// </summary>
        public unsafe void Stop()
        {
            MessagingServer.StopUser(m_pUser.op_MemberSelection());
            GC.KeepAlive(this);
        }
    }
}
