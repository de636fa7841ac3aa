using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The holder of a User's native user object: the Identity and the receiver block through
    /// which the native user calls the User back. The receiver is released with the holder.
    /// </summary>
    internal sealed unsafe class NativeHandleOwner
    {
        private clientsdk.Identity* m_pIdentity;
        private void* m_pReceiver;

        internal NativeHandleOwner(clientsdk.Identity* pIdentity, void* pReceiver)
        {
            m_pIdentity = pIdentity;
            m_pReceiver = pReceiver;
        }

        ~NativeHandleOwner()
        {
            if (m_pReceiver != null)
            {
                NativeModule.ReleaseReceiver(m_pReceiver);
                m_pReceiver = null;
            }
            m_pIdentity = null;
        }

        internal clientsdk.Identity* op_MemberSelection()
        {
            clientsdk.Identity* identity = m_pIdentity;
            GC.KeepAlive(this);
            return identity;
        }
    }
}
