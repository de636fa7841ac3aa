using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class represents a SignalingServer for signaling stack
    /// </summary>
    public class SignalingServer
    {
        private string m_HostName;
        private FailbackPolicy m_FailbackPolicy;
        /// <summary>
        /// May be null. The constructors store it without copying it.
        /// </summary>
        private Dictionary<TransportType, int> m_TransportTypeToPortMap;

        private string[] m_PreloadedRoutes;
        private bool m_bPermanentMemberOfRegistrationGroup = false;

        /// <summary>
        /// Constructor for a SignalingServer
        /// </summary>
        /// <param name="hostName">Name of the signaling server host, can be IP address or DNS name</param>
        /// <param name="transportTypeToPortMap">Transport type to port number mappings</param>
        /// <param name="failbackPolicy">Failback policy for failover</param>
        /// <param name="preloadedRoutes">List of destinations to pre-load into routing cache</param>
        /// <param name="permanentMemberOfRegistrationGroup">Specifies whether this signaling server
        /// is a permanent member of the registration group, thus alwys needing a connection and registration</param>
        public SignalingServer(string hostName, Dictionary<TransportType, int> transportTypeToPortMap,
            FailbackPolicy failbackPolicy, string[] preloadedRoutes, 
            [MarshalAs(UnmanagedType.U1)] bool permanentMemberOfRegistrationGroup)
        {
            m_HostName = hostName;
            m_FailbackPolicy = failbackPolicy;
            // The map and routes array are stored by reference, so later changes the caller makes
            // to them show up in this server.
            m_TransportTypeToPortMap = transportTypeToPortMap;
            m_PreloadedRoutes = preloadedRoutes;
            m_bPermanentMemberOfRegistrationGroup = permanentMemberOfRegistrationGroup;
        }

        /// <summary>
        /// Constructor for a SignalingServer which checks failover preferences
        /// </summary>
        /// <param name="transportType">Transport type to use to connect signaling.  Currently only supports TLS.</param>
        /// <param name="hostName">Name or IP address of host for the failover secondary.</param>
        /// <param name="port">Port number for the failover secondary.</param>
        /// <param name="failbackPolicy">Failback policy for failover</param>
        /// <param name="preloadedRoutes">List of destinations to pre-load into routing cache</param>
        /// <param name="permanentMemberOfRegistrationGroup">Specifies whether this server
        /// is a permanent member of the registration group, thus alwys needing a connection and registration</param>
        public SignalingServer(TransportType transportType, string hostName, int port,
            FailbackPolicy failbackPolicy, string[] preloadedRoutes,
            [MarshalAs(UnmanagedType.U1)] bool permanentMemberOfRegistrationGroup)
        {
            m_HostName = hostName;
            m_FailbackPolicy = failbackPolicy;
            m_PreloadedRoutes = preloadedRoutes;
            m_bPermanentMemberOfRegistrationGroup = permanentMemberOfRegistrationGroup;

            // A new map with exactly one entry, so the caller's transport and port cannot be
            // changed from outside afterwards.
            m_TransportTypeToPortMap = new Dictionary<TransportType, int>(1);
            m_TransportTypeToPortMap[transportType] = port;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Constructor for a SignalingServer which checks failover preferences
        /// <param name="transportType">Transport type to use to connect signaling.  Currently only supports TLS.</param>
        /// </summary>
        /// <param name="hostName">Name or IP address of host for the failover secondary.</param>
        /// <param name="port">Port number for the failover secondary.</param>
        /// <param name="failbackPolicy">Failback policy for failover</param>
        public SignalingServer(TransportType transportType, string hostName, int port,
            FailbackPolicy failbackPolicy)
        {
            m_HostName = hostName;
            m_FailbackPolicy = failbackPolicy;
            // No routes and not a permanent member; otherwise the same as the constructor above.
            m_PreloadedRoutes = null;
            m_bPermanentMemberOfRegistrationGroup = false;

            m_TransportTypeToPortMap = new Dictionary<TransportType, int>(1);
            m_TransportTypeToPortMap[transportType] = port;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Constructor for a SignalingServer which checks failover preferences on the primary
        /// (failover primary defaults to NO_FAILBACK but can be overrided by FailbackPolicyOnPrimary
        /// in the SessionManagerConfigParams).
        /// <param name="hostName">Name or IP address of host for the failover secondary.</param>
        /// </summary>
        /// <param name="failbackPolicy">Failback policy for failover</param>
        public SignalingServer(string hostName, FailbackPolicy failbackPolicy)
        {
            m_HostName = hostName;
            m_FailbackPolicy = failbackPolicy;
            // No transport or port is given, so the map stays null and TransportTypeToPortMap
            // returns null.
            m_TransportTypeToPortMap = null;
            m_PreloadedRoutes = null;
            m_bPermanentMemberOfRegistrationGroup = false;
        }

        /// <summary>
        /// Copies a native signaling server: host name at 0, failback policy at 48, the
        /// transport-to-port map at 52, the preloaded routes at 60, the permanent-member flag at 76.
        /// </summary>
        internal unsafe SignalingServer(CSignalingServer* server)
        {
            byte* native = (byte*)server;
            m_HostName = Module1.STLStringToString(native);
            m_FailbackPolicy = (FailbackPolicy)(*(int*)(native + 48));
            m_TransportTypeToPortMap = new Dictionary<TransportType, int>();
            foreach (IntPtr entry in Module1.NativeTreeValues(native + 52))
            {
                m_TransportTypeToPortMap[(TransportType)(*(int*)entry)] = *(int*)((byte*)entry + 4);
            }
            List<string> routes = new List<string>();
            foreach (IntPtr route in Module1.NativeListValues(native + 60))
            {
                routes.Add(Module1.STLStringToString((void*)route));
            }
            m_PreloadedRoutes = routes.ToArray();
            m_bPermanentMemberOfRegistrationGroup = native[76] != 0;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The name of the signaling server host, can be IP address or DNS name
        /// </summary>
        public string HostName
        {
            get { return m_HostName; }
        }

        /// <summary>
        /// Specifies whether and what type of failback should be used with this server.
        /// So if the primary is configured with NO_FAILBACK, but this server is specified as a failover primary,
        /// this server can be configured with automatic or administratively-controlled failback instead.
        /// </summary>
        public FailbackPolicy FailbackPolicy
        {
            get { return m_FailbackPolicy; }
        }

        /// <summary>
        /// Transport type to port number mappings.  May be null if transport type and port number are deemed irrelevant
        /// </summary>
        public Dictionary<TransportType, int> TransportTypeToPortMap
        {
            get { return m_TransportTypeToPortMap; }
        }

        /// <summary>
        /// List of URIs to pre-load into routing cache
        /// </summary>
        public string[] PreloadedRoutes
        {
            get { return m_PreloadedRoutes; }
        }

        /// <summary>
        /// Specifies whether this signaling server is a permanent member of the registration group, thus always 
        /// needing a connection and registration
        /// </summary>
        public bool PermanentMemberOfRegistrationGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bPermanentMemberOfRegistrationGroup; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Exact type match is required, so an instance of a derived type never equals a
            // SignalingServer.
            if (obj == null || GetType() != obj.GetType())
            {
                System.GC.KeepAlive(this);
                return false;
            }

            SignalingServer other = obj as SignalingServer;
            string strOtherHostName = other.m_HostName;
            System.Collections.Generic.Dictionary<TransportType, int> otherTransportTypeToPortMap = other.m_TransportTypeToPortMap;
            // PreloadedRoutes takes no part in equality. The maps are equal if both are null, both
            // are the same instance, or both hold the same entries.
            if (Equals(m_HostName, strOtherHostName) &&
                m_FailbackPolicy == other.m_FailbackPolicy &&
                m_bPermanentMemberOfRegistrationGroup == other.m_bPermanentMemberOfRegistrationGroup &&
                (m_TransportTypeToPortMap == otherTransportTypeToPortMap ||
                 (m_TransportTypeToPortMap != null && otherTransportTypeToPortMap != null &&
                  m_TransportTypeToPortMap.Count == otherTransportTypeToPortMap.Count &&
                  !m_TransportTypeToPortMap.Except(otherTransportTypeToPortMap).Any())))
            {
                System.GC.KeepAlive(this);
                return true;
            }
            System.GC.KeepAlive(this);
            return false;
        }

        public override int GetHashCode()
        {
            int nTransportTypeToPortMapHashCode;
            int nHostNameHashCode = m_HostName == null ? 0 : m_HostName.GetHashCode();
            // The map contributes its entry count, so maps with the same entries hash alike. A null
            // map and an empty map both contribute 0, though Equals tells them apart.
            if (m_TransportTypeToPortMap != null && m_TransportTypeToPortMap.Count > 0)
                nTransportTypeToPortMapHashCode = m_TransportTypeToPortMap.Count;
            else
                nTransportTypeToPortMapHashCode = 0;

            bool nPermanentMemberOfRegistrationGroupHashCode = m_bPermanentMemberOfRegistrationGroup;
            FailbackPolicy nFailbackPolicyHashCode = m_FailbackPolicy;

            System.GC.KeepAlive(this);
            // Each part is XORed in. A bool hashes to 1 or 0 and an int to itself, so a permanent
            // member flips the lowest bit of the result.
            return nPermanentMemberOfRegistrationGroupHashCode.GetHashCode() ^
                    nFailbackPolicyHashCode.GetHashCode() ^ 
                    nTransportTypeToPortMapHashCode.GetHashCode() ^ 
                    nHostNameHashCode;
        }
    }
}
