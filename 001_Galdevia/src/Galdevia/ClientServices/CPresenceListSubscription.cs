using System;

namespace Galdevia.ClientServices.scpmediadll
{
    /// <summary>
    /// Bridge between a PresenceListSubscription and its native subscription object. It keeps the
    /// native object's address and a weak link to the wrapper, and reports the subscription's
    /// progress back through the wrapper's On… methods.
    /// </summary>
    internal sealed class CPresenceListSubscription
    {
        private readonly IntPtr m_pNativeSubscription;
        private readonly WeakReference<PresenceListSubscription> m_Owner;
        private bool m_bStarted;
        private readonly object m_Lock = new object();

        internal CPresenceListSubscription(IntPtr pSubscription, PresenceListSubscription owner)
        {
            m_pNativeSubscription = pSubscription;
            m_Owner = new WeakReference<PresenceListSubscription>(owner);
        }

        /// <summary>
        /// The native subscription object this bridge stands for.
        /// </summary>
        internal IntPtr NativeSubscription
        {
            get { return m_pNativeSubscription; }
        }

        internal bool IsStarted
        {
            get { lock (m_Lock) { return m_bStarted; } }
        }

        /// <summary>
        /// Starts the subscription. A subscription without a native object cannot start and
        /// reports StartFailed; starting twice reports Started once.
        /// </summary>
        internal void start()
        {
            PresenceListSubscription owner;
            if (!m_Owner.TryGetTarget(out owner))
            {
                return;
            }

            if (m_pNativeSubscription == IntPtr.Zero)
            {
                owner.OnPresenceListSubscriptionStartFailed(IntPtr.Zero);
                return;
            }

            bool raise;
            lock (m_Lock)
            {
                raise = !m_bStarted;
                m_bStarted = true;
            }

            if (raise)
            {
                owner.OnPresenceListSubscriptionStarted();
            }
        }

        /// <summary>
        /// Stops a started subscription and reports Stopped without a failure.
        /// </summary>
        internal void stop()
        {
            bool raise;
            lock (m_Lock)
            {
                raise = m_bStarted;
                m_bStarted = false;
            }

            PresenceListSubscription owner;
            if (raise && m_Owner.TryGetTarget(out owner))
            {
                owner.OnPresenceListSubscriptionStopped(IntPtr.Zero);
            }
        }
    }
}
