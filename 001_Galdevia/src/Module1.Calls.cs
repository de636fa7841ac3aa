using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Galdevia.ClientServices;

/// <summary>
/// Module1 functions of the call area (calls, call features, agent service, call forwarding
/// information): completion-handler context cells and native field getters.
/// </summary>
internal static partial class Module1
{
    #region Completion-handler context cells

    // A context cell holds the GCHandle of a managed completion handler in its first word (see
    // ContextCellTarget and FreeContextCellHandle); the handle values fit in 32 bits, so the cells
    // written as a 4-byte int and those written as a full pointer are read alike.

    internal static unsafe Call.ReadAudioDetailsCompletionHandler GetAudioCompletionHandler(AudioContextPointer* pContext)
    {
        return ContextCellTarget(pContext) as Call.ReadAudioDetailsCompletionHandler;
    }

    internal static unsafe void ReleaseAudioContext(AudioContextPointer* pContext)
    {
        FreeContextCellHandle(pContext);
    }

    internal static unsafe Call.ReadVideoDetailsCompletionHandler GetVideoCompletionHandler(VideoContextPointer* pContext)
    {
        return ContextCellTarget(pContext) as Call.ReadVideoDetailsCompletionHandler;
    }

    internal static unsafe void ReleaseVideoContext(VideoContextPointer* pContext)
    {
        FreeContextCellHandle(pContext);
    }

    internal static unsafe Call.CallCompletionHandler GetCallCompletionHandler(CallContextPointer* pContext)
    {
        return ContextCellTarget(pContext) as Call.CallCompletionHandler;
    }

    internal static unsafe void ReleaseCallContext(CallContextPointer* pContext)
    {
        FreeContextCellHandle(pContext);
    }

    internal static unsafe CallFeatureService.AutodialUpdateCompletionHandler getContext(AutodialUpdateContext* pContext)
    {
        return ContextCellTarget(pContext) as CallFeatureService.AutodialUpdateCompletionHandler;
    }

    internal static unsafe CallFeatureService.FeatureLabelCompletionHandler getContext(FeatureLabelCompletionContext* pContext)
    {
        return ContextCellTarget(pContext) as CallFeatureService.FeatureLabelCompletionHandler;
    }

    internal static unsafe CallFeatureService.FeatureCompletionHandler getContext(FeatureCompletionContext* pContext)
    {
        return ContextCellTarget(pContext) as CallFeatureService.FeatureCompletionHandler;
    }

    internal static unsafe void removeHandle(AutodialUpdateContext* pContext)
    {
        FreeContextCellHandle(pContext);
    }

    internal static unsafe void removeHandle(FeatureLabelCompletionContext* pContext)
    {
        FreeContextCellHandle(pContext);
    }

    internal static unsafe void removeHandle(FeatureCompletionContext* pContext)
    {
        FreeContextCellHandle(pContext);
    }

    /// <summary>
    /// Returns the handler of the cell if it is a service observing handler, else null (the cell
    /// then belongs to a plain feature completion handler and is left as it is).
    /// </summary>
    internal static unsafe CallFeatureService.ServiceObservingCompletionHandler serviceObservingGetContext(ServiceObservingCompletionContext* pContext)
    {
        return ContextCellTarget(pContext) as CallFeatureService.ServiceObservingCompletionHandler;
    }

    internal static unsafe void serviceObservingRemoveHandle(ServiceObservingCompletionContext* pContext)
    {
        FreeContextCellHandle(pContext);
    }

    #endregion

    #region Native call operations (stand-in)

    /// <summary>
    /// Native transfer of a call: the call server (NativeClientSdk.CallServer.Transfer) connects
    /// the call's far end to the address, or hands it to that address's voice mail, and answers
    /// through the call's listeners (OnCallTransferProgressUpdate, then OnCallTransferSuccessful
    /// or OnCallTransferFailed). The server always completes the transfer; completeTransfer is
    /// not used.
    /// </summary>
    internal static unsafe void CallTransfer(clientsdk.ICall* call, string remoteAddress, bool toVoicemail, bool completeTransfer)
    {
        NativeClientSdk.CallServer.Transfer(call, remoteAddress, toVoicemail);
    }

    // The operations of a native call and of the native call service go to the in-process call
    // server of the stand-in (NativeClientSdk.CallServer), which answers through the listeners of
    // the calls and services.

