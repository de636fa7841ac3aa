/*
 * Implements IList<T> by wrapping each member's single call on a private List<T> in a lock on that
 * list. Each call is therefore atomic on its own, but two calls in a row, such as IndexOf then
 * RemoveAt, can see the list change between them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// A list shared between the native side, which fills it, and its readers. Every operation
    /// locks m_pDataSetList, the lock the nested enumerator (DataSetImpl.17.cs) takes in MoveNext;
    /// an enumerator keeps no snapshot and sees the list as it stands at each step.
    /// </summary>
    internal partial class DataSetImpl<T> : IList<T>
    {
        /// <summary>
        /// This is also the lock object for every member here, so it must stay the one instance
        /// created in the constructor.
        /// </summary>
        private readonly List<T> m_pDataSetList;

        internal DataSetImpl()
        {
            m_pDataSetList = new List<T>();
        }

        internal DataSetImpl(IEnumerable<T> items)
        {
            // Copies the items, so later changes to the source sequence do not show here.
            m_pDataSetList = new List<T>(items);
        }

        public T this[int index]
        {
            get { lock (m_pDataSetList) { return m_pDataSetList[index]; } }
            set { lock (m_pDataSetList) { m_pDataSetList[index] = value; } }
        }

        public int Count
        {
            get { lock (m_pDataSetList) { return m_pDataSetList.Count; } }
        }

        public bool IsReadOnly
        {
            // The list is always writable: Add, Insert, Remove, Clear and the indexer all change
            // it.
            get { return false; }
        }

        public int IndexOf(T item)
        {
            lock (m_pDataSetList) { return m_pDataSetList.IndexOf(item); }
        }

        public void Insert(int index, T item)
        {
            lock (m_pDataSetList) { m_pDataSetList.Insert(index, item); }
        }

        public void RemoveAt(int index)
        {
            lock (m_pDataSetList) { m_pDataSetList.RemoveAt(index); }
        }

        public void Add(T item)
        {
            lock (m_pDataSetList) { m_pDataSetList.Add(item); }
        }

        public void Clear()
        {
            lock (m_pDataSetList) { m_pDataSetList.Clear(); }
        }

        public bool Contains(T item)
        {
            lock (m_pDataSetList) { return m_pDataSetList.Contains(item); }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // Throws as List<T>.CopyTo does when the array is null or too small from arrayIndex
            // onward.
            lock (m_pDataSetList) { m_pDataSetList.CopyTo(array, arrayIndex); }
        }

        public bool Remove(T item)
        {
            lock (m_pDataSetList) { return m_pDataSetList.Remove(item); }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Enumeration gives no consistent view; a reader that needs one can copy the items
            // first with CopyTo, which runs under a single lock.
            return new enumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new enumerator(this);
        }
    }
}
