// Stands in for the C++/CLI support library's lock (msclr::lock): the decompiled code takes a
// monitor with `using (new msclr.@lock(obj))`, which this small IDisposable over Monitor provides.
using System;
using System.Threading;

namespace msclr
{
    /// <summary>
    /// Enters the monitor of the object on construction and leaves it on Dispose.
    /// </summary>
    internal sealed class @lock : IDisposable
    {
        private readonly object m_object;
        private bool m_locked;

        public @lock(object obj)
        {
            m_object = obj;
            Monitor.Enter(m_object, ref m_locked);
        }

        public void Dispose()
        {
            if (m_locked)
            {
                m_locked = false;
                Monitor.Exit(m_object);
            }
        }
    }
}
