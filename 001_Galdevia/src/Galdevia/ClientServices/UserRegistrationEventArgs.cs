using System;
using System.Collections.Generic;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>A registration event on one signaling server.</summary>
    public class SignalingServerEventArgs : EventArgs
    {
        private readonly SignalingServer m_SignalingServer;

        public SignalingServerEventArgs(SignalingServer signalingServer)
        {
            m_SignalingServer = signalingServer;
        }

        public SignalingServer SignalingServer
        {
            get { return m_SignalingServer; }
        }
    }

    /// <summary>A signaling server group received with the provisioning information.</summary>
    public class SignalingServerGroupEventArgs : EventArgs
    {
        private readonly SignalingServerGroup m_SignalingServerGroup;

        public SignalingServerGroupEventArgs(SignalingServerGroup signalingServerGroup)
        {
            m_SignalingServerGroup = signalingServerGroup;
        }

        public SignalingServerGroup SignalingServerGroup
        {
            get { return m_SignalingServerGroup; }
        }
    }

    /// <summary>
    /// A (un)registration failure on one signaling server. The native failure holds the
    /// RegistrationError at +0, the protocol code at +4 and the protocol reason at +8.
    /// </summary>
    public class RegistrationFailureEventArgs : ProtocolEventArgs
    {
        private readonly SignalingServer m_SignalingServer;
        private readonly RegistrationError m_Error;

        internal unsafe RegistrationFailureEventArgs(SignalingServer signalingServer, IUserRegistrationListener.RegistrationFailure* failure)
            : base(*(int*)((byte*)failure + 4), Module1.STLStringToString((byte*)failure + 8), 0, null)
        {
            m_SignalingServer = signalingServer;
            m_Error = (RegistrationError)(*(int*)failure);
        }

        public SignalingServer SignalingServer
        {
            get { return m_SignalingServer; }
        }

        public RegistrationError Error
        {
            get { return m_Error; }
        }
    }

    /// <summary>Registration failed on all servers; WillRetry tells whether it is attempted again.</summary>
    public class AllRegistrationsFailureEventArgs : EventArgs
    {
        private readonly bool m_WillRetry;

        public AllRegistrationsFailureEventArgs(bool willRetry)
        {
            m_WillRetry = willRetry;
        }

        public bool WillRetry
        {
            get { return m_WillRetry; }
        }
    }

    /// <summary>A configuration reload requested by the administrator, with what changed.</summary>
    public class ReloadRequestEventArgs : EventArgs
    {
        private readonly ReloadRequestType m_Type;

        public ReloadRequestEventArgs(ReloadRequestType type)
        {
            m_Type = type;
        }

        public ReloadRequestType Type
        {
            get { return m_Type; }
        }
    }

    /// <summary>A user resource found by auto discovery: its kind and value.</summary>
    public class ResourceDiscoveryEventArgs : EventArgs
    {
        private readonly ResourceDiscoveryItemType m_ItemType;
        private readonly string m_Value;

        public ResourceDiscoveryEventArgs(ResourceDiscoveryItemType itemType, string value)
        {
            m_ItemType = itemType;
            m_Value = value;
        }

        public ResourceDiscoveryItemType ItemType
        {
            get { return m_ItemType; }
        }

        public string Value
        {
            get { return m_Value; }
        }
    }

    /// <summary>
    /// One body part of a registration response: its content type and body, copied from the
    /// native CMessageBodyPart (content type at 0, body at 24) the 8-byte item points to.
    /// </summary>
    public class MessageBodyPart
    {
        private readonly string m_ContentType;
        private readonly string m_Body;

        internal unsafe MessageBodyPart(BodyPartItem* item)
        {
            byte* part = (byte*)(*(int*)item);
            if (part != null)
            {
                m_ContentType = Module1.STLStringToString(part);
                m_Body = Module1.STLStringToString(part + 24);
            }
        }

        public string ContentType
        {
            get { return m_ContentType; }
        }

        public string Body
        {
            get { return m_Body; }
        }
    }

    /// <summary>The body parts of a registration response from one signaling server.</summary>
    public class MessageBodyPartEventArgs : EventArgs
    {
        private readonly SignalingServer m_SignalingServer;
        private readonly List<MessageBodyPart> m_BodyParts;

        public MessageBodyPartEventArgs(SignalingServer signalingServer, List<MessageBodyPart> bodyParts)
        {
            m_SignalingServer = signalingServer;
            m_BodyParts = bodyParts;
        }

        public SignalingServer SignalingServer
        {
            get { return m_SignalingServer; }
        }

        public List<MessageBodyPart> BodyParts
        {
            get { return m_BodyParts; }
        }
    }
}
