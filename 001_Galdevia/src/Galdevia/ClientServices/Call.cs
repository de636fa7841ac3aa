/*
 * Wraps a native call object for managed code. Native notifications arrive in the internal OnCall
 * methods, which raise the matching public event and then complete any pending caller handler for
 * that operation. Most one-shot handlers live in private fields and are taken and cleared under
 * m_SyncLock before they run, so a success callback and a failure callback for the same request
 * cannot both reach the same handler. Collaboration requests carry their handler in a native
 * context block that pins the delegate with a GCHandle and is freed when the reply is unpacked.
 * Static mappers translate enums between the native layer and the public API, each with its own
 * fallback for unrecognised values. BuildVideoChannels walks a native array to produce the list
 * exposed through VideoChannels.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class Call
    {
        private Conference m_Conference;
        /// <summary>
        /// Returns the stored conference reference as it stands, null included, with no locking and
        /// no GC.KeepAlive, unlike VideoChannels below.
        /// </summary>
        public Conference Conference
        {
            get
            {
                return m_Conference;
            }
        }

        /// <summary>
        /// Forwards to the three-argument overload with true as the middle argument, so this entry
        /// point and the longer one share one implementation; callers wanting the other flag value
        /// must call the overload directly.
        /// </summary>
        public void Transfer(String remoteAddress, TransferStatusHandler transferStatusHandler)
        {
            this.Transfer(remoteAddress, true, transferStatusHandler);
        }

        /// <summary>
        /// Same forwarding as Transfer, passing true to the three-argument voicemail overload so
        /// both entry points share one implementation.
        /// </summary>
        public void TransferToVoicemail(String remoteAddress, TransferStatusHandler transferStatusHandler)
        {
            this.TransferToVoicemail(remoteAddress, true, transferStatusHandler);
        }

        /// <summary>
        /// Replaced with a new list by UpdateVideoChannels and OnCallVideoChannelsUpdated rather
        /// than edited in place, which is what lets readers of VideoChannels keep a stable
        /// snapshot.
        /// </summary>
        private List<VideoChannel> m_VideoChannels;
        public ReadOnlyCollection<VideoChannel> VideoChannels
        {
            get
            {
                // AsReadOnly wraps the list that is current at this moment. Updates assign a new
                // list instead of changing this one, so a collection returned earlier keeps
                // showing the channels from before any later update, and callers must read the
                // property again to see new channels.
                ReadOnlyCollection<VideoChannel> videoChannels = m_VideoChannels.AsReadOnly();
                // Keeps this Call reachable until the wrapper has been created, so the object
                // cannot be collected partway through the getter.
                GC.KeepAlive(this);
                return videoChannels;
            }
        }

        /// <summary>
        /// Maps the three public call types one to one. Any other value, including an integer cast
        /// to CallType that lies outside the enum, falls back to the default registered-service
        /// type instead of throwing, so an unsupported type silently becomes an ordinary registered
        /// call.
        /// </summary>
        internal static clientsdk.etCallType GetNativeCallType(CallType type)
        {
            switch (type)
            {
                case CallType.CallTypeDefaultRegisteredService:
                    return clientsdk.etCallType.etCallTypeDefaultRegisteredService;
                case CallType.CallTypeHttpMeetMe:
                    return clientsdk.etCallType.etCallTypeHttpMeetMe;
                case CallType.CallTypeHttpGuestWithAuthorizationToken:
                    return clientsdk.etCallType.etCallTypeHttpGuestWithAuthorizationToken;

                default:
                    return clientsdk.etCallType.etCallTypeDefaultRegisteredService;
            }
        }

        /// <summary>
        /// Rebuilds and replaces the cached list without raising VideoChannelsUpdated.
        /// OnCallVideoChannelsUpdated makes the same replacement and also notifies subscribers, so
        /// choose between them by whether listeners should hear of the change.
        /// </summary>
        internal unsafe void UpdateVideoChannels(NativeStd.NativeVideoChannelArray* nativeVideoChannels)
        {
            m_VideoChannels = BuildVideoChannels(nativeVideoChannels);
        }

        /// <summary>
        /// Builds one VideoChannel per native element by treating the first eight bytes of the
        /// native array as two 32-bit integers: iteration starts at the first value and stops when
        /// it equals the second, stepping 36 bytes per element. For example, values 1000 and 1072
        /// give channels at 1000 and 1036, while equal values give an empty list.
        /// </summary>
        internal unsafe List<VideoChannel> BuildVideoChannels(NativeStd.NativeVideoChannelArray* nativeVideoChannels)
        {
            var videoChannels = new List<VideoChannel>();

            int VideoChannelOffset = *(int *)(nativeVideoChannels);
            // The stop value is read again from offset 4 on every pass and the loop only ends on
            // exact equality, so the gap between the two values has to be a whole multiple of 36
            // for iteration to stop.
            for (; VideoChannelOffset != *(int *)((byte*)nativeVideoChannels + 4); VideoChannelOffset += 36)
            {
                // Turns the current integer back into a pointer to the native channel type and
                // hands it to the managed wrapper's constructor.
                var videoChannel = new VideoChannel((clientsdk.media.CVideoChannel*)VideoChannelOffset);
                videoChannels.Add(videoChannel);
            }

            // Keeps this Call reachable until the whole list has been built.
            GC.KeepAlive(this);
            return videoChannels;
        }

        /// <summary>
        /// Maps six native precedence levels to the public enum by name; any value not listed
        /// reaches the fallback after the switch.
        /// </summary>
        internal static CallPrecedenceLevel CallPrecedenceLevelFromNative(clientsdk.etCallPrecedenceLevel ePrecedenceLevel)
        {
            switch (ePrecedenceLevel)
            {
                case clientsdk.etCallPrecedenceLevel.etCallPrecedenceLevelNotSpecified:
                    return CallPrecedenceLevel.NotSpecified;
                case clientsdk.etCallPrecedenceLevel.etCallPrecedenceLevelRoutine:
                    return CallPrecedenceLevel.Routine;
                case clientsdk.etCallPrecedenceLevel.etCallPrecedenceLevelPriority:
                    return CallPrecedenceLevel.Priority;
                case clientsdk.etCallPrecedenceLevel.etCallPrecedenceLevelImmediate:
                    return CallPrecedenceLevel.Immediate;
                case clientsdk.etCallPrecedenceLevel.etCallPrecedenceLevelFlash:
                    return CallPrecedenceLevel.Flash;
                case clientsdk.etCallPrecedenceLevel.etCallPrecedenceLevelFlashOverride:
                    return CallPrecedenceLevel.FlashOverride;
            }

            // Default value
            return CallPrecedenceLevel.NotSpecified;
        }

        /// <summary>
        /// Unlike the other mappers, an unrecognised native reason becomes UAPreemption rather than
        /// None, so only etCallPreemptionNoReason yields None and any new native reason is reported
        /// as a user-agent preemption.
        /// </summary>
        internal static CallPreemptionReason CallPreemptionReasonFromNative(clientsdk.etCallPreemptionReason ePreemptionReason)
        {
            switch (ePreemptionReason)
            {
                case clientsdk.etCallPreemptionReason.etCallPreemptionNoReason:
                    return CallPreemptionReason.None;
                case clientsdk.etCallPreemptionReason.etCallPreemptionReasonUAPreemption:
                    return CallPreemptionReason.UAPreemption;
                case clientsdk.etCallPreemptionReason.etCallPreemptionReasonReservedResourcesPreempted:
                    return CallPreemptionReason.ReservedResourcesPreempted;
                case clientsdk.etCallPreemptionReason.etCallPreemptionReasonGenericPreemption:
                    return CallPreemptionReason.GenericPreemption;
                case clientsdk.etCallPreemptionReason.etCallPreemptionReasonNonIPPreemption:
                    return CallPreemptionReason.NonIPPreemption;
                case clientsdk.etCallPreemptionReason.etCallPreemptionReasonNetworkPreemption:
                    return CallPreemptionReason.NetworkPreemption;
                default:
                    return CallPreemptionReason.UAPreemption;
            }
        }

        /// <summary>
        /// Maps thirteen digits one to one: zero to nine, star, pound and plus. Any other
        /// AddressDigit value becomes the native None digit instead of throwing, so an unsupported
        /// digit produces no error here.
        /// </summary>
        internal static clientsdk.etCallAddressDigit AddressDigitToNative(AddressDigit digit)
        {
            switch (digit)
            {
                case AddressDigit.Zero:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitZero;
                case AddressDigit.One:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitOne;
                case AddressDigit.Two:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitTwo;
                case AddressDigit.Three:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitThree;
                case AddressDigit.Four:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitFour;
                case AddressDigit.Five:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitFive;
                case AddressDigit.Six:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitSix;
                case AddressDigit.Seven:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitSeven;
                case AddressDigit.Eight:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitEight;
                case AddressDigit.Nine:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitNine;
                case AddressDigit.Star:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitStar;
                case AddressDigit.Pound:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitPound;
                case AddressDigit.Plus:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitPlus;

                default:
                    return clientsdk.etCallAddressDigit.etCallAddressDigitNone;
            }
        }

        /// <summary>
        /// Native Consult becomes ConsultSupervisor, BargeIn keeps its name, and None or any
        /// unrecognised value becomes None.
        /// </summary>
        internal static SupervisorCallType SupervisorCallTypeFromNative(clientsdk.etSupervisorCallType eSupervisorCallType)
        {
            switch (eSupervisorCallType)
            {
                case clientsdk.etSupervisorCallType.etSupervisorCallTypeNone:
                    return SupervisorCallType.None;
                case clientsdk.etSupervisorCallType.etSupervisorCallTypeConsult:
                    return SupervisorCallType.ConsultSupervisor;

                case clientsdk.etSupervisorCallType.etSupervisorCallTypeBargeIn:
                    return SupervisorCallType.BargeIn;

                default:
                    return SupervisorCallType.None;
            }
        }

        /// <summary>
        /// Copies the event into a local before the null check, so a subscriber removed on another
        /// thread between the check and the call cannot leave a null delegate to invoke. Every
        /// OnCall and raise_ method in this class follows the same pattern.
        /// </summary>
        internal void OnCallStarted()
        {
            var handler = Started;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Passes the native early-media flag through RemoteAlertingEventArgs. The args object is
        /// created even when no one is subscribed.
        /// </summary>
        internal void OnCallRemoteAlerting([MarshalAs(UnmanagedType.U1)] bool bEarlyMediaActive)
        {
            var handler = RemoteAlerting;
            RemoteAlertingEventArgs args = new RemoteAlertingEventArgs(bEarlyMediaActive);
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallRedirected()
        {
            var handler = Redirected;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallQueued()
        {
            var handler = Queued;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallIgnored()
        {
            var handler = Ignored;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Raises Denied first, then takes and clears m_DenyHandler and calls it with a null error
        /// to signal success. Denied subscribers therefore always run before the caller's
        /// completion handler.
        /// </summary>
        internal void OnCallDenied()
        {
            var handler = Denied;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);

            CallCompletionHandler completionHandler;

            // Taking and clearing the handler while holding the lock means that if both this
            // method and OnCallDenialFailed run, only the first to take the lock finds a handler.
            // The handler is invoked after the lock is released, so its code never runs while
            // m_SyncLock is held.
            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_DenyHandler;
            m_DenyHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                // A null argument is the success signal for CallCompletionHandler; failures pass a
                // CallFailureException instead.
                completionHandler(null);
            }
            // Keeps this Call reachable until the completion handler has returned, so the object
            // cannot be collected while its own callback is still running.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Failure counterpart of OnCallDenied. It raises no event and gives the pending handler a
        /// CallFailureException built from the native failure record.
        /// </summary>
        internal unsafe void OnCallDenialFailed(clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_DenyHandler;
            m_DenyHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        internal void OnCallEstablished()
        {
            var handler = Established;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Both native strings are converted with Module1.STLStringToString before the subscriber
        /// check, so the conversion happens even when nobody listens.
        /// </summary>
        internal unsafe void OnCallRemoteAddressChanged(NativeStd.NativeString* sNewAddress, NativeStd.NativeString* sNewName)
        {
            var handler = RemoteAddressChanged;
            RemoteAddressChangedEventArgs args = new RemoteAddressChangedEventArgs(Module1.STLStringToString(sNewAddress), Module1.STLStringToString(sNewName));
            if (handler != null)
                handler(this, args);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hold success runs Held subscribers, then completes the pending hold request with a null
        /// error. m_HoldHandler is shared with OnCallHoldFailed, and whichever of the two runs
        /// first clears it.
        /// </summary>
        internal void OnCallHeld()
        {
            var handler = Held;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);

            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_HoldHandler;
            m_HoldHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hold failure raises no event; only the pending hold handler hears of it, through a
        /// CallFailureException.
        /// </summary>
        internal unsafe void OnCallHoldFailed(clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_HoldHandler;
            m_HoldHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same order as OnCallHeld: Unheld subscribers run first, then m_UnholdHandler completes
        /// with a null error and is cleared.
        /// </summary>
        internal void OnCallUnheld()
        {
            var handler = Unheld;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);

            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_UnholdHandler;
            m_UnholdHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unhold failure clears the same field as OnCallUnheld, so a late success callback
        /// afterwards would find no handler.
        /// </summary>
        internal unsafe void OnCallUnholdFailed(clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_UnholdHandler;
            m_UnholdHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Remote hold and unhold only raise events; no completion handler field is read or
        /// cleared.
        /// </summary>
        internal void OnCallHeldRemotely()
        {
            var handler = HeldRemotely;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallUnheldRemotely()
        {
            var handler = UnheldRemotely;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallLongHoldTimeExpired()
        {
            var handler = LongHoldTimeExpired;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Raises Joined, then completes the join handler with JoinStatus.Completed and no error.
        /// Clearing the field stops any later OnCallJoinProgressUpdate from reaching it.
        /// </summary>
        internal void OnCallJoined()
        {
            var handler = Joined;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
            JoinStatusHandler joinHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            joinHandler = m_JoinHandler;
            m_JoinHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (joinHandler != null)
            {
                joinHandler(JoinStatus.Completed, null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A failed join reports JoinStatus.None together with the failure, so a handler must tell
        /// failure apart by the non-null error, not by the status.
        /// </summary>
        internal unsafe void OnCallJoinFailed(clientsdk.CallFailure* failure)
        {
            JoinStatusHandler joinHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            joinHandler = m_JoinHandler;
            m_JoinHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (joinHandler != null)
            {
                joinHandler(JoinStatus.None, new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Progress updates call the join handler without clearing it, so one handler can receive
        /// several statuses before the final Completed or failure call. The native status goes
        /// through JoinStatusFromNative, where unrecognised values become None.
        /// </summary>
        internal void OnCallJoinProgressUpdate(clientsdk.etJoinStatus eJoinStatus)
        {
            if (m_JoinHandler != null)
            {
                m_JoinHandler(JoinStatusFromNative(eJoinStatus), null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same progress pattern for transfers: the handler stays stored, and
        /// TransferStatusFromNative turns any unlisted native status into None.
        /// </summary>
        internal void OnCallTransferProgressUpdate(clientsdk.etTransferStatus eTransferStatus)
        {
            if (m_TransferHandler != null)
            {
                m_TransferHandler(TransferStatusFromNative(eTransferStatus), null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Transferred is declared as a plain EventHandler but receives a TransferStatusEventArgs
        /// carrying Completed, so subscribers that need the status must cast. The transfer handler
        /// is then completed with Completed and cleared.
        /// </summary>
        internal void OnCallTransferSuccessful()
        {
            var handler = Transferred;
            EventArgs args = new TransferStatusEventArgs( TransferStatus.Completed );
            if (handler != null)
                handler(this, args);

            TransferStatusHandler transferHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            transferHandler = m_TransferHandler;
            m_TransferHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (transferHandler != null)
            {
                transferHandler(TransferStatus.Completed, null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reports TransferStatus.None with the failure and clears the handler, so no further
        /// progress updates reach it.
        /// </summary>
        internal unsafe void OnCallTransferFailed(clientsdk.CallFailure* failure)
        {
            TransferStatusHandler transferHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            transferHandler = m_TransferHandler;
            m_TransferHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (transferHandler != null)
            {
                transferHandler(TransferStatus.None, new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards the native conference flag in ConferenceStatusChangedEventArgs; no handler
        /// field is involved.
        /// </summary>
        internal void OnCallConferenceStatusChanged([MarshalAs(UnmanagedType.U1)] bool bIsConference)
        {
            var handler = ConferenceStatusChanged;
            ConferenceStatusChangedEventArgs args = new ConferenceStatusChangedEventArgs(bIsConference);
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Raises AudioMuteStatusChanged with the new state, then completes any pending mute
        /// request. A change that arrives with no request outstanding still raises the event; the
        /// handler field is simply null and nothing more happens.
        /// </summary>
        internal void OnCallAudioMuteStatusChanged([MarshalAs(UnmanagedType.U1)] bool bMuted)
        {
            var handler = AudioMuteStatusChanged;
            AudioMuteStatusChangedEventArgs args = new AudioMuteStatusChangedEventArgs(bMuted);
            if (handler != null)
                handler(this, args);

            CallCompletionHandler completionHandler;
            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_MuteAudioHandler;
            m_MuteAudioHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The failure record goes to the pending mute handler as a CallFailureException. No event
        /// is raised, so AudioMuteStatusChanged subscribers only hear of changes that actually
        /// happened.
        /// </summary>
        internal unsafe void OnCallAudioMuteFailed([MarshalAs(UnmanagedType.U1)] bool bRequestedMuteStatus, clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;
            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_MuteAudioHandler;
            m_MuteAudioHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Speaker silence reuses AudioMuteStatusChangedEventArgs, whose flag here carries the
        /// silenced state instead of a mute state.
        /// </summary>
        internal void OnCallSpeakerSilenceStatusChanged([MarshalAs(UnmanagedType.U1)] bool bSilenced)
        {
            var handler = SpeakerSilenceStatusChanged;
            AudioMuteStatusChangedEventArgs args = new AudioMuteStatusChangedEventArgs(bSilenced);
            if (handler != null)
                handler(this, args);

            CallCompletionHandler completionHandler;
            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SilenceSpeakerHandler;
            m_SilenceSpeakerHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Failure path for silencing: clears the same field as OnCallSpeakerSilenceStatusChanged
        /// and reports the native failure to the pending handler only.
        /// </summary>
        internal unsafe void OnCallSpeakerSilenceFailed([MarshalAs(UnmanagedType.U1)] bool bRequestedSilenceStatus, clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;
            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SilenceSpeakerHandler;
            m_SilenceSpeakerHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Completes the pending video-mode request with success. Unlike mute and hold, no event is
        /// raised here.
        /// </summary>
        internal void OnCallVideoModeSet(clientsdk.etVideoMode eVideoMode)
        {
            CallCompletionHandler completionHandler;
            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SetVideoModeHandler;
            m_SetVideoModeHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the same field as OnCallVideoModeSet, so success and failure for one request
        /// cannot both reach its handler.
        /// </summary>
        internal unsafe void OnCallSetVideoModeFailed(clientsdk.etVideoMode eVideoMode, clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;
            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SetVideoModeHandler;
            m_SetVideoModeHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Completes the request stored in m_SetVideoPreferencesHandler, for a list of receive
        /// preferences. This field is separate from m_SetVideoPreferenceHandler, used for a single
        /// preference further down, so the two kinds of request are tracked independently.
        /// </summary>
        internal unsafe void OnCallReceiveVideoResolutionPreferencesSet(NativeStd.NativeVideoPreferenceList* preferenceInfo)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SetVideoPreferencesHandler;
            m_SetVideoPreferencesHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        internal unsafe void OnCallSetReceiveVideoResolutionPreferencesFailed(NativeStd.NativeVideoPreferenceList* preferenceInfo, clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SetVideoPreferencesHandler;
            m_SetVideoPreferencesHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Completes the single-preference request; the list-based request above is left untouched.
        /// </summary>
        internal unsafe void OnCallVideoResolutionPreferenceSet(clientsdk.media.CVideoResolutionPreference* preferenceInfo)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SetVideoPreferenceHandler;
            m_SetVideoPreferenceHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        internal unsafe void OnCallSetVideoResolutionPreferenceFailed(clientsdk.media.CVideoResolutionPreference* preferenceInfo, clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_SetVideoPreferenceHandler;
            m_SetVideoPreferenceHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stores a freshly built list, then walks the native array a second time to build another
        /// list for the event args. Subscribers therefore get a list object distinct from the one
        /// VideoChannels wraps, and changes to theirs do not reach the cached list.
        /// </summary>
        internal unsafe void OnCallVideoChannelsUpdated(NativeStd.NativeVideoChannelArray* videoChannels)
        {
            m_VideoChannels = BuildVideoChannels(videoChannels);

            var handler = VideoChannelsUpdated;
            var args = new VideoChannelsEventArgs(BuildVideoChannels(videoChannels));
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallIncomingVideoAddRequestReceived()
        {
            var handler = IncomingVideoAddRequestReceived;
            if (handler != null)
                handler(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Wraps the accepted native channel in a new VideoChannel for the event, then completes
        /// the pending accept request. m_AcceptVideoHandler is shared with OnCallAcceptVideoFailed.
        /// </summary>
        internal unsafe void OnCallIncomingVideoAddRequestAccepted(clientsdk.media.CVideoChannel* videoChannel)
        {
            CallCompletionHandler completionHandler;

            var handler = IncomingVideoAddRequestAccepted;
            VideoChannelEventArgs args = new VideoChannelEventArgs(new VideoChannel(videoChannel));
            if (handler != null)
                handler(this, args);

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_AcceptVideoHandler;
            m_AcceptVideoHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Mirrors the accept path for a denial: the event comes first, then m_DenyVideoHandler,
        /// which OnCallDenyVideoFailed also clears.
        /// </summary>
        internal void OnCallIncomingVideoAddRequestDenied()
        {
            CallCompletionHandler completionHandler;

            var handler = IncomingVideoAddRequestDenied;
            var args = EventArgs.Empty;
            if (handler != null)
                handler(this, args);

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_DenyVideoHandler;
            m_DenyVideoHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A timeout only raises an event. Neither the accept nor the deny handler is completed
        /// here, so a pending one stays stored until its own success or failure callback.
        /// </summary>
        internal void OnCallIncomingVideoAddRequestTimedout()
        {
            var handler = IncomingVideoAddRequestTimedOut;
            if (handler != null)
                handler(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Failure of an accept clears the field that OnCallIncomingVideoAddRequestAccepted would
        /// use, so only one outcome reaches the caller.
        /// </summary>
        internal unsafe void OnCallAcceptVideoFailed(clientsdk.etVideoMode videoMode, clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_AcceptVideoHandler;
            m_AcceptVideoHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Failure of a deny clears m_DenyVideoHandler and reports the native failure through a
        /// CallFailureException.
        /// </summary>
        internal unsafe void OnCallDenyVideoFailed(clientsdk.CallFailure* failure)
        {
            CallCompletionHandler completionHandler;

            System.Threading.Monitor.Enter(m_SyncLock);
            completionHandler = m_DenyVideoHandler;
            m_DenyVideoHandler = null;
            System.Threading.Monitor.Exit(m_SyncLock);

            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes the native video mode straight into VideoModeEventArgs, without converting it to
        /// a public enum.
        /// </summary>
        internal void OnCallRemoteControlVideoModeRequested(clientsdk.etVideoMode eVideoMode)
        {
            var handler = RemoteControlVideoModeRequested;
            var args = new VideoModeEventArgs(eVideoMode);
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// The native end reason goes into CallEndedEventArgs as it is. No pending handler field is
        /// cleared when a call ends.
        /// </summary>
        internal void OnCallEnded(clientsdk.etEndCallReason endCallReason)
        {
            var handler = Ended;
            CallEndedEventArgs args = new CallEndedEventArgs(endCallReason);
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Builds CallFailureEventArgs from the native failure record even when no subscriber
        /// exists.
        /// </summary>
        internal unsafe void OnCallFailed(clientsdk.CallFailure* failure)
        {
            var handler = Failed;
            CallFailureEventArgs args = new CallFailureEventArgs(failure);
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallServiceAvailable()
        {
            var handler = ServiceAvailable;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallServiceUnavailable()
        {
            var handler = ServiceUnavailable;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallCapabilitiesChanged()
        {
            var handler = CapabilitiesChanged;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Collaboration requests carry their handler in the native context pointer instead of a
        /// field, so each request has its own handler. Unpacking frees the context block, so this
        /// method and OnCallAddCollaborationFailed together may see a given pointer only once.
        /// </summary>
        internal unsafe void OnCallAddCollaborationSuccessful(void* pContext)
        {
            CallCompletionHandler completionHandler = CallCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                completionHandler(null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same unpacking as the success path; a null context yields no handler and the failure is
        /// dropped.
        /// </summary>
        internal unsafe void OnCallAddCollaborationFailed(clientsdk.CallFailure* failure, void* pContext)
        {
            CallCompletionHandler completionHandler = CallCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                completionHandler(new CallFailureException(failure));
            }
            GC.KeepAlive(this);
        }

        internal void OnCallParticipantMatchedContactsChanged()
        {
            var handler = ParticipantMatchedContactsChanged;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallDigitCollectionPlayDialTone()
        {
            var handler = DigitCollectionPlayDialTone;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        internal void OnCallDigitCollectionCompleted()
        {
            var handler = DigitCollectionCompleted;
            EventArgs args = System.EventArgs.Empty;
            if (handler != null)
                handler(this, args);
        }

        #region Handler Helpers

        /// <summary>
        /// Packs a delegate into a pointer-sized native block. The block comes from Module1.@new,
        /// and its single slot receives the address form of a GCHandle, which keeps the delegate
        /// from being collected while native code holds the block. A null delegate returns null
        /// without allocating, and a null allocation also returns null without creating a handle.
        /// </summary>
        private unsafe void* AudioCompletionHandlerToContextPointer(ReadAudioDetailsCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                var ppContext = (AudioContextPointer*)Module1.@new((uint)sizeof( void*));
                // stored becomes true only after the try body completes. If GCHandle.Alloc or the
                // write throws, the finally block deletes the allocation so the block is returned
                // and the exception continues to the caller.
                bool stored = false;
                AudioContextPointer* result;
                try
                {
                    if (ppContext != null)
                    {
                        // ToIntPtr gives the handle's address form; that value is what the native
                        // block stores.
                        var tmp = GCHandle.Alloc(completionHandler);
                        *(void**)(ppContext) = GCHandle.ToIntPtr(tmp).ToPointer();
                        result = ppContext;
                    }
                    else
                        result = null;
                    stored = true;
                }
                finally
                {
                    if (!stored)
                        Module1.delete(ppContext, (uint)sizeof( void*));
                }
                GC.KeepAlive(this);
                return result;
            }
            else
            {
                GC.KeepAlive(this);
                return null;
            }
        }

        /// <summary>
        /// Same packing as AudioCompletionHandlerToContextPointer, here for handlers that receive a
        /// list of video details.
        /// </summary>
        private unsafe void* VideoCompletionHandlerToContextPointer(ReadVideoDetailsCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                var ppContext = (VideoContextPointer*)Module1.@new((uint)sizeof( void*));
                bool stored = false;
                VideoContextPointer* result;
                try
                {
                    if (ppContext != null)
                    {
                        var tmp = GCHandle.Alloc(completionHandler);
                        *(void**)(ppContext) = GCHandle.ToIntPtr(tmp).ToPointer();
                        result = ppContext;
                    }
                    else
                        result = null;
                    stored = true;
                }
                finally
                {
                    if (!stored)
                        Module1.delete(ppContext, (uint)sizeof( void*));
                }
                GC.KeepAlive(this);
                return result;
            }
            else
            {
                GC.KeepAlive(this);
                return null;
            }
        }

        /// <summary>
        /// Same packing for CallCompletionHandler; CallCompletionHandlerFromContextPointer is its
        /// matching unpacker, used by the collaboration callbacks.
        /// </summary>
        private unsafe void* CallCompletionHandlerToContextPointer(CallCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                var ppContext = (CallContextPointer*)Module1.@new((uint)sizeof( void*));
                bool stored = false;
                CallContextPointer* result;
                try
                {
                    if (ppContext != null)
                    {
                        var tmp = GCHandle.Alloc(completionHandler);
                        *(void**)(ppContext) = GCHandle.ToIntPtr(tmp).ToPointer();
                        result = ppContext;
                    }
                    else
                        result = null;
                    stored = true;
                }
                finally
                {
                    if (!stored)
                        Module1.delete(ppContext, (uint)sizeof( void*));
                }
                GC.KeepAlive(this);
                return result;
            }
            else
            {
                GC.KeepAlive(this);
                return null;
            }
        }

        /// <summary>
        /// Unpacks a context made by AudioCompletionHandlerToContextPointer. It reads the delegate
        /// through Module1, passes the context to Module1.ReleaseAudioContext, then deletes the
        /// pointer-sized block. The pointer is unusable afterwards, so each context must be
        /// unpacked exactly once. A null context returns null without touching native memory.
        /// </summary>
        private unsafe ReadAudioDetailsCompletionHandler AudioCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                var completionHandler = Module1.GetAudioCompletionHandler((AudioContextPointer*)pContext);
                Module1.ReleaseAudioContext((AudioContextPointer*)pContext);
                Module1.delete(pContext, (uint)sizeof(void*));
                GC.KeepAlive(this);
                return completionHandler;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Video counterpart of the audio unpacker, with the same once-only rule for each context
        /// pointer.
        /// </summary>
        private unsafe ReadVideoDetailsCompletionHandler VideoCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                var completionHandler = Module1.GetVideoCompletionHandler((VideoContextPointer*)pContext);
                Module1.ReleaseVideoContext((VideoContextPointer*)pContext);
                Module1.delete(pContext, (uint)sizeof(void*));
                GC.KeepAlive(this);
                return completionHandler;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Matching unpacker for CallCompletionHandlerToContextPointer; after it returns, the block
        /// it was given has been deleted.
        /// </summary>
        private unsafe CallCompletionHandler CallCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                var completionHandler = Module1.GetCallCompletionHandler((CallContextPointer*)pContext);
                Module1.ReleaseCallContext((CallContextPointer*)pContext);
                Module1.delete(pContext, (uint)sizeof( void*));
                GC.KeepAlive(this);
                return completionHandler;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A single shared instance of a handler that ignores its argument, created once when the
        /// class is initialised.
        /// </summary>
        private static CallCompletionHandler m_DefaultCallCompletionHandler = new CallCompletionHandler(DefaultCallCompletionHandler);

        private static void DefaultCallCompletionHandler(CallFailureException error)
        {
            // no-op
        }

        /// <summary>
        /// Shared do-nothing join handler, built once like m_DefaultCallCompletionHandler.
        /// </summary>
        private static JoinStatusHandler m_DefaultJoinStatusHandler = new JoinStatusHandler(DefaultJoinStatusHandler);

        private static void DefaultJoinStatusHandler(JoinStatus status, CallFailureException error)
        {
            // no-op
        }

        /// <summary>
        /// Shared do-nothing transfer handler, built once in the same way.
        /// </summary>
        private static TransferStatusHandler m_DefaultTransferStatusHandler = new TransferStatusHandler(DefaultTransferStatusHandler);

        private static void DefaultTransferStatusHandler(TransferStatus status, CallFailureException error)
        {
            // no-op
        }

        /// <summary>
        /// Six named native states map by name. Anything else returns None, the same status a
        /// failed transfer reports, so None alone does not tell an unknown progress value from a
        /// failure.
        /// </summary>
        private TransferStatus TransferStatusFromNative(clientsdk.etTransferStatus eTransferStatus)
        {
            switch (eTransferStatus)
            {
                case clientsdk.etTransferStatus.etTransferStatusNone:
                    return TransferStatus.None;
                case clientsdk.etTransferStatus.etTransferStatusStarted:
                    return TransferStatus.Started;
                case clientsdk.etTransferStatus.etTransferStatusAccepted:
                    return TransferStatus.Accepted;
                case clientsdk.etTransferStatus.etTransferStatusRemoteCallStarted:
                    return TransferStatus.RemoteCallStarted;
                case clientsdk.etTransferStatus.etTransferStatusRemoteCallInProgress:
                    return TransferStatus.RemoteCallInProgress;
                case clientsdk.etTransferStatus.etTransferStatusRemoteCallEstablished:
                    return TransferStatus.RemoteCallEstablished;
            }

            return TransferStatus.None;
        }

        private JoinStatus JoinStatusFromNative(clientsdk.etJoinStatus eJoinStatus)
        {
            switch (eJoinStatus)
            {
                // The default label shares the None case, so any unrecognised native join status
                // is reported as None.
                case clientsdk.etJoinStatus.etJoinStatusNone:
                default:
                    return JoinStatus.None;
                case clientsdk.etJoinStatus.etJoinStatusStarted:
                    return JoinStatus.Started;
                case clientsdk.etJoinStatus.etJoinStatusCompleted:
                    return JoinStatus.Completed;
            }
        }

        #endregion

        #region Nested type: CallCompletionHandler

        /// <summary>
        /// Completion callback for one-shot requests. It receives null on success and, on failure,
        /// a CallFailureException wrapping the native failure record, as the OnCall methods above
        /// show.
        /// </summary>
        public delegate void CallCompletionHandler(CallFailureException error);

        #endregion

        #region Nested type: JoinStatusHandler

        /// <summary>
        /// Receives intermediate statuses with a null error, Completed with null on success, and
        /// None with an exception on failure.
        /// </summary>
        public delegate void JoinStatusHandler(JoinStatus status, CallFailureException error);

        #endregion

        #region Nested type: ReadAudioDetailsCompletionHandler

        /// <summary>
        /// Callback type that AudioCompletionHandlerToContextPointer packs and
        /// AudioCompletionHandlerFromContextPointer recovers.
        /// </summary>
        public delegate void ReadAudioDetailsCompletionHandler(AudioDetails audioDetails);

        #endregion

        #region Nested type: ReadVideoDetailsCompletionHandler

        /// <summary>
        /// Callback type carried through the video context helpers.
        /// </summary>
        public delegate void ReadVideoDetailsCompletionHandler(List<VideoDetails> videoDetails);

        #endregion

        #region Nested type: TransferStatusHandler

        /// <summary>
        /// Same status-plus-error contract as JoinStatusHandler, using TransferStatus.
        /// </summary>
        public delegate void TransferStatusHandler(TransferStatus status, CallFailureException error);

        #endregion

        #region Events

        /// <summary>
        /// Like the other raise_ methods below, this lets a derived type fire the event with any
        /// sender and arguments it chooses. Unlike the OnCall methods, it touches no completion
        /// handler and makes no GC.KeepAlive call.
        /// </summary>
        protected void raise_Started(object value0, EventArgs value1)
        {
            var handler = Started;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_RemoteAlerting(object value0, RemoteAlertingEventArgs value1)
        {
            var handler = RemoteAlerting;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Redirected(object value0, EventArgs value1)
        {
            var handler = Redirected;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Queued(object value0, EventArgs value1)
        {
            var handler = Queued;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Ignored(object value0, EventArgs value1)
        {
            var handler = Ignored;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Denied(object value0, EventArgs value1)
        {
            var handler = Denied;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Established(object value0, EventArgs value1)
        {
            var handler = Established;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_RemoteAddressChanged(object value0, RemoteAddressChangedEventArgs value1)
        {
            var handler = RemoteAddressChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Held(object value0, EventArgs value1)
        {
            var handler = Held;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Unheld(object value0, EventArgs value1)
        {
            var handler = Unheld;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_HeldRemotely(object value0, EventArgs value1)
        {
            var handler = HeldRemotely;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_UnheldRemotely(object value0, EventArgs value1)
        {
            var handler = UnheldRemotely;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_LongHoldTimeExpired(object value0, EventArgs value1)
        {
            var handler = LongHoldTimeExpired;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Joined(object value0, EventArgs value1)
        {
            var handler = Joined;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        /// <summary>
        /// Takes plain EventArgs, matching the event's declaration; OnCallTransferSuccessful passes
        /// a TransferStatusEventArgs through the same event.
        /// </summary>
        protected void raise_Transferred(object value0, EventArgs value1)
        {
            var handler = Transferred;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_ConferenceStatusChanged(object value0, ConferenceStatusChangedEventArgs value1)
        {
            var handler = ConferenceStatusChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_AllowedVideoDirectionChanged(object value0, AllowedVideoDirectionChangedEventArgs value1)
        {
            var handler = AllowedVideoDirectionChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_ConferenceDetailsChanged(object value0, EventArgs value1)
        {
            var handler = ConferenceDetailsChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_AudioMuteStatusChanged(object value0, AudioMuteStatusChangedEventArgs value1)
        {
            var handler = AudioMuteStatusChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        /// <summary>
        /// Shares the mute args type, so the flag a derived type passes here stands for the
        /// silenced state.
        /// </summary>
        protected void raise_SpeakerSilenceStatusChanged(object value0, AudioMuteStatusChangedEventArgs value1)
        {
            var handler = SpeakerSilenceStatusChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_VideoChannelsUpdated(object value0, VideoChannelsEventArgs value1)
        {
            var handler = VideoChannelsUpdated;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_IncomingVideoAddRequestReceived(object value0, EventArgs value1)
        {
            var handler = IncomingVideoAddRequestReceived;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        /// <summary>
        /// The args carry one wrapped channel, the way OnCallIncomingVideoAddRequestAccepted builds
        /// them from the native channel pointer.
        /// </summary>
        protected void raise_IncomingVideoAddRequestAccepted(object value0, VideoChannelEventArgs value1)
        {
            var handler = IncomingVideoAddRequestAccepted;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_IncomingVideoAddRequestDenied(object value0, EventArgs value1)
        {
            var handler = IncomingVideoAddRequestDenied;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_IncomingVideoAddRequestTimedOut(object value0, EventArgs value1)
        {
            var handler = IncomingVideoAddRequestTimedOut;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        /// <summary>
        /// Raises Ended only; nothing else about the call changes, just as in OnCallEnded.
        /// </summary>
        protected void raise_Ended(object value0, CallEndedEventArgs value1)
        {
            var handler = Ended;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Failed(object value0, CallFailureEventArgs value1)
        {
            var handler = Failed;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_ServiceAvailable(object value0, EventArgs value1)
        {
            var handler = ServiceAvailable;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_ServiceUnavailable(object value0, EventArgs value1)
        {
            var handler = ServiceUnavailable;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_ParticipantMatchedContactsChanged(object value0, EventArgs value1)
        {
            var handler = ParticipantMatchedContactsChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_CapabilitiesChanged(object value0, EventArgs value1)
        {
            var handler = CapabilitiesChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_DigitCollectionPlayDialTone(object value0, EventArgs value1)
        {
            var handler = DigitCollectionPlayDialTone;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_DigitCollectionCompleted(object value0, EventArgs value1)
        {
            var handler = DigitCollectionCompleted;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_PrecedenceLevelChanged(object value0, CallPrecedenceLevelChangedEventArgs value1)
        {
            var handler = PrecedenceLevelChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_ExtraPropertiesChanged(object value0, ExtraPropertiesEventArgs value1)
        {
            var handler = ExtraPropertiesChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_Preempted(object value0, CallPreemptedEventArgs value1)
        {
            var handler = Preempted;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_CallRecordingStateChanged(object value0, CallRecordingStateChangedEventArgs value1)
        {
            var handler = CallRecordingStateChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_AgentGreetingRequested(object value0, EventArgs value1)
        {
            var handler = AgentGreetingRequested;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_CallSecureIndicationChanged(object value0, CallSecureIndicationChangedEventArgs value1)
        {
            var handler = CallSecureIndicationChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_CallVerificationStatusChanged(object value0, CallVerificationStatusChangedEventArgs value1)
        {
            var handler = CallVerificationStatusChanged;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        protected void raise_RemoteControlVideoModeRequested(object value0, VideoModeEventArgs value1)
        {
            var handler = RemoteControlVideoModeRequested;
            if (handler != null) {
            handler(value0, value1);
            }
        }

        #endregion

        /// <summary>
        /// Public notifications, raised by the OnCall methods and by the protected raise_ methods
        /// above.
        /// </summary>
        public event EventHandler Started;
        public event EventHandler<RemoteAlertingEventArgs> RemoteAlerting;
        public event EventHandler Redirected;
        public event EventHandler Queued;
        public event EventHandler Ignored;
        public event EventHandler Denied;
        public event EventHandler Established;
        public event EventHandler<RemoteAddressChangedEventArgs> RemoteAddressChanged;
        public event EventHandler Held;
        public event EventHandler Unheld;
        public event EventHandler HeldRemotely;
        public event EventHandler UnheldRemotely;
        public event EventHandler LongHoldTimeExpired;
        public event EventHandler Joined;
        /// <summary>
        /// Declared without a typed args parameter even though OnCallTransferSuccessful sends
        /// TransferStatusEventArgs.
        /// </summary>
        public event EventHandler Transferred;
        public event EventHandler<ConferenceStatusChangedEventArgs> ConferenceStatusChanged;
        public event EventHandler<AllowedVideoDirectionChangedEventArgs> AllowedVideoDirectionChanged;
        public event EventHandler ConferenceDetailsChanged;
        public event EventHandler<AudioMuteStatusChangedEventArgs> AudioMuteStatusChanged;
        /// <summary>
        /// Uses the mute args type; its flag reports whether the speaker is silenced.
        /// </summary>
        public event EventHandler<AudioMuteStatusChangedEventArgs> SpeakerSilenceStatusChanged;
        public event EventHandler<VideoChannelsEventArgs> VideoChannelsUpdated;
        public event EventHandler IncomingVideoAddRequestReceived;
        public event EventHandler<VideoChannelEventArgs> IncomingVideoAddRequestAccepted;
        public event EventHandler IncomingVideoAddRequestDenied;
        public event EventHandler IncomingVideoAddRequestTimedOut;
        public event EventHandler<CallEndedEventArgs> Ended;
        public event EventHandler<CallFailureEventArgs> Failed;
        public event EventHandler ServiceAvailable;
        public event EventHandler ServiceUnavailable;
        public event EventHandler ParticipantMatchedContactsChanged;
        public event EventHandler CapabilitiesChanged;
        public event EventHandler DigitCollectionPlayDialTone;
        public event EventHandler DigitCollectionCompleted;
        public event EventHandler<CallPrecedenceLevelChangedEventArgs> PrecedenceLevelChanged;
        public event EventHandler<ExtraPropertiesEventArgs> ExtraPropertiesChanged;
        public event EventHandler<CallPreemptedEventArgs> Preempted;
        public event EventHandler<CallRecordingStateChangedEventArgs> CallRecordingStateChanged;
        public event EventHandler AgentGreetingRequested;
        public event EventHandler<CallSecureIndicationChangedEventArgs> CallSecureIndicationChanged;
        public event EventHandler<CallVerificationStatusChangedEventArgs> CallVerificationStatusChanged;
        public event EventHandler<VideoModeEventArgs> RemoteControlVideoModeRequested;

        private readonly NativeCall m_pCall;
        private UserToUserInformation m_UUI;
        /// <summary>
        /// Each handler field holds the completion callback of one pending request of its kind. The
        /// matching success and failure OnCall methods take and clear it under m_SyncLock.
        /// </summary>
        private CallCompletionHandler m_AcceptVideoHandler;
        private CallCompletionHandler m_DenyVideoHandler;
        private CallCompletionHandler m_HoldHandler;
        private CallCompletionHandler m_MuteAudioHandler;
        private CallCompletionHandler m_SilenceSpeakerHandler;
        private CallCompletionHandler m_SetVideoModeHandler;
        private CallCompletionHandler m_SetVideoPreferencesHandler;
        private CallCompletionHandler m_SetVideoPreferenceHandler;
        private CallCompletionHandler m_UnholdHandler;
        private CallCompletionHandler m_DenyHandler;
        /// <summary>
        /// The join and transfer handlers also receive progress updates, which read them without
        /// clearing, so they stay set until the final outcome.
        /// </summary>
        private JoinStatusHandler m_JoinHandler;
        private TransferStatusHandler m_TransferHandler;
        private ReadOnlyDictionary<string,string> m_ExtraPropObj;
        /// <summary>
        /// Guards the take-and-clear of the handler fields; the delegates themselves are invoked
        /// only after it is released.
        /// </summary>
        private object m_SyncLock;
    }
}