    /// <summary>Registers the wrapper as a listener of the native call; returns the listener block.</summary>
    internal static unsafe void* CallAddListener(Call call, clientsdk.ICall* pCall)
    {
        void* listener = NativeClientSdk.NativeListeners.Create(call);
        NativeClientSdk.NativeListeners.Add(pCall, listener);
        return listener;
    }

    /// <summary>The 8-byte shared block of the native call's conference.</summary>
    internal static unsafe void* CallGetConference(clientsdk.ICall* call)
    {
        return (void*)NativeClientSdk.CallState.For(call).Conference;
    }

    internal static unsafe string CallGetRemoteAddress(clientsdk.ICall* call)
    {
        return NativeClientSdk.CallState.For(call).RemoteAddress;
    }

    internal static unsafe void CallSetRemoteAddress(clientsdk.ICall* call, string remoteAddress)
    {
        NativeClientSdk.CallState.For(call).RemoteAddress = remoteAddress ?? string.Empty;
    }

    internal static unsafe void CallStart(clientsdk.ICall* call)
    {
        NativeClientSdk.CallServer.Start(call);
    }

    internal static unsafe void CallEnd(clientsdk.ICall* call)
    {
        NativeClientSdk.CallServer.End(call);
    }

    internal static unsafe void CallAccept(clientsdk.ICall* call)
    {
        NativeClientSdk.CallServer.Accept(call);
    }

    internal static unsafe void CallIgnore(clientsdk.ICall* call)
    {
        NativeClientSdk.CallServer.Ignore(call);
    }

    internal static unsafe void CallSetHeld(clientsdk.ICall* call, bool held)
    {
        NativeClientSdk.CallServer.SetHeld(call, held);
    }

    internal static unsafe bool CallIsAudioMuted(clientsdk.ICall* call)
    {
        return NativeClientSdk.CallState.For(call).Muted;
    }

    internal static unsafe void CallMuteAudio(clientsdk.ICall* call, bool mute)
    {
        NativeClientSdk.CallServer.MuteAudio(call, mute);
    }

    internal static unsafe bool CallIsConference(clientsdk.ICall* call)
    {
        return NativeClientSdk.CallState.For(call).OnBridge;
    }

    /// <summary>
    /// Whether the far end of an incoming call offers video: the native IncomingVideoStatus
    /// value (0 unsupported, 2 supported; 1 unknown for an outgoing call).
    /// </summary>
    internal static unsafe int CallGetIncomingVideoStatus(clientsdk.ICall* call)
    {
        NativeClientSdk.CallState state = NativeClientSdk.CallState.For(call);
        if (!state.Incoming)
        {
            return (int)IncomingVideoStatus.Unknown;
        }
        return state.Peer != 0 && NativeClientSdk.CallState.For((void*)state.Peer).VideoEnabled ? (int)IncomingVideoStatus.Supported : (int)IncomingVideoStatus.Unsupported;
    }

    internal static unsafe void CallSetVideoMode(clientsdk.ICall* call, clientsdk.etVideoMode mode)
    {
        NativeClientSdk.CallServer.SetVideoMode(call, (int)mode);
    }

    internal static unsafe void CallSendDtmf(clientsdk.ICall* call, int tone)
    {
        NativeClientSdk.CallServer.SendDtmf(call, tone);
    }

    /// <summary>Resynchronises the native call log service; it answers with the whole log.</summary>
    internal static unsafe void CallLogResynchronize(clientsdk.ICallLogService* service, void* context)
    {
        NativeClientSdk.CallLogStandIn.Resynchronize(service, context);
    }

    /// <summary>A new native call of the service: the server's 8-byte shared block of it.</summary>
    internal static unsafe void* CallServiceCreateCall(void* service)
    {
        return NativeClientSdk.CallServer.CreateCall(service);
    }

    /// <summary>The service's active native call, or null.</summary>
    internal static unsafe clientsdk.ICall* CallServiceGetActiveCall(void* service)
    {
        return (clientsdk.ICall*)NativeClientSdk.CallServer.ActiveCall(service);
    }

    #endregion

    #region Native call feature service operations (stand-in)

    // The feature service answers as native callbacks (NativeDispatch.Post, on the Dispatcher of
    // its client): the capability and status reads come from its state,
    // and an invocation changes the state, completes through the first registered wrapper
    // (OnFeatureInvocationSuccess / OnFeatureInvocationFailed with the invocation's context) and
    // then reports the new status to every registered wrapper.

