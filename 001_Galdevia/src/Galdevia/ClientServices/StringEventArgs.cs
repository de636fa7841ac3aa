using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Event arguments carrying one string value, such as a new conference subject.
    /// </summary>
    public class StringEventArgs : EventArgs
    {
        private readonly string m_Value;

        public StringEventArgs(string value)
        {
            m_Value = value;
        }

        public string Value
        {
            get { return m_Value; }
        }
    }
}
