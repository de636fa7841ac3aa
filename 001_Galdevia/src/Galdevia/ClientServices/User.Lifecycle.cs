using System;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class User
    {
        /// <summary>
        /// Starts the user: it registers with its SIP server (the registration events tell the
        /// outcome) and signs in to its messaging provider, each with the credential its
        /// credential provider gives, after which its MessagingService becomes available.
        /// </summary>
        public unsafe void Start()
        {
            SipRegistrar.Register(m_pUser.op_MemberSelection());
            MessagingServer.StartUser(m_pUser.op_MemberSelection());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stops the user: it unregisters, signs out, and its MessagingService becomes unavailable.
        /// </summary>
        public unsafe void Stop()
        {
            SipRegistrar.Unregister(m_pUser.op_MemberSelection());
            MessagingServer.StopUser(m_pUser.op_MemberSelection());
            GC.KeepAlive(this);
        }
    }
}
