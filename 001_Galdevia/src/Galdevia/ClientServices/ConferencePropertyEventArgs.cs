/*
 * Event argument reporting whether a conference property is enabled; the flag is fixed at
 * construction and marshals as a one-byte boolean.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices {
    public class ConferencePropertyEventArgs : EventArgs {
        public ConferencePropertyEventArgs([MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            m_bEnabled = enabled;
        }
        public bool Enabled { 
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                return m_bEnabled;
            }
        }
        private bool m_bEnabled;
    }
}
