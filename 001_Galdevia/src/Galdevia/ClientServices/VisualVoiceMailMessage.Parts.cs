using System;

namespace Galdevia.ClientServices
{
    public partial class VisualVoiceMailMessage
    {
        private string m_CallerAddress;
        private DateTime m_ReceivedDate;

        /// <summary>The address of the caller who left the message.</summary>
        public string CallerAddress
        {
            get { return m_CallerAddress; }
        }

        /// <summary>When the message was received.</summary>
        public DateTime ReceivedDate
        {
            get { return m_ReceivedDate; }
        }

        /// <summary>
        /// The completion handler held by an operation context (a 4-byte cell with a GCHandle).
        /// </summary>
        private unsafe CompletionHandler CompletionHandlerFromContextPointer(void* pContext)
        {
            return Module1.ContextCellTarget(pContext) as CompletionHandler;
        }

        /// <summary>Frees the handle and the cell of an operation context.</summary>
        private unsafe void FreeCompletionHandlerContextPointer(void* pContext)
        {
            Module1.DeleteContextCell(pContext);
        }
    }
}
