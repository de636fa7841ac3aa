/*
 * Wraps a native connection policy as a managed object holding ping, keep-alive, reconnect, local
 * UDP port range, maintenance-test and signaling settings, together with a SignalingServerGroup.
 * The internal constructor copies each value out of the native struct at fixed byte offsets and
 * translates the native environment code to SignalingEnvironment. The public constructors take a
 * server or a server group, and optionally an environment, and call
 * ReadDefaultsFromNativeConnectionPolicy for the rest. Equals and GetHashCode compare policies by
 * value.
 */
using System;

#pragma warning disable 1591

namespace Galdevia.ClientServices
{
    public partial class ConnectionPolicy
    {
        /// <summary>
        /// The native struct holds these as 16-bit unsigned values and they are widened to int
        /// here, so every value read from native lies in 0..65535.
        /// </summary>
        private int m_PingInterval;
        private int m_PingTimeout;
        private int m_KeepAliveInterval;
        private int m_KeepAliveCount;
        private int m_LocalUdpPortMin;
        private int m_LocalUdpPortMax;
        private UInt16 m_InitialReconnectInterval;
        private UInt16 m_MaxReconnectInterval;
        private SignalingEnvironment m_SignalingEnvironment;
        private UInt16 m_MaintenanceTestTimeout;
        private SignalingServerGroup m_SignalingServerGroup;

