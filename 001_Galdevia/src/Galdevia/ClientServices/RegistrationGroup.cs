using System;
using System.Linq;
using System.Runtime.InteropServices;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class represents a RegistrationGroup for signaling stack
    /// </summary>
    public class RegistrationGroup
    {
        private SignalingServer[] m_SignalingServers;
        /// <summary>
        /// Default of 1 stays in effect for the single-server constructor.
        /// </summary>
        private int m_nSimultaneousRegistrationLimit = 1;

        internal unsafe RegistrationGroup(CRegistrationGroup* server)
        {
            // The limit is read from the native group before its servers are marshalled into the
            // array.
            m_nSimultaneousRegistrationLimit = server->m_nSimultaneousRegistrationLimit;
            Module1.MarshalCRegistrationGroup(server, ref m_SignalingServers);
        }
        
        /// <summary>
        /// Constructor for a RegistrationGroup
        /// </summary>
        /// <param name="signalingServer"></param>
        public RegistrationGroup(SignalingServer signalingServer)
        {
            m_SignalingServers = new SignalingServer[] { signalingServer };
        }


        /// <summary>
        /// Constructor for a RegistrationGroup
        /// </summary>
        /// <param name="signalingServers">Set of Signaling servers to be added to this registration group</param>
        public RegistrationGroup(SignalingServer[] signalingServers)
        {
            m_SignalingServers = signalingServers;
            // The limit equals the number of servers, so all may register at once. For example, 3
            // servers give a limit of 3. A null array throws here.
            m_nSimultaneousRegistrationLimit = (int)signalingServers.Length;
        }

        /// <summary>
        /// Constructor for a RegistrationGroup
        /// </summary>
        /// <param name="signalingServers">Set of Signaling servers to be added to this registration group</param>
        /// <param name="simultaneousRegistrationLimit">Maximum number of registrations to be 
        /// approved at once from this group.</param>
        public RegistrationGroup(SignalingServer[] signalingServers, int simultaneousRegistrationLimit)
        {
            m_SignalingServers = signalingServers;
            m_nSimultaneousRegistrationLimit = simultaneousRegistrationLimit;
        }

        /// <summary>
        /// Signaling Servers to be added to this registration group
        /// </summary>
        public SignalingServer[] SignalingServers
        {
            get { return m_SignalingServers; }
        }

        /// <summary>
        /// Maximum number of registrations to be approved at once from this group.
        /// </summary>
        public int SimultaneousRegistrationLimit
        {
            get { return m_nSimultaneousRegistrationLimit; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            RegistrationGroup other = obj as RegistrationGroup;
            SignalingServer[] otherSignalingServers = other.m_SignalingServers;
            // The arrays are equal if both are null, both are the same instance, or both hold
            // equal servers in the same order.
            if ((m_SignalingServers == otherSignalingServers ||
                 (m_SignalingServers != null && otherSignalingServers != null &&
                  m_SignalingServers.SequenceEqual(otherSignalingServers))) &&
                 m_nSimultaneousRegistrationLimit == other.m_nSimultaneousRegistrationLimit)
            {
                System.GC.KeepAlive(this);
                return true;
            }
            System.GC.KeepAlive(this);
            return false;
        }

        public override int GetHashCode()
        {
            // The hash is always 0 or 1: 1 when the servers array is set, its hash is non-zero,
            // and the limit is non-zero.
            if (m_SignalingServers != null && m_SignalingServers.GetHashCode() != 0 && m_nSimultaneousRegistrationLimit != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
