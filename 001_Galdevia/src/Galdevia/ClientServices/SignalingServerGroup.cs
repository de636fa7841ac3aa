using System;
using System.Linq;
using System.Runtime.InteropServices;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Signaling Server Group marshalling class
    /// </summary>
    public class SignalingServerGroup
    {
        private RegistrationGroup[] m_RegistrationGroups;

        internal unsafe SignalingServerGroup(CSignalingServerGroup* group)
        {
            // The registration groups are filled by the native marshalling call; no other field is
            // set.
            Module1.MarshalCSignalingServerGroup(group, ref m_RegistrationGroups);
        }

        /// <summary>
        /// Constructor for SignalingServerGroup conaining one registration group consisting of one Signaling server
        /// </summary>
        /// <param name="signalingServer"></param>
        public SignalingServerGroup(SignalingServer signalingServer)
        {
            // Wraps the server in one registration group whose simultaneous registration limit
            // keeps its default of 1.
            RegistrationGroup[] registrationGroups = new RegistrationGroup[1] 
            { 
                new RegistrationGroup(signalingServer)
            };
            m_RegistrationGroups = registrationGroups;
        }
        

        /// <summary>
        /// Constructor for SignalingServerGroup conaining multiple registration groups
        /// </summary>
        /// <param name="registrationGroups">Set of registration groups</param>
        public SignalingServerGroup(RegistrationGroup[] registrationGroups)
        {
            // Stored without copying, so later changes to the caller's array show up here.
            m_RegistrationGroups = registrationGroups;
        }
        

        /// <summary>
        /// Set of registration groups, each listing multiple signaling servers which can be 
        /// used for signaling stack fail over preference checking
        /// </summary>
        public RegistrationGroup[] RegistrationGroups
        {
            get { return m_RegistrationGroups; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            SignalingServerGroup other = obj as SignalingServerGroup;

            RegistrationGroup[] otherRegistrationGroups = other.m_RegistrationGroups;
            System.GC.KeepAlive(this);
            // The arrays are equal if both are null, both are the same instance, or both hold
            // equal registration groups in the same order.
            return m_RegistrationGroups == otherRegistrationGroups ||
                (m_RegistrationGroups != null && otherRegistrationGroups != null &&
                 m_RegistrationGroups.SequenceEqual(otherRegistrationGroups));
        }

        public override int GetHashCode()
        {
            // A null array hashes to 0; otherwise its length is used, so groups with equal
            // registration groups hash alike.
            int nRegistrationGroupsHashCode = (m_RegistrationGroups == null) ? 0 : m_RegistrationGroups.Length;
            System.GC.KeepAlive(this);
            return nRegistrationGroupsHashCode;
        }
    }
}
