// Stand-in for the native client SDK's call signalling and the SIP server behind it (the
// originals are not available): an in-process call server. The users of the process are
// registered with the address user@domain of their SIP settings; a call to a registered address
// alerts that user, Accept establishes both sides, End ends both; a call to an address nobody
// registered fails. Hold, mute and DTMF change the state of the native call. A transfer has the
// call's far end call the address given and ends the transferring call; there is no voice mail
// server, so a transfer to a registered user's voice mail ends the far end's call as delivered. A
// call to the meet-me bridge address of the settings below joins the bridge's one conference (the
// bridge also calls a reinvited participant); the users the settings name have no send all calls.
// Every call is written to the call log of the users it concerns.
// Native calls are 4-byte blocks (a vtable word) in the arena, their state is the CallState kept
// in the NativeObjects table. No socket is opened.
using System;
using System.Collections.Generic;
using Galdevia.ClientServices;

namespace NativeClientSdk
{
    /// <summary>The stand-in's settings: the addresses it treats specially (README.md names them).</summary>
    internal static class CallServerSettings
    {
        /// <summary>Calls to this address (any domain) join the meet-me bridge's conference.</summary>
        public const string BridgeAddress = "meetme";

        /// <summary>Users (SIP user names) whose server does not allow send all calls.</summary>
        public static readonly string[] SendAllCallsDenied = { "nosac" };
    }

    /// <summary>The server's state of one native call (clientsdk.ICall block).</summary>
    internal sealed partial class CallState
    {
        public const int Idle = 0;
        public const int Alerting = 1;
        public const int Established = 2;
        public const int Ignored = 3;
        public const int Ended = 4;

        /// <summary>The native call service the call belongs to.</summary>
        public ulong Service;
        /// <summary>The server's own 8-byte shared block of the call, released when it ends.</summary>
        public ulong Shared;
        /// <summary>The 8-byte shared block of the call's native conference.</summary>
        public ulong Conference;
        public string RemoteAddress = string.Empty;
        public bool Incoming;
        public int Phase;
        /// <summary>The far end's native call (0 for a bridge call or none).</summary>
        public ulong Peer;
        public bool Muted;
        public bool Held;
        public bool OnBridge;
        public bool VideoEnabled;
        /// <summary>The call's open video channel (0 when none).</summary>
        public int VideoChannel;
        public readonly List<int> DtmfSent = new List<int>();
        public readonly List<int> DtmfReceived = new List<int>();
        public DateTime StartTime;
    }

    /// <summary>A native call service (ICallService block): its calls that have not ended, oldest first.</summary>
    internal sealed class CallServiceState
    {
        public readonly List<ulong> Calls = new List<ulong>();

        /// <summary>The state of the service block, made on first use.</summary>
        public static unsafe CallServiceState For(void* service)
        {
            return NativeObjects.For<CallServiceState>(service);
        }
    }

    /// <summary>The in-process call server.</summary>
    internal static unsafe class CallServer
    {
        private static readonly object s_lock = new object();

        /// <summary>
        /// The address user@domain a native object's user registers: the SIP user id and domain
        /// of its UserConfiguration; null while the user is not registered (SipRegistrar).
        /// </summary>
        public static string AddressOf(void* nativeObject)
        {
            if (!SipRegistrar.IsRegistered(NativeClients.UserOf(nativeObject)))
            {
                return null;
            }
            UserConfiguration configuration = NativeClients.ConfigurationOf(nativeObject);
            SipUserConfiguration sip = configuration == null ? null : configuration.SipUserConfiguration;
            if (sip == null || string.IsNullOrEmpty(sip.UserId))
            {
                return null;
            }
            return AddressOf(sip.UserId, sip.Domain);
        }

        /// <summary>Whether the server refuses send all calls to the user of the native object (CallServerSettings).</summary>
        public static bool SendAllCallsDenied(void* nativeObject)
        {
            UserConfiguration configuration = NativeClients.ConfigurationOf(nativeObject);
            SipUserConfiguration sip = configuration == null ? null : configuration.SipUserConfiguration;
            return sip != null && Array.IndexOf(CallServerSettings.SendAllCallsDenied, sip.UserId) >= 0;
        }

        private static string AddressOf(string user, string domain)
        {
            return string.IsNullOrEmpty(domain) ? user : user + "@" + domain;
        }

