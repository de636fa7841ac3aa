using System;







namespace Galdevia.ClientServices
{
    /// <summary>
    /// Represents a presence watcher
    /// </summary>
    public class PresenceWatcher
    {
        #region Public Properties

        /// <summary>
        /// The Presence Comms Address for the remote watcher.
        /// </summary>
        public string PresenceAddress
        {
            get
            {
                return m_PresenceAddress;
            }
        }

        /// <summary>
        /// The display name for the watcher; can be empty.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return m_DisplayName;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Equality for Presence Watchers.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (GetType() != obj.GetType())
            {
                return false;
            }

            PresenceWatcher wat = obj as PresenceWatcher;
            
            // Addresses are compared case-insensitively through ToLower, and DisplayName is
            // ignored. Two watchers with the same address but different names are therefore equal.
            // The GetType check keeps a derived instance from equalling a base one.
            return Object.Equals((this.m_PresenceAddress.ToLower()), (wat.m_PresenceAddress.ToLower()));
        }

        /// <summary>
        /// Hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses the same lowercased address as Equals, so equal watchers hash alike in
            // sets and dictionaries.
            return this.m_PresenceAddress.ToLower().GetHashCode();
        }

        #endregion Public Methods

        #region Private Methods

        internal unsafe PresenceWatcher(clientsdk.CPresenceWatcher* presenceWatcher)
        {
            // The native watcher holds the presence address at offset 0 and the display name at
            // offset 24.
            this.m_PresenceAddress = Module1.STLStringToString((NativeStd.NativeString*)presenceWatcher);
            this.m_DisplayName = Module1.STLStringToString((NativeStd.NativeString*)((byte*)presenceWatcher + 24));
        }


        #endregion Private Methods

        #region Private Members

        /// <summary>
        /// The Presence Comms Address for the remote watcher.
        /// </summary>
        private string m_PresenceAddress;

        /// <summary>
        /// The display name for the watcher; can be empty.
        /// </summary>
        private string m_DisplayName;

        #endregion Private Members

    }
}
