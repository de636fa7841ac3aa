/*
 * Mirrors the native SIP client configuration: DSCP, a set of 32-bit timeouts and limits, and
 * three flags, copied in by the internal constructor and out by GetNativeConfiguration. Both
 * directions index the native struct as an array of 32-bit words: words 1 and 2 are untouched,
 * timeouts sit in words 3 to 15 and 17 to 19, and the flags are single bytes at offsets 64, 65 and
 * 66. The properties accept any value, but GetNativeConfiguration writes three of the timeouts
 * only when they fall in their allowed ranges.
 */
using System;

#pragma warning disable 1591

namespace Galdevia.ClientServices
{
    public class SipClientConfiguration
    {
        /// <summary>
        /// Each field mirrors one native word or byte; the field order doesn't follow the native
        /// layout, which places the failed-session removal timeout in word 17, before the digit
        /// timeouts.
        /// </summary>
        private UInt32 m_SignalingDscp;
        private UInt32 m_RegistrationTimeout;
        private UInt32 m_SubscriptionTimeout;
        private UInt32 m_PublishTimeout;
        private UInt32 m_SessionRefreshTimeout;
        private UInt32 m_MaxForwardLimit;
        private UInt32 m_PeriodicRingbackTimeout;
        private UInt32 m_TotalRingbackTimeout;
        private UInt32 m_WaitTimeForCallCancel;
        private UInt32 m_TransferCompletionTimeout;
        private UInt32 m_LocalVideoResponseTimeout;
        private UInt32 m_LineReservationTimeout;
        private UInt32 m_ResponseTimeout;
        private UInt32 m_FastResponseTimeout;
        /// <summary>
        /// These booleans are single bytes at native offsets 64 and 65, not full words.
        /// </summary>
        private bool m_SelectCodecBasedOnCallerPreferences;
        private bool m_ReliableProvisionalResponsesEnabled;
        private UInt32 m_InterDigitTimeout;
        private UInt32 m_NoDigitTimeout;
        /// <summary>
        /// This flag is stored at native byte 66, the third byte of word 16.
        /// </summary>
        private bool m_UseExactSIPDomainComparison;
        private UInt32 m_FailedSessionRemovalTimeout;

        /// <summary>
        /// Copies all values at once; the object keeps no link to the native struct afterwards.
        /// </summary>
        unsafe internal SipClientConfiguration(clientsdk.CSIPClientConfiguration* config)
        {
            InitializeWithNativeConfiguration(config);
        }

