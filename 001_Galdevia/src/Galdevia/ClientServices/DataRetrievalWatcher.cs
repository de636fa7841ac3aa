using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Watches one data retrieval (conversations, contacts, search results, address validation
    /// responses...). The service that starts the retrieval binds it to this watcher; the items
    /// the retrieval delivers are reported through DataRetrievalCollectionChanged, its end
    /// through DataRetrievalDone or DataRetrievalFailed.
    /// </summary>
    /// <typeparam name="T">The type of the retrieved items.</typeparam>
    /// <typeparam name="E">The type of the failure details.</typeparam>
    public class DataRetrievalWatcher<T, E>
    {
        private readonly object m_Lock = new object();
        private IDataRetrievalImpl<T> m_pDataRetrieval;
        private EventHandler<DataCollectionChangedEventArgs<T>> m_CollectionChanged;
        private EventHandler m_Done;
        private EventHandler<E> m_Failed;

        public DataRetrievalWatcher()
        {
        }

        /// <summary>
        /// Raised with the items that a retrieval step added.
        /// </summary>
        public event EventHandler<DataCollectionChangedEventArgs<T>> DataRetrievalCollectionChanged
        {
            add { lock (m_Lock) { m_CollectionChanged += value; } }
            remove { lock (m_Lock) { m_CollectionChanged -= value; } }
        }

        /// <summary>
        /// Raised once when the retrieval has delivered all its items.
        /// </summary>
        public event EventHandler DataRetrievalDone
        {
            add { lock (m_Lock) { m_Done += value; } }
            remove { lock (m_Lock) { m_Done -= value; } }
        }

        /// <summary>
        /// Raised once when the retrieval fails.
        /// </summary>
        public event EventHandler<E> DataRetrievalFailed
        {
            add { lock (m_Lock) { m_Failed += value; } }
            remove { lock (m_Lock) { m_Failed -= value; } }
        }

        /// <summary>
        /// A copy of the items retrieved so far; empty before a retrieval is bound.
        /// </summary>
        public List<T> Snapshot
        {
            get
            {
                IDataRetrievalImpl<T> retrieval = Retrieval;
                return (retrieval != null) ? retrieval.GetSnapshot() : new List<T>();
            }
        }

        /// <summary>
        /// Cancels the bound retrieval; no event is raised for it afterwards.
        /// </summary>
        public void Cancel()
        {
            IDataRetrievalImpl<T> retrieval = Retrieval;
            if (retrieval != null)
            {
                retrieval.Cancel();
            }
        }

        internal IDataRetrievalImpl<T> Retrieval
        {
            get { lock (m_Lock) { return m_pDataRetrieval; } }
        }

        /// <summary>
        /// Binds the retrieval a service has started for this watcher. A watcher watches one
        /// retrieval at a time; binding a new one cancels the previous one.
        /// </summary>
        internal void Bind(IDataRetrievalImpl<T> retrieval)
        {
            IDataRetrievalImpl<T> previous;
            lock (m_Lock)
            {
                previous = m_pDataRetrieval;
                m_pDataRetrieval = retrieval;
            }
            if (previous != null && previous != retrieval)
            {
                previous.Cancel();
            }
        }

        internal void OnCollectionChanged(List<T> changedItems)
        {
            EventHandler<DataCollectionChangedEventArgs<T>> handler;
            lock (m_Lock) { handler = m_CollectionChanged; }
            if (handler != null)
            {
                handler(this, new DataCollectionChangedEventArgs<T>(changedItems));
            }
        }

        internal void OnDone()
        {
            EventHandler handler;
            lock (m_Lock) { handler = m_Done; }
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void OnFailed(E error)
        {
            EventHandler<E> handler;
            lock (m_Lock) { handler = m_Failed; }
            if (handler != null)
            {
                handler(this, error);
            }
        }
    }
}
