using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    public partial class Call
    {
        /// <summary>The listener block through which the native call reports to this wrapper.</summary>
        private unsafe void* m_pListener;

        /// <summary>
        /// Wraps the native call held by the 8-byte shared block pCallShared (one more share is
        /// taken), registers for its callbacks and wraps its conference.
        /// </summary>
        internal unsafe Call(void* pCallShared)
        {
            m_SyncLock = new object();
            m_VideoChannels = new List<VideoChannel>();
            uint controlBlock = *((uint*)pCallShared + 1);
            NativeClientSdk.NativeShared.AddRef(controlBlock);
            m_pCall = new NativeCall((clientsdk.ICall*)(*(int*)pCallShared), controlBlock);
            m_pListener = Module1.CallAddListener(this, m_pCall.op_MemberSelection());
            m_Conference = new Conference(Module1.CallGetConference(m_pCall.op_MemberSelection()));
        }

        ~Call()
        {
            unsafe
            {
                NativeClientSdk.NativeListeners.Destroy(m_pListener);
                m_pListener = null;
            }
        }

        /// <summary>
        /// The address the call goes to (set before Start), or, for an incoming call, the caller's
        /// address.
        /// </summary>
        public string RemoteAddress
        {
            get
            {
                unsafe
                {
                    string remoteAddress = Module1.CallGetRemoteAddress(m_pCall.op_MemberSelection());
                    GC.KeepAlive(this);
                    return remoteAddress;
                }
            }
            set
            {
                unsafe
                {
                    Module1.CallSetRemoteAddress(m_pCall.op_MemberSelection(), value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>Whether the far end of an incoming call offers video.</summary>
        public IncomingVideoStatus IncomingVideoStatus
        {
            get
            {
                unsafe
                {
                    IncomingVideoStatus status = (IncomingVideoStatus)Module1.CallGetIncomingVideoStatus(m_pCall.op_MemberSelection());
                    GC.KeepAlive(this);
                    return status;
                }
            }
        }

        /// <summary>Whether the call's microphone is muted.</summary>
        public bool AudioMuted
        {
            get
            {
                unsafe
                {
                    bool muted = Module1.CallIsAudioMuted(m_pCall.op_MemberSelection());
                    GC.KeepAlive(this);
                    return muted;
                }
            }
        }

        /// <summary>Whether the call is a conference call.</summary>
        public bool IsConference
        {
            get
            {
                unsafe
                {
                    bool isConference = Module1.CallIsConference(m_pCall.op_MemberSelection());
                    GC.KeepAlive(this);
                    return isConference;
                }
            }
        }

        /// <summary>Starts the outgoing call to RemoteAddress; Started, then RemoteAlerting or Failed report it.</summary>
        public void Start()
        {
            unsafe
            {
                Module1.CallStart(m_pCall.op_MemberSelection());
                GC.KeepAlive(this);
            }
        }

        /// <summary>Ends the call; Ended reports it.</summary>
        public void End()
        {
            unsafe
            {
                Module1.CallEnd(m_pCall.op_MemberSelection());
                GC.KeepAlive(this);
            }
        }

        /// <summary>Answers the incoming call; Established reports it.</summary>
        public void Accept()
        {
            unsafe
            {
                Module1.CallAccept(m_pCall.op_MemberSelection());
                GC.KeepAlive(this);
            }
        }

        /// <summary>Stops alerting the incoming call without answering it; Ignored reports it.</summary>
        public void Ignore()
        {
            unsafe
            {
                Module1.CallIgnore(m_pCall.op_MemberSelection());
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Holds the established call; Held reports it (the far end gets HeldRemotely) and the
        /// handler is called when the request completes.
        /// </summary>
        public void Hold(CallCompletionHandler completionHandler)
        {
            System.Threading.Monitor.Enter(m_SyncLock);
            m_HoldHandler = completionHandler ?? m_DefaultCallCompletionHandler;
            System.Threading.Monitor.Exit(m_SyncLock);
            unsafe
            {
                Module1.CallSetHeld(m_pCall.op_MemberSelection(), true);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Takes the call off hold; Unheld reports it (the far end gets UnheldRemotely) and the
        /// handler is called when the request completes.
        /// </summary>
        public void Unhold(CallCompletionHandler completionHandler)
        {
            System.Threading.Monitor.Enter(m_SyncLock);
            m_UnholdHandler = completionHandler ?? m_DefaultCallCompletionHandler;
            System.Threading.Monitor.Exit(m_SyncLock);
            unsafe
            {
                Module1.CallSetHeld(m_pCall.op_MemberSelection(), false);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Mutes or unmutes the microphone. AudioMuteStatusChanged reports the new state and the
        /// handler is called when the request completes.
        /// </summary>
        public void MuteAudio(bool mute, CallCompletionHandler completionHandler)
        {
            System.Threading.Monitor.Enter(m_SyncLock);
            m_MuteAudioHandler = completionHandler ?? m_DefaultCallCompletionHandler;
            System.Threading.Monitor.Exit(m_SyncLock);
            unsafe
            {
                Module1.CallMuteAudio(m_pCall.op_MemberSelection(), mute);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Sets the video mode of the call; the handler is called when the request completes, and
        /// VideoChannelsUpdated reports the channels once both sides have video.
        /// </summary>
        public void SetVideoMode(VideoMode mode, CallCompletionHandler completionHandler)
        {
            System.Threading.Monitor.Enter(m_SyncLock);
            m_SetVideoModeHandler = completionHandler ?? m_DefaultCallCompletionHandler;
            System.Threading.Monitor.Exit(m_SyncLock);
            unsafe
            {
                Module1.CallSetVideoMode(m_pCall.op_MemberSelection(), VideoModeToNative(mode));
                GC.KeepAlive(this);
            }
        }

        /// <summary>Sends a DTMF tone on the call.</summary>
        public void SendDtmf(DtmfTone tone)
        {
            unsafe
            {
                Module1.CallSendDtmf(m_pCall.op_MemberSelection(), (int)tone);
                GC.KeepAlive(this);
            }
        }

        /// <summary>The native video mode; modes that send and receive nothing map to none.</summary>
        internal static clientsdk.etVideoMode VideoModeToNative(VideoMode mode)
        {
            switch (mode)
            {
                case VideoMode.SendReceive:
                case VideoMode.SendRecv:
                    return clientsdk.etVideoMode.VIDEO_MODE_SENDRECV;
                case VideoMode.ReceiveOnly:
                case VideoMode.RecvOnly:
                    return clientsdk.etVideoMode.VIDEO_MODE_RECVONLY;
                case VideoMode.SendOnly:
                    return clientsdk.etVideoMode.VIDEO_MODE_SENDONLY;
                case VideoMode.BaudLimited:
                    return clientsdk.etVideoMode.VIDEO_MODE_BAUD_LIMITED;
                default:
                    return clientsdk.etVideoMode.VIDEO_MODE_NONE;
            }
        }
    }
}
