using System;
using System.Collections.Generic;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    // The native message: +4 the body (std::string), +28 the from-me flag, +32 the received date
    // (CDateTime), +88 the recipients (participant vector).
    public partial class Message
    {
        /// <summary>The text of the message.</summary>
        public unsafe string Body
        {
            get
            {
                string body = Module1.STLStringToString((byte*)m_pMessage.op_MemberSelection() + 4);
                GC.KeepAlive(this);
                return body;
            }
        }

        /// <summary>Whether the message was sent by the local user.</summary>
        public unsafe bool IsFromMe
        {
            get
            {
                bool fromMe = *((byte*)m_pMessage.op_MemberSelection() + 28) != 0;
                GC.KeepAlive(this);
                return fromMe;
            }
        }

        /// <summary>
        /// The participants the message was addressed to, each native participant bound once to
        /// one MessagingParticipant.
        /// </summary>
        public unsafe List<MessagingParticipant> Recipients
        {
            get
            {
                List<MessagingParticipant> list = m_ParticipantStore.ConvertParticipants((NativeParticipantArray*)((byte*)m_pMessage.op_MemberSelection() + 88));
                GC.KeepAlive(this);
                return list;
            }
        }

        /// <summary>When the message was received (UTC).</summary>
        public unsafe DateTime ReceivedDate
        {
            get
            {
                DateTime date = CSTLCToNETConverterUtilityFunctions.CDateTimeToDateTime((byte*)m_pMessage.op_MemberSelection() + 32);
                GC.KeepAlive(this);
                return date;
            }
        }

        /// <summary>
        /// Sets the text of the message and reports typing to the conversation (the local user
        /// composes until the message is sent); the completion handler is called back when the
        /// body is set (OnSetBodySuccess).
        /// </summary>
        public unsafe void SetBodyAndReportTyping(string body, CompletionHandler completionHandler)
        {
            void* pBody = StdString.Create(body);
            try
            {
                void* pContext = Module1.HandleToContextCell(completionHandler);
                MessagingServer.SetBodyAndReportTyping(m_pMessage.op_MemberSelection(), pBody, pContext);
            }
            finally
            {
                StdString.Destroy(pBody);
                Module1.delete(pBody, StdString.Size);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Sends the message to the participants of its conversation; the completion handler is
        /// called back when it is sent (OnSendSuccess).
        /// </summary>
        public unsafe void Send(CompletionHandler completionHandler)
        {
            void* pContext = Module1.HandleToContextCell(completionHandler);
            MessagingServer.Send(m_pMessage.op_MemberSelection(), pContext);
            GC.KeepAlive(this);
        }
    }
}