        /// <summary>
        /// The pointer must be valid: the server group is read at byte offset 4 and the scalar
        /// settings from 0x50 on, with no null or layout check.
        /// </summary>
        unsafe internal ConnectionPolicy(clientsdk.CConnectionPolicy* policy)
        {
            //Handle SigServerGroup 
            m_SignalingServerGroup = new SignalingServerGroup((clientsdk.CSignalingServerGroup*)((byte*)policy + 4));

            // These are consecutive UInt16 values starting at 0x50: ping interval, ping timeout,
            // keep-alive interval and count, then the initial and max reconnect intervals at 0x58
            // and 0x5A.
            m_PingInterval = (int)*((UInt16*)((byte*)policy + 0x50));
            m_PingTimeout = (int)*((UInt16*)((byte*)policy + 0x52));
            m_KeepAliveInterval = (int)*((UInt16*)((byte*)policy + 0x54));
            m_KeepAliveCount = (int)*((UInt16*)((byte*)policy + 0x56));
            m_InitialReconnectInterval = *((UInt16*)((byte*)policy + 0x58));
            m_MaxReconnectInterval = *((UInt16*)((byte*)policy + 0x5A));
            // The local UDP port range follows at 0x60 and 0x62, after the 4-byte environment
            // value at 0x5C.
            m_LocalUdpPortMin = (int)*((UInt16*)((byte*)policy + 0x60));
            m_LocalUdpPortMax = (int)*((UInt16*)((byte*)policy + 0x62));


            // The environment is read as a 32-bit int, unlike the 16-bit fields around it.
            int signalingEnvironmentIndicator = (int)*((int*)((byte*)policy + 0x5C));

            switch ((int)signalingEnvironmentIndicator)
            {
                // Any native value other than the two dialog modes, including unknown future
                // values, becomes the Galdevia environment.
                default:
                    m_SignalingEnvironment = SignalingEnvironment.Galdevia;
                break;

                case (int)clientsdk.etSignalingEnvironment.PBXSigConnTypeMultiDialog:
                    m_SignalingEnvironment = SignalingEnvironment.MultiDialog;
                break;

                case (int)clientsdk.etSignalingEnvironment.PBXSigConnTypeSingleDialog:
                    m_SignalingEnvironment = SignalingEnvironment.SingleDialog;
                break;
            }

            m_MaintenanceTestTimeout = (ushort) *((UInt16*)((byte*)policy + 0x64));

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The defaults are read first, and the server is wrapped in a new group and the
        /// environment assigned afterwards, so the object ends up holding both values the caller
        /// passed.
        /// </summary>
        public ConnectionPolicy(SignalingServer signalingServer, SignalingEnvironment signalingEnvironment)
        {
            ReadDefaultsFromNativeConnectionPolicy();

            //Set the signaling server group and environment.
            m_SignalingServerGroup = new SignalingServerGroup(signalingServer);
            m_SignalingEnvironment = signalingEnvironment;
        }

        /// <summary>
        /// Here the group is stored before ReadDefaultsFromNativeConnectionPolicy runs, unlike the
        /// single-server overload; the environment is still assigned last.
        /// </summary>
        public ConnectionPolicy(SignalingServerGroup signalingServerGroup, SignalingEnvironment signalingEnvironment)
        {
            m_SignalingServerGroup = signalingServerGroup;

            ReadDefaultsFromNativeConnectionPolicy();

            //Set the signaling environment.
            m_SignalingEnvironment = signalingEnvironment;
        }

        /// <summary>
        /// No environment is given, so m_SignalingEnvironment keeps whatever value it has after
        /// ReadDefaultsFromNativeConnectionPolicy.
        /// </summary>
        public ConnectionPolicy(SignalingServer signalingServer)
        {
            ReadDefaultsFromNativeConnectionPolicy();

            //Set the signaling server group.
            m_SignalingServerGroup = new SignalingServerGroup(signalingServer);
        }

        public ConnectionPolicy(SignalingServerGroup signalingServerGroup)
        {
            m_SignalingServerGroup = signalingServerGroup;

            ReadDefaultsFromNativeConnectionPolicy();
        }

        public SignalingServerGroup SignalingServerGroup
        {
            get
            {
                return m_SignalingServerGroup;
            }
        }

        /// <summary>
        /// None of the setters checks ranges; each value is stored as given.
        /// </summary>
        public int PingInterval
        {
            get
            {
                return m_PingInterval;
            }
            set
            {
                m_PingInterval = value;
            }
        }
        public int PingTimeout
        {
            get
            {
                return m_PingTimeout;
            }
            set
            {
                m_PingTimeout = value;
            }
        }
        public int KeepAliveInterval
        {
            get
            {
                return m_KeepAliveInterval;
            }
            set
            {
                m_KeepAliveInterval = value;
            }
        }
        public int KeepAliveCount
        {
            get
            {
                return m_KeepAliveCount;
            }
            set
            {
                m_KeepAliveCount = value;
            }
        }
        public int LocalUdpPortMin
        {
            get
            {
                return m_LocalUdpPortMin;
            }
            set
            {
                m_LocalUdpPortMin = value;
            }
        }
        public int LocalUdpPortMax
        {
            get
            {
                return m_LocalUdpPortMax;
            }
            set
            {
                m_LocalUdpPortMax = value;
            }
        }

        public UInt16 InitialReconnectInterval
        {
            get
            {
                return m_InitialReconnectInterval;
            }
            set
            {
                m_InitialReconnectInterval = value;
            }
        }
        public UInt16 MaxReconnectInterval
        {
            get
            {
                return m_MaxReconnectInterval;
            }
            set
            {
                m_MaxReconnectInterval = value;
            }
        }
        public SignalingEnvironment SignalingEnvironment
        {
            get
            {
                return m_SignalingEnvironment;
            }
            set
            {
                m_SignalingEnvironment = value;
            }
        }

        public UInt16 MaintenanceTestTimeout
        {
            get
            {
                return m_MaintenanceTestTimeout;
            }
            set
            {
                m_MaintenanceTestTimeout = value;
            }
        }
        /// <summary>
        /// Two policies are equal only when their runtime types match exactly, so a derived
        /// instance never equals a base one, and every field matches, the server group by its own
        /// Equals.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // A null or differently typed argument returns false before any field is read.
            if (obj == null || this.GetType() != obj.GetType())
            {
                GC.KeepAlive(this);
                return false;
            }
            ConnectionPolicy cp = obj as ConnectionPolicy;

            // Return true if the fields match:
            var returnValue = ((this.m_SignalingServerGroup.Equals(cp.m_SignalingServerGroup)) &&
                (this.m_PingInterval == cp.m_PingInterval) &&
                (this.m_PingTimeout == cp.m_PingTimeout) &&
                (this.m_KeepAliveInterval == cp.m_KeepAliveInterval) &&
                (this.m_KeepAliveCount == cp.m_KeepAliveCount) &&
                (this.m_InitialReconnectInterval == cp.m_InitialReconnectInterval) &&
                (this.m_MaxReconnectInterval == cp.m_MaxReconnectInterval) &&
                (this.m_LocalUdpPortMin == cp.m_LocalUdpPortMin) &&
                (this.m_LocalUdpPortMax == cp.m_LocalUdpPortMax)) &&
                (this.m_SignalingEnvironment == cp.m_SignalingEnvironment) &&
                (this.m_MaintenanceTestTimeout == cp.m_MaintenanceTestTimeout);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Values are combined with XOR, so equal values cancel: a PingInterval of 30 and a
        /// PingTimeout of 30 give 30 ^ 30 = 0, the same as both being 0. The UDP ports are left
        /// out, which still gives equal hashes for policies that Equals treats as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return SignalingEnvironment.GetHashCode() ^ SignalingServerGroup.GetHashCode() ^ MaintenanceTestTimeout ^ MaxReconnectInterval ^ InitialReconnectInterval ^ KeepAliveCount ^ KeepAliveInterval ^ PingTimeout ^ PingInterval;
        }

    };

}

#pragma warning restore 1591
