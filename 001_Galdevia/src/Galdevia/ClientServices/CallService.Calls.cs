using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    public partial class CallService
    {
        /// <summary>The wrappers of the service's native calls, by native call address.</summary>
        private readonly Dictionary<ulong, Call> m_Calls = new Dictionary<ulong, Call>();

        /// <summary>A call to this user arrives.</summary>
        public event EventHandler<CallEventArgs> IncomingCallReceived;

        /// <summary>A call of this service was created.</summary>
        public event EventHandler<CallEventArgs> CallCreated;

        /// <summary>Creates an outgoing call; set its RemoteAddress, then Start it.</summary>
        public Call CreateCall()
        {
            unsafe
            {
                Call call = CallFor(Module1.CallServiceCreateCall(m_pService.op_MemberSelection()));
                GC.KeepAlive(this);
                var handler = CallCreated;
                if (handler != null)
                {
                    handler(this, new CallEventArgs(call));
                }
                return call;
            }
        }

        /// <summary>The call that is active now (established, or else being dialled), or null.</summary>
        public Call ActiveCall
        {
            get
            {
                unsafe
                {
                    clientsdk.ICall* pCall = Module1.CallServiceGetActiveCall(m_pService.op_MemberSelection());
                    Call call = null;
                    if (pCall != null)
                    {
                        lock (m_Calls)
                        {
                            m_Calls.TryGetValue((ulong)pCall, out call);
                        }
                    }
                    GC.KeepAlive(this);
                    return call;
                }
            }
        }

        /// <summary>A native incoming call (8-byte shared block) arrives: it is wrapped and reported.</summary>
        internal unsafe void OnIncomingCallReceived(void* pCallShared)
        {
            Call call = CallFor(pCallShared);
            var handler = IncomingCallReceived;
            if (handler != null)
            {
                handler(this, new CallEventArgs(call));
            }
            GC.KeepAlive(this);
        }

        /// <summary>A native call of the service has ended and is forgotten: so is its wrapper.</summary>
        internal unsafe void OnCallRemoved(void* pCall)
        {
            lock (m_Calls)
            {
                m_Calls.Remove((ulong)pCall);
            }
        }

        /// <summary>The wrapper of the native call in the shared block, made on first use.</summary>
        private unsafe Call CallFor(void* pCallShared)
        {
            ulong key = (ulong)(uint)(*(int*)pCallShared);
            lock (m_Calls)
            {
                Call call;
                if (!m_Calls.TryGetValue(key, out call))
                {
                    call = new Call(pCallShared);
                    m_Calls.Add(key, call);
                }
                return call;
            }
        }
    }
}