        /// <summary>The user part of an address (before '@', without a "sip:" scheme).</summary>
        public static string UserOf(string address)
        {
            string a = address ?? string.Empty;
            if (a.StartsWith("sip:", StringComparison.OrdinalIgnoreCase))
            {
                a = a.Substring(4);
            }
            int at = a.IndexOf('@');
            return at < 0 ? a : a.Substring(0, at);
        }

        /// <summary>
        /// The native call service of the user registered with the address: user@domain exactly,
        /// or a bare user name one registered user has; 0 when none.
        /// </summary>
        private static ulong Find(string address)
        {
            string a = (address ?? string.Empty).Trim();
            if (a.StartsWith("sip:", StringComparison.OrdinalIgnoreCase))
            {
                a = a.Substring(4);
            }
            foreach (IntPtr user in NativeClients.Users())
            {
                string registered = AddressOf(user.ToPointer());
                if (registered == null)
                {
                    continue;
                }
                if (string.Equals(registered, a, StringComparison.OrdinalIgnoreCase)
                    || (a.IndexOf('@') < 0 && string.Equals(UserOf(registered), a, StringComparison.OrdinalIgnoreCase)))
                {
                    return (ulong)(uint)*(int*)clientsdk.Identity.ServiceSlot((clientsdk.Identity*)user.ToPointer(), clientsdk.etUserService.CallService);
                }
            }
            return 0;
        }

