using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Arguments of a collection-changed event: the items that were added to or removed from the
    /// watched collection by this change.
    /// </summary>
    public class DataCollectionChangedEventArgs<T> : EventArgs
    {
        private readonly List<T> m_ChangedItems;

        internal DataCollectionChangedEventArgs(List<T> changedItems)
        {
            m_ChangedItems = changedItems;
        }

        /// <summary>
        /// The items this change concerns. The list belongs to the receiver.
        /// </summary>
        public List<T> ChangedItems
        {
            get { return m_ChangedItems; }
        }
    }

    /// <summary>
    /// A live set of items (participants, talkers) that raises CollectionChanged whenever items
    /// come or go. The event is raised with the owner given at construction as sender, so a
    /// subscriber of Conference.ParticipantsChanged receives the Conference.
    /// </summary>
    public class DataSetWatcher<T>
    {
        private readonly object m_Owner;
        private readonly List<T> m_Items;
        private EventHandler<DataCollectionChangedEventArgs<T>> m_CollectionChanged;

        internal DataSetWatcher(object owner)
        {
            m_Owner = owner;
            m_Items = new List<T>();
        }

        public event EventHandler<DataCollectionChangedEventArgs<T>> CollectionChanged
        {
            add { lock (m_Items) { m_CollectionChanged += value; } }
            remove { lock (m_Items) { m_CollectionChanged -= value; } }
        }

        /// <summary>
        /// A copy of the current items; later changes do not show through it.
        /// </summary>
        public List<T> Snapshot
        {
            get
            {
                lock (m_Items)
                {
                    return new List<T>(m_Items);
                }
            }
        }

        /// <summary>
        /// Adds the items and reports them to the subscribers. The handlers run outside the lock.
        /// </summary>
        internal void AddItems(List<T> items)
        {
            EventHandler<DataCollectionChangedEventArgs<T>> handler;
            lock (m_Items)
            {
                m_Items.AddRange(items);
                handler = m_CollectionChanged;
            }
            if (handler != null)
            {
                handler(m_Owner, new DataCollectionChangedEventArgs<T>(new List<T>(items)));
            }
        }

        /// <summary>
        /// Removes the items and reports those that were present to the subscribers.
        /// </summary>
        internal void RemoveItems(List<T> items)
        {
            List<T> removed = new List<T>();
            EventHandler<DataCollectionChangedEventArgs<T>> handler;
            lock (m_Items)
            {
                foreach (T item in items)
                {
                    if (m_Items.Remove(item))
                    {
                        removed.Add(item);
                    }
                }
                handler = m_CollectionChanged;
            }
            if (handler != null && removed.Count > 0)
            {
                handler(m_Owner, new DataCollectionChangedEventArgs<T>(removed));
            }
        }
    }
}
