using System;

using System.Collections.Generic;


using System.Runtime.InteropServices;




namespace Galdevia.ClientServices
{
    /// <summary>
    /// Shared control is a service which lets the softphone control other Galdevia endpoints.
    /// </summary>
    public class SharedControlService
    {
        #region Events

        /// <summary>
        /// An Galdevia endpoint is available for control.
        /// </summary>
        public event EventHandler<ControllableEndpointsUpdatedEventArgs> ControllableEndpointsAvailable;

        /// <summary>
        /// Some of the controllable endpoints have made changes to their capabilities.
        /// </summary>
        public event EventHandler<ControllableEndpointsUpdatedEventArgs> ControllableEndpointsListUpdated;

        /// <summary>
        /// All controllable endpoints have become unavailable.
        /// </summary>
        public event EventHandler ControllableEndpointsUnavailable;

        /// <summary>
        /// Softphone has gained control of a controllable endpoint.
        /// </summary>
        public event EventHandler<SharedControlSessionConnectEventArgs> SharedControlSessionConnected;

        /// <summary>
        /// Softphone no longer has control of a controllable endpoint.
        /// </summary>
        public event EventHandler<SharedControlSessionEventArgs> SharedControlSessionDisconnected;

        /// <summary>
        /// Could not gain control of a controllable endpoint.
        /// </summary>
        public event EventHandler<SharedControlSessionEventArgs> SharedControlSessionSetupFailed;

        /// <summary>
        /// A controlling endpoint which allows this endpoint to control it has connected.
        /// </summary>
        public event EventHandler<RemoteControlSessionEventArgs> RemoteControlSessionConnected;

        /// <summary>
        /// A controlling endpoint which allows this endpoint to control it has disconnected.
        /// </summary>
        public event EventHandler<RemoteControlSessionDisconnectEventArgs> RemoteControlSessionDisconnected;

        #endregion Events

        #region Public Members

        public delegate void SharedControlActionCompletionHandler(SharedControlCompletionHandlerEventArgs error);  

        #endregion Public Members

        #region Internal Members

        /// <summary>
        /// Build list of controllable endpoints.
        /// </summary>
        /// <param name="nativeEndpoints">Native endpoints.</param>
        /// <returns>List of controllable endpoints.</returns>
        internal unsafe List<ControllableEndpoint> BuildControllableEndpoints(NativeStd.NativeEndpointList* nativeEndpoints)
        {
            List<ControllableEndpoint> controllableEndpoints = new List<ControllableEndpoint>();
        
            // The native list is read as a begin/end pointer pair, with begin at offset 0 and end
            // at offset 4. Entries are NativeControllableEndpointSize bytes apart, so three
            // endpoints span 3 × 172 = 516 bytes. When begin equals end the loop never runs and an
            // empty list is returned.
            for (byte* pEndpoints = *(byte**)nativeEndpoints; 
                pEndpoints != *(byte**)((byte*)nativeEndpoints + 4);
                pEndpoints += NativeControllableEndpointSize)
            {
                ControllableEndpoint controllableEndpoint = new ControllableEndpoint((clientsdk.CControllableEndpoint*)pEndpoints);
                controllableEndpoints.Add(controllableEndpoint);
            }

            return controllableEndpoints;
        }

