/*
 * Holds whether the SIP agent is enabled, and a credential provider. Only the enabled flag comes
 * from native memory, read as the struct's first byte; the credential provider starts null and is
 * set only through its property.
 */
using System;

#pragma warning disable 1591

namespace Galdevia.ClientServices
{
    public class SipAgentConfiguration
    {
        private bool m_IsEnabled;
        private ICredentialProvider m_CredentialProvider;

        /// <summary>
        /// The pointer must be valid; only its first byte is read, as the enabled flag.
        /// </summary>
        unsafe internal SipAgentConfiguration(clientsdk.CSIPAgentConfiguration* config)
        {
            m_IsEnabled = *((bool*)config);
            GC.KeepAlive(this);
        }
        public bool IsEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsEnabled = value;
            }
        }

        public ICredentialProvider CredentialProvider
        {
            get
            {
               return m_CredentialProvider;
            }
            set
            {
                m_CredentialProvider = value;
            }
        }

        unsafe private void InitializeWithNativeConfiguration(clientsdk.CSIPAgentConfiguration* config)
        {
            m_IsEnabled = *((bool*)config);
            GC.KeepAlive(this);
        }
    };
}
#pragma warning restore 1591