    private const int FeatureSendAllCalls = (int)FeatureType.SendAllCalls;
    private const int FeatureForwardAllCalls = (int)FeatureType.ForwardAllCalls;
    private const int FeatureForwardBusyNoAnswerCalls = (int)FeatureType.ForwardBusyNoAnswerCalls;
    private const int FeatureEC500 = (int)FeatureType.EC500;
    private const int FeatureAutoCallback = (int)FeatureType.AutoCallback;
    private const int FeatureEnhancedCallForwarding = (int)FeatureType.EnhancedCallForwarding;

    /// <summary>Fills the 8-byte capability record: allowed flag at +0, denial reason at +4.</summary>
    internal static unsafe void GetFeatureCapability(clientsdk.ICallFeatureService* service, int featureType, string extension, clientsdk.CCapability* capability)
    {
        NativeClientSdk.CallFeatureServiceState state = NativeClientSdk.CallFeatureServiceState.For(service);
        bool allowed;
        lock (state)
        {
            allowed = !state.DeniedFeatures.Contains(featureType);
        }
        *(byte*)capability = (byte)(allowed ? 1 : 0);
        *(int*)((byte*)capability + 4) = 0;
    }

    internal static unsafe bool IsFeatureEnabled(clientsdk.ICallFeatureService* service, int featureType, string extension)
    {
        NativeClientSdk.CallFeatureServiceState state = NativeClientSdk.CallFeatureServiceState.For(service);
        lock (state)
        {
            return state.FeatureOf(extension, featureType).Enabled;
        }
    }

    internal static unsafe string GetFeatureDestination(clientsdk.ICallFeatureService* service, int featureType, string extension)
    {
        NativeClientSdk.CallFeatureServiceState state = NativeClientSdk.CallFeatureServiceState.For(service);
        lock (state)
        {
            return state.FeatureOf(extension, featureType).Destination;
        }
    }

    internal static unsafe int GetTeamButtonCount(clientsdk.ICallFeatureService* service)
    {
        NativeClientSdk.CallFeatureServiceState state = NativeClientSdk.CallFeatureServiceState.For(service);
        lock (state)
        {
            return state.TeamButtonCount;
        }
    }

    /// <summary>
    /// Invokes a feature: action 1 (On) enables it, with the destination if one is given, action
    /// 2 (Off) disables it, action 0 invokes a one-shot feature and leaves the state as it is.
    /// </summary>
    internal static unsafe void InvokeFeature(clientsdk.ICallFeatureService* service, int featureType, int action, string extension, string destination, void* context)
    {
        NativeClientSdk.CallFeatureServiceState state = NativeClientSdk.CallFeatureServiceState.For(service);
        bool allowed;
        bool enabled;
        string newDestination;
        lock (state)
        {
            allowed = !state.DeniedFeatures.Contains(featureType);
            NativeClientSdk.CallFeatureServiceState.Feature feature = state.FeatureOf(extension, featureType);
            if (allowed)
            {
                if (action == (int)FeatureAction.On)
                {
                    feature.Enabled = true;
                    if (!string.IsNullOrEmpty(destination))
                    {
                        feature.Destination = destination;
                    }
                }
                else if (action == (int)FeatureAction.Off)
                {
                    feature.Enabled = false;
                }
            }
            enabled = feature.Enabled;
            newDestination = feature.Destination;
        }
        NativeClientSdk.NativeDispatch.Post(service, () =>
        {
            CompleteFeatureInvocation(service, allowed, context);
            if (allowed && action != (int)FeatureAction.Undefined)
            {
                ReportFeatureStatus(service, featureType, extension ?? string.Empty, enabled, newDestination);
            }
        });
    }

    /// <summary>Copies the stored enhanced call forwarding status of the extension (or an empty one).</summary>
    internal static unsafe void GetEnhancedCallForwardingStatus(clientsdk.ICallFeatureService* service, string extension, clientsdk.CEnhancedCallForwardingStatus* status)
    {
        NativeClientSdk.CallFeatureServiceState state = NativeClientSdk.CallFeatureServiceState.For(service);
        lock (state)
        {
            ulong stored;
            if (state.EnhancedCallForwarding.TryGetValue(extension ?? string.Empty, out stored))
            {
                CopyEnhancedCallForwardingStatus(status, (clientsdk.CEnhancedCallForwardingStatus*)stored);
            }
        }
    }

