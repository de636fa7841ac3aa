/*
 * Holds which outbound subscriptions the client sends, plus a timeout applied on disconnect, and
 * copies them to and from a native configuration struct. The internal constructor fills the fields
 * from native memory through InitializeWithNativeConfiguration. The properties let callers change
 * any field. GetNativeConfiguration writes the values back into a struct the caller supplies. Both
 * methods use the same layout, seven one-byte flags at offsets 0 to 6 and a 16-bit timeout at byte
 * offset 8, and must keep to it.
 */
using System;

#pragma warning disable 1591

namespace Galdevia.ClientServices
{
    public class OutboundSubscriptionConfiguration
    {
        /// <summary>
        /// The first flag disables all subscriptions while each of the others enables one kind; the
        /// class stores them separately and never combines them.
        /// </summary>
        private bool m_IsSendAllSubscriptionsDisabled;
        private bool m_IsSendCCSProfileSubscriptionEnabled;
        private bool m_IsSendRegistrationInfoSubscriptionEnabled;
        private bool m_IsSendDialogInfoSubscriptionEnabled;
        private bool m_IsSendFeatureStatusSubscriptionEnabled;
        private bool m_IsSendMessageSummarySubscriptionEnabled;
        private bool m_IsSendCCEliteSubscriptionEnabled;
        private UInt16 m_SubscriptionTimeoutUponDisconnect;

        /// <summary>
        /// Copies the values out of the native struct; the object keeps no reference to the
        /// pointer.
        /// </summary>
        unsafe internal OutboundSubscriptionConfiguration(clientsdk.COutboundSubscriptionConfiguration* config)
        {
            InitializeWithNativeConfiguration(config);   
        }
        /// <summary>
        /// MarshalAs U1 marshals each of these booleans as one byte, matching the one-byte flags in
        /// the native struct.
        /// </summary>
        public bool AllSubscriptionsDisabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsSendAllSubscriptionsDisabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsSendAllSubscriptionsDisabled = value;
            }
        }
        public bool CcsProfileEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsSendCCSProfileSubscriptionEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsSendCCSProfileSubscriptionEnabled = value;
            }
        }
        public bool RegistrationInfoEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsSendRegistrationInfoSubscriptionEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsSendRegistrationInfoSubscriptionEnabled = value;
            }
        }
        public bool DialogInfoEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsSendDialogInfoSubscriptionEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsSendDialogInfoSubscriptionEnabled = value;
            }
        }
        public bool FeatureStatusEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsSendFeatureStatusSubscriptionEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsSendFeatureStatusSubscriptionEnabled = value;
            }
        }
        public bool MessageSummaryEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsSendMessageSummarySubscriptionEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsSendMessageSummarySubscriptionEnabled = value;
            }
        }
        public bool CCEliteEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IsSendCCEliteSubscriptionEnabled; 
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_IsSendCCEliteSubscriptionEnabled = value;
            }
        }

        /// <summary>
        /// Any value can be stored here; the cap of 32 is applied only when the value is written to
        /// native memory.
        /// </summary>
        public UInt16 SubscriptionTimeoutUponDisconnect
        {
            get
            {
                return m_SubscriptionTimeoutUponDisconnect; ;
            }

            set
            {
                m_SubscriptionTimeoutUponDisconnect = value;
            }
        }

        /// <summary>
        /// Fills the caller's struct and returns the same pointer, so the caller owns that memory.
        /// The struct is first reset by the native default call, so bytes not written here keep
        /// whatever that call put there.
        /// </summary>
        unsafe internal clientsdk.COutboundSubscriptionConfiguration*  GetNativeConfiguration(clientsdk.COutboundSubscriptionConfiguration* a)
        {

            clientsdk.interop_COutboundSubscriptionConfigurationV2.DefaultCOutboundSubscriptionConfiguration(a);
            *((bool*)a) = m_IsSendAllSubscriptionsDisabled;  //0
            *(((bool*)a) + 1) = m_IsSendCCSProfileSubscriptionEnabled;  //1
            *(((bool*)a) + 2) = m_IsSendRegistrationInfoSubscriptionEnabled; //2
            *(((bool*)a) + 3) = m_IsSendDialogInfoSubscriptionEnabled;  //3
            *(((bool*)a) + 4) = m_IsSendFeatureStatusSubscriptionEnabled; //4
            *(((bool*)a) + 5) = m_IsSendMessageSummarySubscriptionEnabled;    //5
            *(((bool*)a) + 6) = m_IsSendCCEliteSubscriptionEnabled;  //6

            // Values above 32 are clamped: 45 is written as 32, while 32 and anything below it,
            // including 0, pass unchanged.
            if (m_SubscriptionTimeoutUponDisconnect > 32)
            {
                ((UInt16*)a)[4] = (UInt16)32;  //8
            }
            else
            {
                ((UInt16*)a)[4] = m_SubscriptionTimeoutUponDisconnect;  //8
            }
            return a; 
        }
        

        /// <summary>
        /// Reads the same offsets that GetNativeConfiguration writes, without clamping, so a native
        /// timeout above 32 is kept here until it is written back.
        /// </summary>
        unsafe private void InitializeWithNativeConfiguration(clientsdk.COutboundSubscriptionConfiguration* config)
        {
            m_IsSendAllSubscriptionsDisabled = *((bool*)config); //0
            m_IsSendCCSProfileSubscriptionEnabled = *(((bool*)config) + 1); //1
            m_IsSendRegistrationInfoSubscriptionEnabled =  *(((bool*)config) + 2); //2
            m_IsSendDialogInfoSubscriptionEnabled = *(((bool*)config) + 3); //3
            m_IsSendFeatureStatusSubscriptionEnabled = *(((bool*)config) + 4); //4
            m_IsSendMessageSummarySubscriptionEnabled = *(((bool*)config) + 5); //5
            m_IsSendCCEliteSubscriptionEnabled = *((bool*)config + 6); //6
            m_SubscriptionTimeoutUponDisconnect = *(((UInt16*)config) + 4); //8 
        }
    };
}

#pragma warning restore 1591
