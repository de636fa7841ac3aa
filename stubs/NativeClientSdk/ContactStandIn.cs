// Stand-in for the native client SDK (the original is not available): the values and state of
// native contacts and editable contacts, which the wrappers reach through calls rather than
// fields.
using System.Collections.Generic;

namespace NativeClientSdk
{
    /// <summary>
    /// What a native contact or editable contact keeps, keyed by its block address: its field
    /// values (strings and flags by field name, the rank, phone numbers and e-mail addresses with
    /// their native type, IM addresses with their type, the custom string lists), the presence
    /// subscription, the picture and whether it is cached, and whether extended details were
    /// fetched. An editable contact's values are those the managed side pushed last.
    /// </summary>
    internal sealed class ContactState
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<ulong, ContactState> s_states = new Dictionary<ulong, ContactState>();

        public readonly Dictionary<string, string> Strings = new Dictionary<string, string>();
        public readonly Dictionary<string, bool> Flags = new Dictionary<string, bool>();
        public double? Rank;
        public readonly List<KeyValuePair<string, int>> PhoneNumbers = new List<KeyValuePair<string, int>>();
        public readonly List<KeyValuePair<string, int>> EmailAddresses = new List<KeyValuePair<string, int>>();
        public readonly List<KeyValuePair<string, string>> IMAddresses = new List<KeyValuePair<string, string>>();
        public readonly Dictionary<string, List<string>> StringLists = new Dictionary<string, List<string>>();
        /// <summary>The provider the values come from, as a ProviderSourceType value.</summary>
        public int Source;

        public bool PresenceStarted;
        public int AccessControlBehavior;
        public byte[] Picture;
        public bool PictureCached;
        public bool ExtendedDetailsAvailable;

        /// <summary>The state of the contact block, made empty on first use.</summary>
        public static unsafe ContactState For(void* contact)
        {
            lock (s_lock)
            {
                ContactState state;
                if (!s_states.TryGetValue((ulong)contact, out state))
                {
                    state = new ContactState();
                    s_states.Add((ulong)contact, state);
                }
                return state;
            }
        }

        public static unsafe void Remove(void* contact)
        {
            lock (s_lock)
            {
                s_states.Remove((ulong)contact);
            }
        }

        /// <summary>True when the contact carries at least one value.</summary>
        public bool HasValues
        {
            get
            {
                foreach (string value in Strings.Values)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        return true;
                    }
                }
                foreach (List<string> list in StringLists.Values)
                {
                    if (list.Count > 0)
                    {
                        return true;
                    }
                }
                return PhoneNumbers.Count > 0 || EmailAddresses.Count > 0 || IMAddresses.Count > 0 || Flags.Count > 0 || Rank.HasValue;
            }
        }
    }
}

namespace NativeClientSdk
{
    /// <summary>
    /// What a native presence access control list keeps, keyed by its block address: the
    /// policy (a native etPresenceACLPolicy value, 0 undefined) and which of its notifications
    /// the wrapper has subscribed to (by notification name).
    /// </summary>
    internal sealed class PresenceAccessControlListState
    {
        private static readonly object s_lock = new object();
        private static readonly System.Collections.Generic.Dictionary<ulong, PresenceAccessControlListState> s_states = new System.Collections.Generic.Dictionary<ulong, PresenceAccessControlListState>();

        public int Policy;
        public readonly System.Collections.Generic.HashSet<string> Subscriptions = new System.Collections.Generic.HashSet<string>();

        /// <summary>The state of the list block, made empty on first use.</summary>
        public static unsafe PresenceAccessControlListState For(void* list)
        {
            lock (s_lock)
            {
                PresenceAccessControlListState state;
                if (!s_states.TryGetValue((ulong)list, out state))
                {
                    state = new PresenceAccessControlListState();
                    s_states.Add((ulong)list, state);
                }
                return state;
            }
        }
    }
}
