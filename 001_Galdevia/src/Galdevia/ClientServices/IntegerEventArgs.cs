/*
 * Event argument wrapping a single int, stored by the constructor and returned by Value.
 */
using System;

namespace Galdevia.ClientServices
{
    public class IntegerEventArgs : EventArgs
    {
        public IntegerEventArgs(int nValue)
        {
            m_nValue = nValue;
        }

        public int Value
        {
            get { return m_nValue; }
        }

        private int m_nValue;
    }
}
