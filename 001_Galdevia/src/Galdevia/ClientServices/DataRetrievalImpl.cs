/*
 * Keeps one retrieval's state under m_Lock and lets it move only once: from InProgress to
 * Cancelled, Completed or Failed. Delivered items are kept, and watcher events raised, only while
 * the state is still InProgress. Native callbacks enter through the three On methods, and callers
 * use Cancel, GetStatus and GetSnapshot.
 */
using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// One data retrieval started by a service: it collects the items the native side delivers
    /// (OnDataRetrievalProgress), and ends with OnDataRetrievalDone or OnDataRetrievalFailed. Each
    /// step is passed on to the watcher the retrieval was started for, if any. A cancelled
    /// retrieval ignores every later step.
    /// </summary>
    internal class DataRetrievalImpl<T, E> : IDataRetrievalImpl<T>
    {
        /// <summary>
        /// Each closed generic type has its own counter, so ids are unique only among retrievals
        /// with the same T and E; the first Increment returns 1, so ids start at 1.
        /// </summary>
        private static int s_NextRequestId;

        private readonly object m_Lock = new object();
        private readonly uint m_RequestId;
        private readonly DataRetrievalWatcher<T, E> m_Watcher;
        private readonly List<T> m_Items = new List<T>();
        private DataRetrievalStatus m_Status;

        internal DataRetrievalImpl(DataRetrievalWatcher<T, E> watcher)
        {
            m_RequestId = (uint)System.Threading.Interlocked.Increment(ref s_NextRequestId);
            m_Watcher = watcher;
            m_Status = DataRetrievalStatus.InProgress;
            if (watcher != null)
            {
                // Bind cancels any retrieval the watcher held before, so reusing a watcher drops
                // every later step of the older retrieval.
                watcher.Bind(this);
            }
        }

        public uint RequestId
        {
            get { return m_RequestId; }
        }

        internal DataRetrievalWatcher<T, E> Watcher
        {
            get { return m_Watcher; }
        }

        public void Cancel()
        {
            lock (m_Lock)
            {
                // Only an unfinished retrieval can be cancelled; a Completed or Failed status
                // stays as it is.
                if (m_Status == DataRetrievalStatus.InProgress)
                {
                    m_Status = DataRetrievalStatus.Cancelled;
                }
            }
        }

        public DataRetrievalStatus GetStatus()
        {
            lock (m_Lock) { return m_Status; }
        }

        public List<T> GetSnapshot()
        {
            // Returns a copy, so the caller can enumerate it while later progress keeps adding to
            // m_Items.
            lock (m_Lock) { return new List<T>(m_Items); }
        }

        /// <summary>
        /// Adds the delivered items and reports them to the watcher.
        /// </summary>
        internal void OnDataRetrievalProgress(List<T> items)
        {
            lock (m_Lock)
            {
                if (m_Status != DataRetrievalStatus.InProgress)
                {
                    return;
                }
                m_Items.AddRange(items);
            }
            // The watcher is called after the lock is released and gets its own copy of this
            // step's items, so a handler that changes that list leaves both the caller's list and
            // m_Items untouched.
            if (m_Watcher != null)
            {
                m_Watcher.OnCollectionChanged(new List<T>(items));
            }
        }

        internal void OnDataRetrievalDone()
        {
            lock (m_Lock)
            {
                if (m_Status != DataRetrievalStatus.InProgress)
                {
                    return;
                }
                // The status changes inside the lock, so of two end callbacks only the first
                // raises an event; for example, Done followed by Failed raises only
                // DataRetrievalDone.
                m_Status = DataRetrievalStatus.Completed;
            }
            if (m_Watcher != null)
            {
                m_Watcher.OnDone();
            }
        }

        internal void OnDataRetrievalFailed(E error)
        {
            lock (m_Lock)
            {
                if (m_Status != DataRetrievalStatus.InProgress)
                {
                    return;
                }
                m_Status = DataRetrievalStatus.Failed;
            }
            if (m_Watcher != null)
            {
                m_Watcher.OnFailed(error);
            }
        }
    }
}