        /// <summary>
        /// No setter validates its input; the range checks for the digit and failed-session
        /// timeouts happen only in GetNativeConfiguration.
        /// </summary>
        public UInt32 SignalingDscp
        {
            get
            {
                return m_SignalingDscp;
            }
            set
            {
                m_SignalingDscp = value;
            }
        }
        public UInt32 RegistrationTimeout
        {
            get
            {
                return m_RegistrationTimeout;
            }
            set
            {
                m_RegistrationTimeout = value;
            }
        }
        public UInt32 SubscriptionTimeout
        {
            get
            {
                return m_SubscriptionTimeout;
            }
            set
            {
                m_SubscriptionTimeout = value;
            }
        }
        public UInt32 PublishTimeout
        {
            get
            {
                return m_PublishTimeout;
            }
            set
            {
                m_PublishTimeout = value;
            }
        }
        public UInt32 SessionRefreshTimeout
        {
            get
            {
                return m_SessionRefreshTimeout;
            }
            set
            {
                m_SessionRefreshTimeout = value;
            }
        }
        public UInt32 MaxForwardLimit
        {
            get
            {
                return m_MaxForwardLimit;
            }
            set
            {
                m_MaxForwardLimit = value;
            }
        }
        public UInt32 PeriodicRingbackTimeout
        {
            get
            {
                return m_PeriodicRingbackTimeout;
            }
            set
            {
                m_PeriodicRingbackTimeout = value;
            }
        }
        public UInt32 TotalRingbackTimeout
        {
            get
            {
                return m_TotalRingbackTimeout;
            }
            set
            {
                m_TotalRingbackTimeout = value;
            }
        }
        public UInt32 WaitTimeForCallCancel
        {
            get
            {
                return m_WaitTimeForCallCancel;
            }
            set
            {
                m_WaitTimeForCallCancel = value;
            }
        }
        public UInt32 TransferCompletionTimeout
        {
            get
            {
                return m_TransferCompletionTimeout;
            }
            set
            {
                m_TransferCompletionTimeout = value;
            }
        }
        public UInt32 LocalVideoResponseTimeout
        {
            get
            {
                return m_LocalVideoResponseTimeout;
            }
            set
            {
                m_LocalVideoResponseTimeout = value;
            }
        }
        public UInt32 LineReservationTimeout
        {
            get
            {
                return m_LineReservationTimeout;
            }
            set
            {
                m_LineReservationTimeout = value;
            }
        }
        public UInt32 ResponseTimeout
        {
            get
            {
                return m_ResponseTimeout;
            }
            set
            {
                m_ResponseTimeout = value;
            }
        }
        public UInt32 FastResponseTimeout
        {
            get
            {
                return m_FastResponseTimeout;
            }
            set
            {
                m_FastResponseTimeout = value;
            }
        }
        /// <summary>
        /// MarshalAs U1 marshals this flag as a single byte, the size it has at native offset 64.
        /// </summary>
        public bool SelectCodecBasedOnCallerPreferences
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_SelectCodecBasedOnCallerPreferences;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_SelectCodecBasedOnCallerPreferences = value;
            }
        }
        public bool ReliableProvisionalResponsesEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_ReliableProvisionalResponsesEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_ReliableProvisionalResponsesEnabled = value;
            }
        }
        /// <summary>
        /// Only values from 1 to 10 reach native memory; any other value leaves the native default
        /// in place.
        /// </summary>
        public UInt32 InterDigitTimeout
        {
            get
            {
                return m_InterDigitTimeout;
            }
            set
            {
                m_InterDigitTimeout = value;
            }
        }
        /// <summary>
        /// Only values from 1 to 60 reach native memory; any other value leaves the native default
        /// in place.
        /// </summary>
        public UInt32 NoDigitTimeout
        {
            get
            {
                return m_NoDigitTimeout;
            }
            set
            {
                m_NoDigitTimeout = value;
            }
        }
        public bool UseExactSIPDomainComparison
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_UseExactSIPDomainComparison;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_UseExactSIPDomainComparison = value;
            }
        }
        
        /// <summary>
        /// Any value is accepted here, but only 5 to 99 reaches native memory.
        /// </summary>
        public UInt32 FailedSessionRemovalTimeout
        {
            get
            {
                return m_FailedSessionRemovalTimeout;
            }
            set
            {
                m_FailedSessionRemovalTimeout = value;
            }
        }

        /// <summary>
        /// First resets the caller's struct to native defaults, so words 1 and 2, which this class
        /// doesn't model, and any timeout rejected below keep their default values. Returns the
        /// same pointer the caller passed in.
        /// </summary>
        unsafe internal clientsdk.CSIPClientConfiguration* GetNativeConfiguration(clientsdk.CSIPClientConfiguration* a)
        {

            clientsdk.DefaultWrapper.DefaultCSIPClientConfiguration(a);

            ((UInt32*)a)[0] = m_SignalingDscp;
            ((UInt32*)a)[3] = m_RegistrationTimeout;
            ((UInt32*)a)[4] = m_SubscriptionTimeout;
            ((UInt32*)a)[5] = m_PublishTimeout;
            ((UInt32*)a)[6] = m_SessionRefreshTimeout;
            ((UInt32*)a)[7] = m_MaxForwardLimit;
            ((UInt32*)a)[8] = m_PeriodicRingbackTimeout;
            ((UInt32*)a)[9] = m_TotalRingbackTimeout;
            ((UInt32*)a)[10] = m_WaitTimeForCallCancel;
            ((UInt32*)a)[11] = m_TransferCompletionTimeout;
            ((UInt32*)a)[12] = m_LocalVideoResponseTimeout;
            ((UInt32*)a)[13] = m_LineReservationTimeout;
            ((UInt32*)a)[14] = m_ResponseTimeout;
            ((UInt32*)a)[15] = m_FastResponseTimeout;

            *((bool*)(&((UInt32*)a)[16])) = m_SelectCodecBasedOnCallerPreferences;   //64
            *((bool*)(&((UInt32*)a)[16])+1) = m_ReliableProvisionalResponsesEnabled; //65


            // The inter-digit timeout is written only when it is 1 to 10: a value of 5 goes to
            // word 18 (byte 72), while 0 or 11 leaves the default there.
            UInt32 ui32InterDigitTimeout = m_InterDigitTimeout;
            if(ui32InterDigitTimeout >=1 && ui32InterDigitTimeout<= 10)
            {
                ((UInt32*)a)[18] = m_InterDigitTimeout;  //72
            }

            // The no-digit timeout must be 1 to 60, so 61 is dropped and the default stays in word
            // 19 (byte 76).
            UInt32 ui32NoDigitTimeout = m_NoDigitTimeout;
            if(ui32NoDigitTimeout >= 1 && ui32NoDigitTimeout <= 60)
            {
                ((UInt32*)a)[19] = m_NoDigitTimeout;   //76
            }

            *(((bool*)a) + 66) = m_UseExactSIPDomainComparison;     //66
            // Word 17 (byte 68) takes the failed-session removal timeout only for values 5 to 99,
            // so 4 or 100 keeps the default. Byte 66, written just above, shares word 16 with the
            // two flags at 64 and 65.
            UInt32 ui32FailedSessionRemoval = m_FailedSessionRemovalTimeout;
            if(ui32FailedSessionRemoval >= 5 && ui32FailedSessionRemoval <= 99)
            { 
                ((UInt32*)a)[17] = m_FailedSessionRemovalTimeout;  //68
            }

            return a;
        }

        /// <summary>
        /// Reads the same offsets that GetNativeConfiguration writes, with no range checks, so an
        /// out-of-range native value is kept in the managed field. The three flags are read as the
        /// single bytes at offsets 64, 65 and 66.
        /// </summary>
        unsafe private void InitializeWithNativeConfiguration(clientsdk.CSIPClientConfiguration* config)
        {
            m_SignalingDscp = ((uint*)config)[0];
            m_RegistrationTimeout = ((uint*)config)[3];
            m_SubscriptionTimeout = ((uint*)config)[4];
            m_PublishTimeout = ((uint*)config)[5];
            m_SessionRefreshTimeout = ((uint*)config)[6];
            m_MaxForwardLimit = ((uint*)config)[7];
            m_PeriodicRingbackTimeout = ((uint*)config)[8];
            m_TotalRingbackTimeout = ((uint*)config)[9];
            m_WaitTimeForCallCancel = ((uint*)config)[10];
            m_TransferCompletionTimeout = ((uint*)config)[11];
            m_LocalVideoResponseTimeout = ((uint*)config)[12];
            m_LineReservationTimeout = ((uint*)config)[13];
            m_ResponseTimeout = ((uint*)config)[14];
            m_FastResponseTimeout = ((uint*)config)[15];
            m_SelectCodecBasedOnCallerPreferences = ((*(((bool*)config) + 64)) != false);
            m_ReliableProvisionalResponsesEnabled = ((*(((bool*)config) + 65)) != false);
            m_InterDigitTimeout = ((uint*)config)[18];
            m_NoDigitTimeout = ((uint*)config)[19];
            m_UseExactSIPDomainComparison = ((*(((bool*)config) + 66))!=false);
            m_FailedSessionRemovalTimeout = ((uint*)config)[17]; 
        }
    };
}
#pragma warning restore 1591
