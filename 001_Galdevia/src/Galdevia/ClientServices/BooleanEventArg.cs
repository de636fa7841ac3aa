/*
 * Event argument carrying a single boolean, read back through Value; the U1 attributes marshal it
 * as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public class BooleanEventArg : EventArgs
    {
        public BooleanEventArg([MarshalAs(UnmanagedType.U1)] bool bValue)
        {
            m_bValue = bValue;
        }

        public bool Value
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bValue; }
        }

        private bool m_bValue;
    }
}
