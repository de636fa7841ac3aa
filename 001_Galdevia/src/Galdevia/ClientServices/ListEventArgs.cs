using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class is a specialization of the <see cref="EventArgs"/> class for which the data passed is a List.
    /// </summary>
    /// <typeparam name="T">The underlying datatype.</typeparam>
    public class ListEventArgs<T> : EventArgs
    {
        private List<T> m_items = null;

        /// <summary>
        /// Represents the list of state data associated with the event.
        /// </summary>
        public ReadOnlyCollection<T> Values
        {
            get
            {
                // Each read copies the stored list into a new List before wrapping it, so later
                // changes to the source list do not show up in a collection that was already
                // returned. If the stored list is null, the List constructor throws
                // ArgumentNullException.
                ReadOnlyCollection<T> retVal = new List<T>(m_items).AsReadOnly();
                // Keeps this instance reachable until the copy has been made.
                GC.KeepAlive(this);
                return retVal;
            }
        }

        internal ListEventArgs(List<T> items)
        {
            this.m_items = items;
        }
    }
}
