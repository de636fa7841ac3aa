/*
 * Each CContact operation pins the struct and passes its address to the Module1 contact functions,
 * so the answers come from the ContactState found for that address. CPresenceAccessControlList
 * works on its own state the same way: under a lock on that state, the subscribe and unsubscribe
 * pairs add or remove notification names in Subscriptions, and the policy is read from the same
 * state.
 */
using NativeClientSdk;

namespace clientsdk
{
    /// <summary>
    /// Operations of the native contact, answered from the stand-in's ContactState for the
    /// contact block (the same rules as the editable contact's, Module1.Messaging.cs).
    /// </summary>
    internal partial struct CContact
    {
        internal unsafe bool get_ExtendedContactDetailsAvailable()
        {
            // fixed pins the struct, so the address handed to Module1, and from there to
            // ContactState.For, stays valid for the whole call.
            fixed (CContact* self = &this)
            {
                return global::Module1.ContactExtendedDetailsAvailable(self);
            }
        }

        internal unsafe bool get_CanAddIMAddress()
        {
            fixed (CContact* self = &this)
            {
                // This is always true here, because ContactCanAddIMAddress only checks for null
                // and the address from fixed on this struct is never null.
                return global::Module1.ContactCanAddIMAddress(self);
            }
        }

        internal unsafe bool get_CanAddPhoneNumberOfType(etContactPhoneNumberType type)
        {
            fixed (CContact* self = &this)
            {
                // The answer is false once PhoneNumbers holds an entry whose int type equals
                // (int)type; for example, a stored number of type 2 blocks another of type 2 but
                // not one of type 3.
                return global::Module1.ContactCanAddPhoneNumberOfType(self, type);
            }
        }

        internal unsafe bool get_CanAddEmailAddressOfType(etContactEmailAddressType type)
        {
            fixed (CContact* self = &this)
            {
                return global::Module1.ContactCanAddEmailAddressOfType(self, type);
            }
        }

        internal unsafe void RemovePictureFromCache()
        {
            fixed (CContact* self = &this)
            {
                // Only the PictureCached flag is cleared; the Picture stays in the state, so a
                // later ContactCachePicture sets the flag again.
                global::Module1.ContactRemovePictureFromCache(self);
            }
        }
    }

    /// <summary>
    /// Operations of the native presence access control list: the wrapper subscribes to a
    /// notification when it gets its first handler and unsubscribes when the last one goes; the
    /// policy is the one the stand-in keeps for the list block.
    /// </summary>
    internal partial struct CPresenceAccessControlList
    {
        internal void subscribeToPresenceWatcherRequestReceived() { Subscribe("PresenceWatcherRequestReceived", true); }
        internal void unsubscribeToPresenceWatcherRequestReceived() { Subscribe("PresenceWatcherRequestReceived", false); }
        internal void subscribeToPresenceWatcherRequestCancelled() { Subscribe("PresenceWatcherRequestCancelled", true); }
        internal void unsubscribeToPresenceWatcherRequestCancelled() { Subscribe("PresenceWatcherRequestCancelled", false); }
        internal void subscribeToPresenceAccessControlRulesChanged() { Subscribe("PresenceAccessControlRulesChanged", true); }
        internal void unsubscribeToPresenceAccessControlRulesChanged() { Subscribe("PresenceAccessControlRulesChanged", false); }
        internal void subscribeToPresenceAccessControlPolicyChanged() { Subscribe("PresenceAccessControlPolicyChanged", true); }
        internal void unsubscribeToPresenceAccessControlPolicyChanged() { Subscribe("PresenceAccessControlPolicyChanged", false); }

        internal unsafe etPresenceACLPolicy getPresenceACLPolicy()
        {
            fixed (CPresenceAccessControlList* self = &this)
            {
                PresenceAccessControlListState state = PresenceAccessControlListState.For(self);
                lock (state)
                {
                    // The stored int is cast straight to etPresenceACLPolicy, under the same lock
                    // that Subscribe takes on this state.
                    return (etPresenceACLPolicy)state.Policy;
                }
            }
        }

        private unsafe void Subscribe(string notification, bool subscribe)
        {
            fixed (CPresenceAccessControlList* self = &this)
            {
                PresenceAccessControlListState state = PresenceAccessControlListState.For(self);
                lock (state)
                {
                    // A true flag records the notification name, and a false flag removes the same
                    // name from Subscriptions.
                    if (subscribe)
                    {
                        state.Subscriptions.Add(notification);
                    }
                    else
                    {
                        state.Subscriptions.Remove(notification);
                    }
                }
            }
        }
    }
}