    /// <summary>Stores the enhanced call forwarding status of the extension and reports it.</summary>
    internal static unsafe void SetEnhancedCallForwardingStatus(clientsdk.ICallFeatureService* service, string extension, clientsdk.CEnhancedCallForwardingStatus* status, void* context)
    {
        NativeClientSdk.CallFeatureServiceState state = NativeClientSdk.CallFeatureServiceState.For(service);
        string key = extension ?? string.Empty;
        bool allowed;
        clientsdk.CEnhancedCallForwardingStatus* stored = null;
        lock (state)
        {
            allowed = !state.DeniedFeatures.Contains(FeatureEnhancedCallForwarding);
            if (allowed)
            {
                ulong block;
                if (!state.EnhancedCallForwarding.TryGetValue(key, out block))
                {
                    block = (ulong)NativeClientSdk.NativeArena.Allocate(172u);
                    state.EnhancedCallForwarding.Add(key, block);
                }
                stored = (clientsdk.CEnhancedCallForwardingStatus*)block;
                CopyEnhancedCallForwardingStatus(stored, status);
            }
        }
        NativeClientSdk.NativeDispatch.Post(service, () =>
        {
            CompleteFeatureInvocation(service, allowed, context);
            if (allowed)
            {
                bool enabled = *(int*)stored == (int)FeatureStatus.On;
                void* nativeExtension = NativeClientSdk.StdString.Create(key);
                try
                {
                    foreach (CallFeatureService wrapper in NativeClientSdk.NativeListeners.TargetsOf<CallFeatureService>(service))
                    {
                        wrapper.OnEnhancedCallForwardingStatusChanged(enabled, (NativeStd.NativeString*)nativeExtension, stored);
                    }
                }
                finally
                {
                    DestroyNativeString(nativeExtension);
                }
            }
        });
    }

    /// <summary>
    /// Destroys the six std::string members of an enhanced call forwarding status (the block
    /// itself stays).
    /// </summary>
    internal static unsafe void DestroyEnhancedCallForwardingStatus(clientsdk.CEnhancedCallForwardingStatus* status)
    {
        for (int i = 0; i < 3; i++)
        {
            byte* entry = (byte*)status + 4 + 56 * i;
            NativeClientSdk.StdString.Destroy(entry + 4);
            NativeClientSdk.StdString.Destroy(entry + 32);
        }
    }

    private static unsafe void CopyEnhancedCallForwardingStatus(clientsdk.CEnhancedCallForwardingStatus* target, clientsdk.CEnhancedCallForwardingStatus* source)
    {
        *(int*)target = *(int*)source;
        for (int i = 0; i < 3; i++)
        {
            byte* to = (byte*)target + 4 + 56 * i;
            byte* from = (byte*)source + 4 + 56 * i;
            *to = *from;
            NativeClientSdk.StdString.Copy(to + 4, from + 4);
            *(to + 28) = *(from + 28);
            NativeClientSdk.StdString.Copy(to + 32, from + 32);
        }
    }

    private static unsafe void DestroyNativeString(void* nativeString)
    {
        NativeClientSdk.StdString.Destroy(nativeString);
        NativeClientSdk.NativeArena.Free(nativeString);
    }

    /// <summary>
    /// Completes an invocation through the first registered wrapper, with a CFeatureInvocation
    /// (or a CFeatureInvocationFailure, code 1, when the service does not offer the feature)
    /// carrying the context.
    /// </summary>
    private static unsafe void CompleteFeatureInvocation(clientsdk.ICallFeatureService* service, bool allowed, void* context)
    {
        List<CallFeatureService> wrappers = NativeClientSdk.NativeListeners.TargetsOf<CallFeatureService>(service);
        if (wrappers.Count == 0)
        {
            return;
        }
        if (allowed)
        {
            clientsdk.CFeatureInvocation* invocation = (clientsdk.CFeatureInvocation*)NativeClientSdk.NativeArena.Allocate(8u);
            try
            {
                invocation->pContext = context;
                wrappers[0].OnFeatureInvocationSuccess(invocation);
            }
            finally
            {
                NativeClientSdk.NativeArena.Free(invocation);
            }
        }
        else
        {
            clientsdk.CFeatureInvocationFailure* failure = (clientsdk.CFeatureInvocationFailure*)NativeClientSdk.NativeArena.Allocate(12u);
            try
            {
                failure->pContext = context;
                failure->eFailure = 1;
                wrappers[0].OnFeatureInvocationFailed(failure);
            }
            finally
            {
                NativeClientSdk.NativeArena.Free(failure);
            }
        }
    }