        private static bool IsBridge(string address)
        {
            return string.Equals(UserOf(address).Trim(), CallServerSettings.BridgeAddress, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The state of a native call.</summary>
        public static CallState StateOf(void* call)
        {
            return CallState.For(call);
        }

        /// <summary>
        /// A new native call of the service, with its own native conference; returns the server's
        /// 8-byte shared block of the call (the wrapper takes its own share of it).
        /// </summary>
        public static void* CreateCall(void* service)
        {
            void* call = NativeArena.Allocate(4u);
            *(int*)call = 0;
            NativeDispatch.Attach(call, service);
            void* shared = NativeShared.NewBlock(call, block =>
            {
                NativeObjects.Remove((void*)block);
                NativeDispatch.Detach((void*)block);
                NativeArena.Free((void*)block);
            });
            CallState state = CallState.For(call);
            void* conference = NativeArena.Allocate(4u);
            *(int*)conference = 0;
            NativeDispatch.Attach(conference, call);
            lock (s_lock)
            {
                state.Service = (ulong)service;
                state.Shared = (ulong)shared;
                state.Conference = (ulong)NativeShared.NewBlock(conference, block =>
                {
                    NativeObjects.Remove((void*)block);
                    NativeDispatch.Detach((void*)block);
                    NativeArena.Free((void*)block);
                });
                CallServiceState.For(service).Calls.Add((ulong)call);
            }
            return shared;
        }

        /// <summary>
        /// Starts an outgoing call: to the bridge it joins the conference; to a registered user it
        /// alerts that user (a new incoming call of theirs) and the caller hears ringing; to an
        /// unknown address, or from a service that has not registered, it fails and ends.
        /// </summary>
        public static void Start(void* call)
        {
            CallState state = CallState.For(call);
            void* incoming = null;
            int failure = -1;
            bool bridge = false;
            lock (s_lock)
            {
                if (state.Phase != CallState.Idle || state.Incoming)
                {
                    return;
                }
                state.StartTime = DateTime.Now;
                string caller = AddressOf((void*)state.Service);
                ulong callee = Find(state.RemoteAddress);
                if (caller == null)
                {
                    failure = (int)clientsdk.etCallErrorCode.CALLERR_NotRegistered;
                }
                else if (IsBridge(state.RemoteAddress))
                {
                    bridge = true;
                }
                else if (callee == 0 || callee == state.Service)
                {
                    failure = (int)clientsdk.etCallErrorCode.CALLERR_UserNotFound;
                }
                else
                {
                    state.Phase = CallState.Alerting;
                    incoming = Ring(callee, call, caller);
                }
            }
            Post(call, wrapper => wrapper.OnCallStarted());
            if (failure >= 0)
            {
                Reject(call, failure);
                return;
            }
            if (bridge)
            {
                BridgeStandIn.Join(call);
                return;
            }
            Alert(incoming);
        }

        /// <summary>
        /// A new incoming call at the callee's call service, ringing from the caller's call (none
        /// when the bridge calls) with the caller's address; Alert then tells the callee. Called
        /// under the server's lock.
        /// </summary>
        private static void* Ring(ulong callee, void* caller, string callerAddress)
        {
            void* incoming = (void*)(ulong)(uint)*(int*)CreateCall((void*)callee);
            CallState state = CallState.For(incoming);
            state.Incoming = true;
            state.Phase = CallState.Alerting;
            state.RemoteAddress = callerAddress;
            state.StartTime = DateTime.Now;
            state.Peer = (ulong)caller;
            if (caller != null)
            {
                CallState.For(caller).Peer = (ulong)incoming;
            }
            return incoming;
        }

        /// <summary>The callee's call service receives the incoming call; its caller hears it ring.</summary>
        private static void Alert(void* incoming)
        {
            CallState state = CallState.For(incoming);
            void* shared = (void*)state.Shared;
            void* service = (void*)state.Service;
            void* caller = (void*)state.Peer;
            NativeDispatch.Post(service, () =>
            {
                foreach (CallService wrapper in NativeListeners.TargetsOf<CallService>(service))
                {
                    wrapper.OnIncomingCallReceived(shared);
                }
            });
            if (caller != null)
            {
                Post(caller, wrapper => wrapper.OnCallRemoteAlerting(false));
            }
        }

        /// <summary>
        /// The bridge calls the registered user with the address again (a dropped participant
        /// reinvited): a new incoming call from the bridge address, which joins the conference when
        /// accepted; nothing when no registered user has the address.
        /// </summary>
        public static void CallFromBridge(string address)
        {
            void* incoming;
            lock (s_lock)
            {
                ulong callee = Find(address);
                if (callee == 0)
                {
                    return;
                }
                incoming = Ring(callee, null, CallServerSettings.BridgeAddress);
            }
            Alert(incoming);
        }

        /// <summary>
        /// Transfers an established call's far end to the address: the far end calls it as any
        /// call of the server does (its call rings at that user, or joins the bridge's conference)
        /// and the transferring call ends. To the voice mail of the address: the stand-in has no
        /// voice mail server, so for a registered user's address the far end's call ends as
        /// delivered, with the transferring call. The transfer is reported started, then
        /// successful, or failed: for an address no registered user has with the failure a call
        /// to it gets (UserNotFound), for a call that is not established with StateMismatch.
        /// </summary>
        public static void Transfer(void* call, string address, bool toVoicemail)
        {
            CallState state = CallState.For(call);
            void* far;
            void* incoming = null;
            bool bridge = !toVoicemail && IsBridge(address);
            int failure = -1;
            lock (s_lock)
            {
                far = (void*)state.Peer;
                ulong target = Find(address);
                if (state.Phase != CallState.Established || far == null)
                {
                    failure = (int)clientsdk.etCallErrorCode.CALLERR_StateMismatch;
                }
                else if (!bridge && (target == 0 || (!toVoicemail && target == CallState.For(far).Service)))
                {
                    failure = (int)clientsdk.etCallErrorCode.CALLERR_UserNotFound;
                }
                else if (!toVoicemail)
                {
                    CallState farState = CallState.For(far);
                    state.Peer = 0;
                    farState.Peer = 0;
                    farState.RemoteAddress = address ?? string.Empty;
                    if (!bridge)
                    {
                        incoming = Ring(target, far, AddressOf((void*)farState.Service));
                    }
                }
            }
            Post(call, wrapper => wrapper.OnCallTransferProgressUpdate(clientsdk.etTransferStatus.etTransferStatusStarted));
            if (failure >= 0)
            {
                PostFailure(call, failure, (wrapper, record) => wrapper.OnCallTransferFailed(record));
                return;
            }
            Post(call, wrapper => wrapper.OnCallTransferSuccessful());
            End(call);
            if (incoming != null)
            {
                Alert(incoming);
            }
            else if (bridge)
            {
                BridgeStandIn.Join(far);
            }
        }

        /// <summary>
        /// Answers an alerting incoming call: both sides are established; a call from the bridge
        /// joins its conference.
        /// </summary>
        public static void Accept(void* call)
        {
            CallState state = CallState.For(call);
            void* peer;
            lock (s_lock)
            {
                if (!state.Incoming || (state.Phase != CallState.Alerting && state.Phase != CallState.Ignored))
                {
                    return;
                }
                peer = (void*)state.Peer;
                state.Phase = CallState.Established;
                if (peer != null)
                {
                    CallState.For(peer).Phase = CallState.Established;
                }
            }
            if (peer == null && IsBridge(state.RemoteAddress))
            {
                BridgeStandIn.Admit(call);
                return;
            }
            Post(call, wrapper => wrapper.OnCallEstablished());
            if (peer != null)
            {
                Post(peer, wrapper => wrapper.OnCallEstablished());
                if (state.VideoEnabled && CallState.For(peer).VideoEnabled)
                {
                    VideoStandIn.OpenChannels(call, peer);
                }
            }
        }

        /// <summary>Silences an alerting incoming call; the caller keeps ringing until it ends.</summary>
        public static void Ignore(void* call)
        {
            CallState state = CallState.For(call);
            lock (s_lock)
            {
                if (!state.Incoming || state.Phase != CallState.Alerting)
                {
                    return;
                }
                state.Phase = CallState.Ignored;
            }
            Post(call, wrapper => wrapper.OnCallIgnored());
        }

        /// <summary>Ends the call locally; its far end ends remotely (a bridge call leaves the bridge).</summary>
        public static void End(void* call)
        {
            CallState state = CallState.For(call);
            void* peer;
            lock (s_lock)
            {
                if (state.Phase == CallState.Ended)
                {
                    return;
                }
                peer = (void*)state.Peer;
                if (peer != null && CallState.For(peer).Phase == CallState.Ended)
                {
                    peer = null;
                }
            }
            CallState peerState = peer != null ? CallState.For(peer) : null;
            if (state.Phase != CallState.Idle)
            {
                CallLogStandIn.Record(state);
            }
            if (peerState != null)
            {
                CallLogStandIn.Record(peerState);
            }
            lock (s_lock)
            {
                state.Phase = CallState.Ended;
                if (peerState != null)
                {
                    peerState.Phase = CallState.Ended;
                }
            }
            BridgeStandIn.Leave(call);
            VideoStandIn.CloseChannel(call);
            Post(call, wrapper => wrapper.OnCallEnded(clientsdk.etEndCallReason.EC_END_CALL_REASON_LOCAL));
            if (peer != null)
            {
                VideoStandIn.CloseChannel(peer);
                Post(peer, wrapper => wrapper.OnCallEnded(clientsdk.etEndCallReason.EC_END_CALL_REASON_REMOTE));
                Finish(peer);
            }
            Finish(call);
        }

        /// <summary>
        /// Holds or retrieves an established call: the call reports Held (Unheld), its far end
        /// HeldRemotely (UnheldRemotely); a call that is not established fails the request
        /// (StateMismatch).
        /// </summary>
        public static void SetHeld(void* call, bool held)
        {
            CallState state = CallState.For(call);
            void* peer;
            bool established;
            lock (s_lock)
            {
                established = state.Phase == CallState.Established;
                if (established)
                {
                    state.Held = held;
                }
                peer = (void*)state.Peer;
            }
            if (!established)
            {
                PostFailure(call, (int)clientsdk.etCallErrorCode.CALLERR_StateMismatch, (wrapper, failure) =>
                {
                    if (held)
                    {
                        wrapper.OnCallHoldFailed(failure);
                    }
                    else
                    {
                        wrapper.OnCallUnholdFailed(failure);
                    }
                });
                return;
            }
            if (held)
            {
                Post(call, wrapper => wrapper.OnCallHeld());
            }
            else
            {
                Post(call, wrapper => wrapper.OnCallUnheld());
            }
            if (peer != null)
            {
                if (held)
                {
                    Post(peer, wrapper => wrapper.OnCallHeldRemotely());
                }
                else
                {
                    Post(peer, wrapper => wrapper.OnCallUnheldRemotely());
                }
            }
        }

        /// <summary>Mutes or unmutes the call's microphone and reports the new state.</summary>
        public static void MuteAudio(void* call, bool mute)
        {
            CallState state = CallState.For(call);
            lock (s_lock)
            {
                state.Muted = mute;
            }
            Post(call, wrapper => wrapper.OnCallAudioMuteStatusChanged(mute));
        }

        /// <summary>
        /// Sets the call's video mode (etVideoMode value): any mode but none enables video on this
        /// side; the request completes at once.
        /// </summary>
        public static void SetVideoMode(void* call, int mode)
        {
            CallState state = CallState.For(call);
            lock (s_lock)
            {
                state.VideoEnabled = mode != (int)clientsdk.etVideoMode.VIDEO_MODE_NONE;
            }
            Post(call, wrapper => wrapper.OnCallVideoModeSet((clientsdk.etVideoMode)mode));
            void* peer = (void*)state.Peer;
            if (state.VideoEnabled && peer != null && state.Phase == CallState.Established && CallState.For(peer).VideoEnabled)
            {
                VideoStandIn.OpenChannels(call, peer);
            }
        }

        /// <summary>Sends a DTMF tone (DtmfTone value) on an established call; the far end receives it.</summary>
        public static void SendDtmf(void* call, int tone)
        {
            CallState state = CallState.For(call);
            lock (s_lock)
            {
                if (state.Phase != CallState.Established)
                {
                    return;
                }
                state.DtmfSent.Add(tone);
                if (state.Peer != 0)
                {
                    CallState.For((void*)state.Peer).DtmfReceived.Add(tone);
                }
            }
        }

        /// <summary>
        /// The service's active call: its latest established call not on hold, else its latest
        /// outgoing call still ringing; null when none.
        /// </summary>
        public static void* ActiveCall(void* service)
        {
            lock (s_lock)
            {
                List<ulong> calls = CallServiceState.For(service).Calls;
                for (int i = calls.Count - 1; i >= 0; i--)
                {
                    CallState established = CallState.For((void*)calls[i]);
                    if (established.Phase == CallState.Established && !established.Held)
                    {
                        return (void*)calls[i];
                    }
                }
                for (int i = calls.Count - 1; i >= 0; i--)
                {
                    CallState state = CallState.For((void*)calls[i]);
                    if (state.Phase == CallState.Alerting && !state.Incoming)
                    {
                        return (void*)calls[i];
                    }
                }
                return null;
            }
        }

        /// <summary>Raises a callback on every wrapper of the native call, through its client's dispatcher.</summary>
        public static void Post(void* call, Action<Call> callback)
        {
            NativeDispatch.Post(call, () =>
            {
                foreach (Call wrapper in NativeListeners.TargetsOf<Call>(call))
                {
                    callback(wrapper);
                }
            });
        }

        /// <summary>A callback of a call's wrapper given a native failure record.</summary>
        private delegate void FailureCallback(Call wrapper, clientsdk.CallFailure* failure);

        /// <summary>
        /// Raises a failure callback on every wrapper of the native call, through its client's
        /// dispatcher, with a failure record of the error code (etCallErrorCode).
        /// </summary>
        private static void PostFailure(void* call, int errorCode, FailureCallback callback)
        {
            NativeDispatch.Post(call, () =>
            {
                void* failure = NativeArena.Allocate(32u);
                try
                {
                    *(int*)failure = errorCode;
                    foreach (Call wrapper in NativeListeners.TargetsOf<Call>(call))
                    {
                        callback(wrapper, (clientsdk.CallFailure*)failure);
                    }
                }
                finally
                {
                    NativeArena.Free(failure);
                }
            });
        }

        /// <summary>
        /// Ends a call the server refuses: its wrappers hear the failure (etCallErrorCode) and the
        /// end, the call is logged and forgotten.
        /// </summary>
        internal static void Reject(void* call, int errorCode)
        {
            CallState state = CallState.For(call);
            lock (s_lock)
            {
                state.Phase = CallState.Ended;
            }
            PostFailure(call, errorCode, (wrapper, failure) =>
            {
                wrapper.OnCallFailed(failure);
                wrapper.OnCallEnded(clientsdk.etEndCallReason.EC_END_CALL_REASON_REMOTE);
            });
            CallLogStandIn.Record(state);
            Finish(call);
        }

        /// <summary>Forgets an ended call: drops it from its service's calls and releases the server's share.</summary>
        internal static void Finish(void* call)
        {
            CallState state = CallState.For(call);
            ulong shared;
            ulong conference;
            lock (s_lock)
            {
                CallServiceState.For((void*)state.Service).Calls.Remove((ulong)call);
                shared = state.Shared;
                state.Shared = 0;
                conference = state.Conference;
                state.Conference = 0;
                CallState peer = state.Peer != 0 ? NativeObjects.Get<CallState>((void*)state.Peer) : null;
                if (peer != null && peer.Peer == (ulong)call)
                {
                    peer.Peer = 0;
                }
                state.Peer = 0;
            }
            void* service = (void*)state.Service;
            NativeDispatch.Post(service, () =>
            {
                foreach (CallService wrapper in NativeListeners.TargetsOf<CallService>(service))
                {
                    wrapper.OnCallRemoved(call);
                }
            });
            if (shared != 0)
            {
                NativeDispatch.Post(call, () =>
                {
                    NativeShared.Release((uint)*((int*)conference + 1));
                    NativeArena.Free((void*)conference);
                    NativeShared.Release((uint)*((int*)shared + 1));
                    NativeArena.Free((void*)shared);
                });
            }
        }
    }
}
