/*
 * Event data reporting whether a call is secure; an assembly-internal constructor sets the flag
 * once, and it is read-only afterwards.
 */
namespace Galdevia.ClientServices {
    public class CallSecureIndicationChangedEventArgs : global::System.EventArgs {
        private bool m_bIsSecure;
        
        public bool IsSecure {
            // U1 marshals the bool as a single byte at native boundaries.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                return this.m_bIsSecure;;
            }
        }

        internal CallSecureIndicationChangedEventArgs([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsSecure) {
            this.m_bIsSecure = bIsSecure;;
        }
    }
}