    /// <summary>Raises the status callback of the feature on every registered wrapper.</summary>
    private static unsafe void ReportFeatureStatus(clientsdk.ICallFeatureService* service, int featureType, string extension, bool enabled, string destination)
    {
        List<CallFeatureService> wrappers = NativeClientSdk.NativeListeners.TargetsOf<CallFeatureService>(service);
        if (wrappers.Count == 0)
        {
            return;
        }
        void* nativeExtension = NativeClientSdk.StdString.Create(extension);
        void* nativeDestination = NativeClientSdk.StdString.Create(destination);
        try
        {
            foreach (CallFeatureService wrapper in wrappers)
            {
                switch (featureType)
                {
                    case FeatureSendAllCalls:
                        wrapper.OnSendAllCallsStatusChanged(enabled, (NativeStd.NativeString*)nativeExtension);
                        break;
                    case FeatureForwardAllCalls:
                        wrapper.OnCallForwardingStatusChanged(enabled, (NativeStd.NativeString*)nativeExtension, (NativeStd.NativeString*)nativeDestination);
                        break;
                    case FeatureForwardBusyNoAnswerCalls:
                        wrapper.OnCallForwardingBusyNoAnswerStatusChanged(enabled, (NativeStd.NativeString*)nativeExtension, (NativeStd.NativeString*)nativeDestination);
                        break;
                    case FeatureEC500:
                        wrapper.OnEC500StatusChanged(enabled);
                        break;
                    case FeatureAutoCallback:
                        wrapper.OnAutoCallbackStatusChanged(enabled);
                        break;
                }
            }
        }
        finally
        {
            DestroyNativeString(nativeExtension);
            DestroyNativeString(nativeDestination);
        }
    }

    #endregion

    #region CCallForwardingInformation getters

    /// <summary>Forwarder display name: the std::string at +0.</summary>
    internal static unsafe NativeStd.NativeString* GetForwarderDisplayName(clientsdk.CCallForwardingInformation* info)
    {
        return (NativeStd.NativeString*)info;
    }

    /// <summary>Forwarder user: the std::string at +24.</summary>
    internal static unsafe NativeStd.NativeString* GetForwarderUser(clientsdk.CCallForwardingInformation* info)
    {
        return (NativeStd.NativeString*)((byte*)info + 24);
    }

    /// <summary>Forwarding cause: the int at +48.</summary>
    internal static unsafe int GetForwardingCause(clientsdk.CCallForwardingInformation* info)
    {
        return *(int*)((byte*)info + 48);
    }

    #endregion
}

namespace clientsdk
{
    /// <summary>
    /// AgentService imports clientsdk inside its namespace, so its Module1 calls bind here.
    /// </summary>
    internal static unsafe partial class Module1
    {
        // Agent service contexts: 4-byte cells allocated with new(4); the second function of each
        // pair frees the handle and the cell.

        internal static unsafe Galdevia.ClientServices.AgentService.AgentServiceCompletionHandler AppContext_GetAgentServiceHandler(void* pContext)
        {
            return global::Module1.ContextCellTarget(pContext) as Galdevia.ClientServices.AgentService.AgentServiceCompletionHandler;
        }

        internal static unsafe void AppContext_PopAgentService(void* pContext)
        {
            global::Module1.DeleteContextCell(pContext);
        }

        internal static unsafe Galdevia.ClientServices.AgentService.AgentFeatureButtonLampCompletionHandler AppContext_GetAgentFeatureButtonLampHandler(void* pContext)
        {
            return global::Module1.ContextCellTarget(pContext) as Galdevia.ClientServices.AgentService.AgentFeatureButtonLampCompletionHandler;
        }

        internal static unsafe void AppContext_PopAgentFeatureButtonLamp(void* pContext)
        {
            global::Module1.DeleteContextCell(pContext);
        }

        internal static unsafe Galdevia.ClientServices.AgentService.SupervisorAssistCompletionHandler AppContext_GetSupervisorAssistHandler(void* pContext)
        {
            return global::Module1.ContextCellTarget(pContext) as Galdevia.ClientServices.AgentService.SupervisorAssistCompletionHandler;
        }

        internal static unsafe void AppContext_PopSupervisorAssist(void* pContext)
        {
            global::Module1.DeleteContextCell(pContext);
        }
    }
}
