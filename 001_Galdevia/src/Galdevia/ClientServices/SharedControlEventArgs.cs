using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// An Galdevia endpoint this client can control. The endpoint id is the first word of the
    /// native record; the six strings after it are not read here.
    /// </summary>
    public class ControllableEndpoint
    {
        private readonly int m_Id;

        internal unsafe ControllableEndpoint(clientsdk.CControllableEndpoint* endpoint)
        {
            m_Id = *(int*)endpoint;
        }

        internal int Id
        {
            get { return m_Id; }
        }
    }

    /// <summary>
    /// An endpoint that controls this client. The endpoint id is the first word of the native
    /// record.
    /// </summary>
    public class ControllingEndpoint
    {
        private readonly int m_Id;

        internal unsafe ControllingEndpoint(clientsdk.CControllingEndpoint* endpoint)
        {
            m_Id = *(int*)endpoint;
        }

        internal int Id
        {
            get { return m_Id; }
        }
    }

    /// <summary>
    /// Arguments of SharedControlService.ControllableEndpointsAvailable and
    /// ControllableEndpointsListUpdated.
    /// </summary>
    public class ControllableEndpointsUpdatedEventArgs : EventArgs
    {
        private readonly List<ControllableEndpoint> m_Endpoints;

        internal ControllableEndpointsUpdatedEventArgs(List<ControllableEndpoint> endpoints)
        {
            m_Endpoints = endpoints;
        }

        public List<ControllableEndpoint> Endpoints
        {
            get { return m_Endpoints; }
        }
    }

    /// <summary>
    /// Arguments of SharedControlService.SharedControlSessionConnected.
    /// </summary>
    public class SharedControlSessionConnectEventArgs : EventArgs
    {
        private readonly ControllableEndpoint m_Endpoint;

        internal SharedControlSessionConnectEventArgs(ControllableEndpoint endpoint)
        {
            m_Endpoint = endpoint;
        }

        public ControllableEndpoint Endpoint
        {
            get { return m_Endpoint; }
        }
    }

    /// <summary>
    /// Arguments of SharedControlService.SharedControlSessionDisconnected and
    /// SharedControlSessionSetupFailed: the endpoint and the native reason code.
    /// </summary>
    public class SharedControlSessionEventArgs : EventArgs
    {
        private readonly ControllableEndpoint m_Endpoint;
        private readonly int m_Reason;

        internal unsafe SharedControlSessionEventArgs(ControllableEndpoint endpoint, clientsdk.SharedControlReason* reason)
        {
            m_Endpoint = endpoint;
            m_Reason = (int)*reason;
        }

        public ControllableEndpoint Endpoint
        {
            get { return m_Endpoint; }
        }

        internal int Reason
        {
            get { return m_Reason; }
        }
    }

    /// <summary>
    /// Arguments of SharedControlService.RemoteControlSessionConnected.
    /// </summary>
    public class RemoteControlSessionEventArgs : EventArgs
    {
        private readonly ControllingEndpoint m_Endpoint;

        internal RemoteControlSessionEventArgs(ControllingEndpoint endpoint)
        {
            m_Endpoint = endpoint;
        }

        public ControllingEndpoint Endpoint
        {
            get { return m_Endpoint; }
        }
    }

    /// <summary>
    /// Arguments of SharedControlService.RemoteControlSessionDisconnected: the endpoint and the
    /// native reason code.
    /// </summary>
    public class RemoteControlSessionDisconnectEventArgs : EventArgs
    {
        private readonly ControllingEndpoint m_Endpoint;
        private readonly int m_Reason;

        internal unsafe RemoteControlSessionDisconnectEventArgs(ControllingEndpoint endpoint, clientsdk.SharedControlReason* reason)
        {
            m_Endpoint = endpoint;
            m_Reason = (int)*reason;
        }

        public ControllingEndpoint Endpoint
        {
            get { return m_Endpoint; }
        }

        internal int Reason
        {
            get { return m_Reason; }
        }
    }

    /// <summary>
    /// Failure handed to a SharedControlActionCompletionHandler: the native reason code.
    /// </summary>
    public class SharedControlCompletionHandlerEventArgs : EventArgs
    {
        private readonly int m_Reason;

        internal unsafe SharedControlCompletionHandlerEventArgs(clientsdk.SharedControlReason* reason)
        {
            m_Reason = (int)*reason;
        }

        internal int Reason
        {
            get { return m_Reason; }
        }
    }

    /// <summary>
    /// Failure of a collaboration request (whiteboard, library sharing, content sharing, slides):
    /// the native error code.
    /// </summary>
    public class CollaborationFailureEventArgs : EventArgs
    {
        private readonly int m_Error;

        internal unsafe CollaborationFailureEventArgs(clientsdk.CollaborationFailure* failure)
        {
            m_Error = failure->m_error;
        }

        internal int Error
        {
            get { return m_Error; }
        }
    }
}