        internal unsafe void OnControllableEndpointsAvailable(NativeStd.NativeEndpointList* availableEndpoints)
        {
            // Endpoints are wrapped before the handler check, so the list is built even when
            // nobody subscribed.
            ControllableEndpointsUpdatedEventArgs e = new ControllableEndpointsUpdatedEventArgs(BuildControllableEndpoints(availableEndpoints));

            // The delegate is copied to a local so the null check and the call use the same
            // invocation list, even if a handler unsubscribes on another thread.
            EventHandler<ControllableEndpointsUpdatedEventArgs> handler = ControllableEndpointsAvailable;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal unsafe void OnControllableEndpointsListUpdated(NativeStd.NativeEndpointList* updatedEndpointsList)
        {
            ControllableEndpointsUpdatedEventArgs e = new ControllableEndpointsUpdatedEventArgs(BuildControllableEndpoints(updatedEndpointsList));

            EventHandler<ControllableEndpointsUpdatedEventArgs> handler = ControllableEndpointsListUpdated;

            if (handler != null)
            {
                handler(this, e);
            }        
        }

        internal void OnControllableEndpointsUnavailable()
        {
            EventArgs e = EventArgs.Empty;

            EventHandler handler = ControllableEndpointsUnavailable;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal unsafe void OnSharedControlSessionConnected(clientsdk.CControllableEndpoint* endpoint, void* pContext)
        {
            SharedControlSessionConnectEventArgs e = new SharedControlSessionConnectEventArgs(new ControllableEndpoint(endpoint));

            EventHandler<SharedControlSessionConnectEventArgs> handler = SharedControlSessionConnected;

            // The event is raised before the completion handler runs, so subscribers see the
            // session before the caller's completion callback does.
            if (handler != null)
            {
                handler(this, e);
            }

            // Handle the completion of the connect request.
            SharedControlActionCompletionHandler completionHandler = SharedControlActionCompletionHandlerFromContextPointer(pContext);
            // SharedControlActionCompletionHandlerFromContextPointer frees the context block, so
            // each pContext may be passed to it only once. A context delivered twice would be read
            // after it was freed.
            if (completionHandler != null)
            {
                // A null argument tells the caller the request succeeded.
                completionHandler(null);
            }
        }

        internal unsafe void OnSharedControlSessionDisconnected(clientsdk.CControllableEndpoint* endpoint, clientsdk.SharedControlReason* reason, void* pContext)
        {
            SharedControlSessionEventArgs e = new SharedControlSessionEventArgs(new ControllableEndpoint(endpoint), reason);

            EventHandler<SharedControlSessionEventArgs> handler = SharedControlSessionDisconnected;

            if (handler != null)
            {
                handler(this, e);
            }

            // Handle the completion of the disconnect request, or of a connect request
            // whose session failed after it had been set up.
            SharedControlActionCompletionHandler completionHandler = SharedControlActionCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                // SCR_Success is reported as null, the same way a connect success is. Any other
                // reason is wrapped so the caller receives it.
                if (*reason == clientsdk.SharedControlReason.SCR_Success)
                {
                    // no error
                    completionHandler(null);
                }
                else
                { 
                    // error value indicated
                    completionHandler(new SharedControlCompletionHandlerEventArgs(reason));
                }
            }
        }

        internal unsafe void OnSharedControlSessionSetupFailed(clientsdk.CControllableEndpoint* endpoint, clientsdk.SharedControlReason *reason, void* pContext)
        {
            SharedControlSessionEventArgs e = new SharedControlSessionEventArgs(new ControllableEndpoint(endpoint), reason);

            EventHandler<SharedControlSessionEventArgs> handler = SharedControlSessionSetupFailed;

            if (handler != null)
            {
                handler(this, e);
            }

            // Handle the completion of the connect request.
            SharedControlActionCompletionHandler completionHandler = SharedControlActionCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                // A setup failure always gives the completion handler a non-null argument that
                // carries the reason.
                completionHandler(new SharedControlCompletionHandlerEventArgs(reason));
            }
        }

        internal unsafe void OnRemoteControlSessionConnected(clientsdk.CControllingEndpoint* endpoint)
        {
            RemoteControlSessionEventArgs e = new RemoteControlSessionEventArgs(new ControllingEndpoint(endpoint));

            EventHandler<RemoteControlSessionEventArgs> handler = RemoteControlSessionConnected;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal unsafe void OnRemoteControlSessionDisconnected(clientsdk.CControllingEndpoint* endpoint, clientsdk.SharedControlReason* reason)
        {
            RemoteControlSessionDisconnectEventArgs e = new RemoteControlSessionDisconnectEventArgs(new ControllingEndpoint(endpoint), reason);
            EventHandler<RemoteControlSessionDisconnectEventArgs> handler = RemoteControlSessionDisconnected;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Internal Members

        #region Private Members

        /// <summary>
        /// Size of one native controllable endpoint in the endpoint list.
        /// </summary>
        private const int NativeControllableEndpointSize = 172;

        /// <summary>
        /// Shared control service instance.
        /// </summary>
        private readonly NativeSharedControlService m_pSharedControlService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe SharedControlService(void* pServiceSlot)
        {
            m_pSharedControlService = new NativeSharedControlService(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }


        /// <summary>
        /// The delegate is held by a GCHandle so it stays reachable while native code holds only a
        /// raw pointer. The handle value is stored in an unmanaged block, and the block's address
        /// is the context. A null handler gives a null context, so nothing is allocated or freed
        /// later.
        /// </summary>
        private unsafe void* SharedControlActionCompletionHandlerToContextPointer(SharedControlActionCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                void* pTempHandler = (void*)Marshal.AllocHGlobal(sizeof(void*));

                *(void**)pTempHandler = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToPointer();

                return pTempHandler;
            }

            return null;
        }

        private unsafe SharedControlActionCompletionHandler SharedControlActionCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                // This reverses SharedControlActionCompletionHandlerToContextPointer by reading
                // the handle value stored in the block.
                GCHandle hTempHandler = (GCHandle)(IntPtr) (*(void**)pContext);

                // The target must be read before Free, because a freed handle can no longer be
                // resolved.
                SharedControlActionCompletionHandler completionHandler = (SharedControlActionCompletionHandler)hTempHandler.Target;
                hTempHandler.Free();

                // After this call pContext is dangling and must not be used again.
                Marshal.FreeHGlobal((IntPtr)pContext);

                return completionHandler;
            }

            return null;
        }

        #endregion Private Members
    }
}
