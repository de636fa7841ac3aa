/*
 * Wraps a native presence service and raises .NET events when the native layer calls back. The
 * constructor first takes a share of the service from the caller's slot and registers itself as
 * listener. It then asks the service for its access control list and wraps that too, exposed
 * through PresenceAccessControlList. Each internal On* callback snapshots the matching public
 * event and invokes it with args built from the native data, while the two watcher request
 * callbacks only drop the request's shared reference.
 */
using System;
using System.Security;
using System.Windows.Threading;

namespace Galdevia.ClientServices
{
    public class PresenceService
	  {
        #region Properties

        public PresenceAccessControlList PresenceAccessControlList
        {
            get { return m_PresenceAccessControlList; }
        }

        #endregion

        #region Public.Events

        public event EventHandler<PresenceEventArgs> PresencePublishSuccessful;
        public event EventHandler<PresencePublishFailureEventArgs> PresencePublishFailed;
        public event EventHandler<PresenceEventArgs> SelfPresenceReceived;
        public event EventHandler PresenceServiceAvailable;
        public event EventHandler PresenceServiceUnavailable;
        #endregion

        #region Internal.Events

        unsafe internal void OnPresencePublishSuccessful(clientsdk.CPresence* presence)
        {
            EventHandler<PresenceEventArgs> eventHandler;
            PresenceEventArgs eventArgs = new PresenceEventArgs(new Presence(presence));

            eventHandler = this.PresencePublishSuccessful;

            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
        unsafe internal void OnSelfPresenceReceived(clientsdk.CPresence* presence)
        {
            EventHandler<PresenceEventArgs> eventHandler;
            PresenceEventArgs eventArgs = new PresenceEventArgs(new Presence(presence));

            eventHandler = this.SelfPresenceReceived;

            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
        #endregion

        #region Internal.Events.PresenceAccessControlList

        unsafe internal void OnPresenceWatcherRequestReceived(NativeStd.SharedBlock* pRequest)
        {
            // Only the shared reference held on the request is released here
            void* pRefCount = *(void**)((byte*)pRequest + IntPtr.Size);
            // The count pointer is read IntPtr.Size bytes into the block, just past the object
            // pointer. A null count means there is no reference to drop.
            if (pRefCount != null)
            {
                NativeMethods.ReleaseReference(pRefCount);
            }
        }

        unsafe internal void OnPresenceWatcherRequestCompleted(NativeStd.SharedBlock* pRequest, clientsdk.etPresenceWatcherRequestResult eResult)
        {
            // Only the shared reference held on the request is released here
            void* pRefCount = *(void**)((byte*)pRequest + IntPtr.Size);
            if (pRefCount != null)
            {
                NativeMethods.ReleaseReference(pRefCount);
            }
        }
        #endregion

        #region Internal.Events.ServiceProviders
        internal void OnPresenceServiceAvailable()
        {
            EventHandler eventHandler;
            // The availability events carry EventArgs.Empty and no data.
            EventArgs args = EventArgs.Empty;
            eventHandler = this.PresenceServiceAvailable;

            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }

        internal void OnPresenceServiceUnavailable()
        {
            EventHandler eventHandler;
            EventArgs args = EventArgs.Empty;
            eventHandler = this.PresenceServiceUnavailable;

            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }
        #endregion

        #region Private.Members

        /// <summary>
        /// Keeps the native service share and its listener alive. When this holder is finalized,
        /// its Release invokes the listener's deleter and drops the share.
        /// </summary>
        readonly PresenceServiceSharedPointer m_pPresenceService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe PresenceService(void* pServiceSlot)
        {
            m_pPresenceService = new PresenceServiceSharedPointer(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
            // The access control list comes with one use of its control block, which its holder owns.
            uint controlBlock;
            // This has to run after m_pPresenceService is set, because the list is fetched through
            // its op_MemberSelection. The call fills controlBlock, which is then handed on to the
            // list wrapper.
            clientsdk.CPresenceAccessControlList* pList = Module1.GetPresenceAccessControlList(m_pPresenceService.op_MemberSelection(), &controlBlock);
            m_PresenceAccessControlList = new PresenceAccessControlList(pList, controlBlock);
        }
        PresenceAccessControlList m_PresenceAccessControlList;
        #endregion
        }
}
