/*
 * Wraps a native presence access control list and turns its callbacks into .NET events. The four
 * public events form two pairs, and each pair shares one handler counter. The first handler added
 * to either event of a pair subscribes the native list to both events, and removing the last
 * handler of the pair unsubscribes both. The internal On* methods are the native callbacks; they
 * build event args and invoke a snapshot of the private delegate. Allow and block results find
 * their completion handler through a context pointer made by
 * PresenceWatcherCompletionHandlerToContextPointer and consumed once by
 * PresenceWatcherCompletionHandlerFromContextPointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Threading;

namespace Galdevia.ClientServices
{
    public class PresenceAccessControlList
    {
        #region Public.Events

        /// <summary>
        /// Shares one counter with PresenceWatcherRequestCancelled. The native subscribes for both
        /// request events run when the shared count goes from 0 to 1.
        /// </summary>
        unsafe public event EventHandler<PresenceWatcherRequestEventArgs> PresenceWatcherRequestReceived
        {
            add
            {
                // A null handler is ignored before the count changes, so it cannot trigger a
                // native subscribe.
                if (value == null)
                {
                    return;
                }
                m_PresenceWatcherRequestReceived += value;
                // No guard against a duplicate handler. It still bumps the count.
                m_nPresenceWatcherRequestEventHandlersCount += 1;

                // Example: adding a Received handler takes the count from 0 to 1 and subscribes
                // both native events. Adding a Cancelled handler then takes it to 2 with no native
                // call. Removing the Received handler gives 1, and removing the Cancelled one
                // gives 0 and unsubscribes both.
                if (m_nPresenceWatcherRequestEventHandlersCount == 1)
                {
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceWatcherRequestReceived();
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceWatcherRequestCancelled();
                }
            }
            remove
            {
                // The old delegate is kept so the method can tell whether -= removed anything.
                // Delegate.Remove hands back an equal delegate when value is null or not attached,
                // and then the count is left as it is, so it stays in step with the handlers
                // actually held.
                EventHandler<PresenceWatcherRequestEventArgs> previous = m_PresenceWatcherRequestReceived;
                m_PresenceWatcherRequestReceived -= value;
                // The count goes down only if value was actually removed.
                if (m_PresenceWatcherRequestReceived == previous)
                {
                    return;
                }
                m_nPresenceWatcherRequestEventHandlersCount -= 1;

                if (m_nPresenceWatcherRequestEventHandlersCount == 0)
                {
                    // Unsubscribes both request events, since they share the count.
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceWatcherRequestReceived();
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceWatcherRequestCancelled();
                }
            }
        }

        /// <summary>
        /// Counted together with PresenceWatcherRequestReceived. See the note there on the native
        /// subscribes.
        /// </summary>
        unsafe public event EventHandler<PresenceWatcherRequestEventArgs> PresenceWatcherRequestCancelled
        {
            add
            {
                if (value == null)
                {
                    return;
                }
                m_PresenceWatcherRequestCancelled += value;
                m_nPresenceWatcherRequestEventHandlersCount += 1;

                if (m_nPresenceWatcherRequestEventHandlersCount == 1)
                {
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceWatcherRequestReceived();
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceWatcherRequestCancelled();
                }
            }
            remove
            {
                EventHandler<PresenceWatcherRequestEventArgs> previous = m_PresenceWatcherRequestCancelled;
                m_PresenceWatcherRequestCancelled -= value;
                // Returning early when nothing was removed stops a remove of an unknown handler
                // from taking the shared count below the number of handlers still attached to
                // either event.
                if (m_PresenceWatcherRequestCancelled == previous)
                {
                    return;
                }
                m_nPresenceWatcherRequestEventHandlersCount -= 1;

                if (m_nPresenceWatcherRequestEventHandlersCount == 0)
                {
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceWatcherRequestReceived();
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceWatcherRequestCancelled();
                }
            }
        }

        /// <summary>
        /// Shares m_nPresenceAccessControlEventHandlersCount with
        /// PresenceAccessControlPolicyChanged. The first handler on either event subscribes the
        /// native list to both rule and policy changes.
        /// </summary>
        unsafe public event EventHandler<PresenceAccessControlRulesEventArgs> PresenceAccessControlRulesChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }
                m_PresenceAccessControlRulesChanged += value;
                m_nPresenceAccessControlEventHandlersCount += 1;

                if (m_nPresenceAccessControlEventHandlersCount == 1)
                {
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceAccessControlRulesChanged();
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceAccessControlPolicyChanged();
                }
            }
            remove
            {
                EventHandler<PresenceAccessControlRulesEventArgs> previous = m_PresenceAccessControlRulesChanged;
                m_PresenceAccessControlRulesChanged -= value;
                if (m_PresenceAccessControlRulesChanged == previous)
                {
                    return;
                }
                m_nPresenceAccessControlEventHandlersCount -= 1;

                // Zero means neither the rules event nor the policy event has a handler, so both
                // native subscriptions are dropped together.
                if (m_nPresenceAccessControlEventHandlersCount == 0)
                {
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceAccessControlRulesChanged();
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceAccessControlPolicyChanged();
                }
            }
        }

        /// <summary>
        /// Paired with PresenceAccessControlRulesChanged on one counter. The native subscribes for
        /// both events run when this add takes the shared count to 1.
        /// </summary>
        unsafe public event EventHandler<PresenceAccessControlPolicyEventArgs> PresenceAccessControlPolicyChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }
                m_PresenceAccessControlPolicyChanged += value;
                m_nPresenceAccessControlEventHandlersCount += 1;

                if (m_nPresenceAccessControlEventHandlersCount == 1)
                {
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceAccessControlRulesChanged();
                    m_pPresenceAccessControlList.op_MemberSelection()->subscribeToPresenceAccessControlPolicyChanged();
                }
            }
            remove
            {
                EventHandler<PresenceAccessControlPolicyEventArgs> previous = m_PresenceAccessControlPolicyChanged;
                m_PresenceAccessControlPolicyChanged -= value;
                if (m_PresenceAccessControlPolicyChanged == previous)
                {
                    return;
                }
                m_nPresenceAccessControlEventHandlersCount -= 1;

                if (m_nPresenceAccessControlEventHandlersCount == 0)
                {
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceAccessControlRulesChanged();
                    m_pPresenceAccessControlList.op_MemberSelection()->unsubscribeToPresenceAccessControlPolicyChanged();
                }
            }
        }
        #endregion

        #region Public.Delegates

        /// <summary>
        /// Called once per allow or block request: with null when the operation succeeds, or with a
        /// PresenceFailureEventArgs built from the native failure when it fails.
        /// </summary>
        public delegate void PresenceWatcherCompletionHandler(PresenceFailureEventArgs error);

        #endregion

        #region Properties

        unsafe public PresenceAccessControlListPolicy AclPolicy
        {
            get
            {
                // Each read queries the native list and is not cached. Any native value outside
                // the four known ones reads as Undefined.
                return PresenceAclPolicyFromNative(m_pPresenceAccessControlList.op_MemberSelection()->getPresenceACLPolicy());
            }
        }

        #endregion

        #region Internal.Events Members
        unsafe internal void OnPresenceWatcherRequestReceived(clientsdk.CPresenceWatcher* presenceWatcher)
        {
            EventHandler<PresenceWatcherRequestEventArgs> eventHandler;
            PresenceWatcherRequestEventArgs eventArgs = new PresenceWatcherRequestEventArgs(new PresenceWatcher(presenceWatcher));

            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot turn the invoke into a call on
            // null.
            eventHandler = this.m_PresenceWatcherRequestReceived;

            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }

        unsafe internal void OnPresenceWatcherRequestCancelled(clientsdk.CPresenceWatcher* presenceWatcher)
        {
            EventHandler<PresenceWatcherRequestEventArgs> eventHandler;
            PresenceWatcherRequestEventArgs eventArgs = new PresenceWatcherRequestEventArgs(new PresenceWatcher(presenceWatcher));

            eventHandler = this.m_PresenceWatcherRequestCancelled;

            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }

        unsafe internal void OnPresenceAccessControlPolicyChanged(clientsdk.etPresenceACLPolicy* ePolicy)
        {
            PresenceAccessControlListPolicy acPolicy;
            // Maps the native policy the same way as PresenceAclPolicyFromNative, so eConfirm
            // gives Confirm and any unknown value gives Undefined. A change to one mapping has to
            // be made in the other as well.
            switch (*ePolicy)
            {
                case clientsdk.etPresenceACLPolicy.eUndefinedPresenceACLPolicy:
                    acPolicy = PresenceAccessControlListPolicy.Undefined;
                    break;
                case clientsdk.etPresenceACLPolicy.eAllow:
                    acPolicy = PresenceAccessControlListPolicy.Allow;
                    break;
                case clientsdk.etPresenceACLPolicy.eBlock:
                    acPolicy = PresenceAccessControlListPolicy.Block;
                    break;
                case clientsdk.etPresenceACLPolicy.eConfirm:
                    acPolicy = PresenceAccessControlListPolicy.Confirm;
                    break;
                default:
                    acPolicy = PresenceAccessControlListPolicy.Undefined;
                    break;
            }

            EventHandler<PresenceAccessControlPolicyEventArgs> eventHandler;
            PresenceAccessControlPolicyEventArgs eventArgs = new PresenceAccessControlPolicyEventArgs(acPolicy);
            
            eventHandler = this.m_PresenceAccessControlPolicyChanged;

            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
        #endregion

        #region Internal.Operator.Results
        unsafe internal void OnAllowPresenceWatcherSuccessful(void* pContext)
        {
            // Reading the context frees its GCHandle and unmanaged block, so this callback
            // consumes the context. A null context yields no handler, and then nothing is called.
            PresenceWatcherCompletionHandler completionHandler = PresenceWatcherCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                // A null argument is how the handler learns that the operation succeeded.
                completionHandler(null);
            }
        }

        unsafe internal void OnAllowPresenceWatcherFailed(clientsdk.CPresenceFailure* failure, void* pContext)
        {
            PresenceWatcherCompletionHandler completionHandler = PresenceWatcherCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                // A non-null args object tells the handler the operation failed and carries the
                // native failure.
                completionHandler(new PresenceFailureEventArgs(failure));
            }
        }

        unsafe internal void OnBlockPresenceWatcherSuccessful(void* pContext)
        {
            // Same one-shot context handling as the allow callbacks.
            PresenceWatcherCompletionHandler completionHandler = PresenceWatcherCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                completionHandler(null);
            }
        }

        unsafe internal void OnBlockPresenceWatcherFailed(clientsdk.CPresenceFailure* failure, void* pContext)
        {
            PresenceWatcherCompletionHandler completionHandler = PresenceWatcherCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                completionHandler(new PresenceFailureEventArgs(failure));
            }
        }
        #endregion

        #region Private.Events
        /// <summary>
        /// Backing delegates for the public events. The custom add and remove accessors write
        /// these, and the On* callbacks read them.
        /// </summary>
        private event EventHandler<PresenceWatcherRequestEventArgs> m_PresenceWatcherRequestReceived;
        private event EventHandler<PresenceWatcherRequestEventArgs> m_PresenceWatcherRequestCancelled;
        private event EventHandler<PresenceAccessControlRulesEventArgs> m_PresenceAccessControlRulesChanged;
        private event EventHandler<PresenceAccessControlPolicyEventArgs> m_PresenceAccessControlPolicyChanged;
        #endregion

        #region Helpers.PresenceWatcherCompletionHandler
        /// <summary>
        /// Packs a completion handler into a pointer the native layer can carry: an IntPtr-sized
        /// unmanaged block holds a GCHandle to the delegate, which keeps the delegate alive while
        /// only native code refers to it. A null handler gives a null pointer. The block and the
        /// handle stay allocated until PresenceWatcherCompletionHandlerFromContextPointer reads
        /// them back.
        /// </summary>
        unsafe private void* PresenceWatcherCompletionHandlerToContextPointer(PresenceWatcherCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                // An unmanaged block holding the handle is passed as the pContext to the native call
                IntPtr* pAllocArray = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size);
                bool succeeded = false;
                try
                {
                    if (pAllocArray != null)
                    {
                        // GCHandle.Alloc makes a normal handle, which is freed only when the
                        // context is read back. A context that never comes back keeps both the
                        // delegate and the block alive.
                        IntPtr pHandle = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler));
                        *pAllocArray = pHandle;
                        succeeded = true;
                        return (void*)pAllocArray;
                    }
                    succeeded = true;
                }
                finally
                {
                    // If GCHandle.Alloc throws, succeeded is still false, so the finally frees the
                    // block and no unmanaged memory is left behind on that path.
                    if (!succeeded)
                    {
                        Marshal.FreeHGlobal((IntPtr)pAllocArray);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reverses the packing: it reads the handle from the block, takes the delegate, then frees
        /// both the handle and the block. The pointer is invalid afterwards, so each context
        /// pointer may be read back only once.
        /// </summary>
        unsafe private PresenceWatcherCompletionHandler PresenceWatcherCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                IntPtr* pAllocArray = (IntPtr*)pContext;

                IntPtr pHandle;
                pHandle = *pAllocArray;

                GCHandle handle = GCHandle.FromIntPtr(pHandle);
                // The as cast yields null if the handle target is not a completion handler, and
                // callers treat that as having no handler.
                PresenceWatcherCompletionHandler completionHandler = handle.Target as PresenceWatcherCompletionHandler;

                handle.Free();

                Marshal.FreeHGlobal((IntPtr)pAllocArray);

                return completionHandler;
            }

            return null;
        }
        #endregion

        #region Helpers.PresenceAccessControlListPolicy
        /// <summary>
        /// Maps the four native policy values one to one. Any other value becomes Undefined rather
        /// than throwing.
        /// </summary>
        static PresenceAccessControlListPolicy PresenceAclPolicyFromNative(clientsdk.etPresenceACLPolicy ePresenceACLPolicy)
        {
            switch (ePresenceACLPolicy)
            {
                case clientsdk.etPresenceACLPolicy.eUndefinedPresenceACLPolicy:
                    return PresenceAccessControlListPolicy.Undefined;
                case clientsdk.etPresenceACLPolicy.eAllow:
                    return PresenceAccessControlListPolicy.Allow;
                case clientsdk.etPresenceACLPolicy.eBlock:
                    return PresenceAccessControlListPolicy.Block;
                case clientsdk.etPresenceACLPolicy.eConfirm:
                    return PresenceAccessControlListPolicy.Confirm;
                default:
                    return PresenceAccessControlListPolicy.Undefined;
            }
        }
        #endregion

        #region Private.Members

        /// <summary>
        /// Holds the native list together with its control block for the lifetime of this object.
        /// Every subscribe, unsubscribe and policy read goes through it.
        /// </summary>
        readonly IPresenceServicePointer m_pPresenceAccessControlList;

        internal unsafe PresenceAccessControlList(clientsdk.CPresenceAccessControlList* pList, uint controlBlock)
        {
            m_pPresenceAccessControlList = new IPresenceServicePointer(pList, controlBlock);
        }
        /// <summary>
        /// Handler count for the watcher request pair, received and cancelled. It starts at zero;
        /// the native request subscriptions are made when it reaches one and dropped when it
        /// returns to zero.
        /// </summary>
        int m_nPresenceWatcherRequestEventHandlersCount;
        /// <summary>
        /// The same kind of count for the rules and policy pair.
        /// </summary>
        int m_nPresenceAccessControlEventHandlersCount;
        #endregion
    }
}
