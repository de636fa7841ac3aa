/*
 * Keeps a string-keyed map of attachments and turns a native attachment array into a list of
 * managed Attachment objects through GetBindingForNative.
 */
using NativeStd;
using System.Collections.Generic;
namespace Galdevia.ClientServices
{
    internal partial class MessagingAttachmentStore
    {
        private Dictionary<string, Attachment> m_Attachments;

        internal MessagingAttachmentStore()
        {
            m_Attachments = new Dictionary<string, Attachment>();
        }

        public unsafe List<Attachment> ConvertAttachments(NativeAttachmentArray* nativeAttachments)
        {
            List<Attachment> attachments;
            int* bounds;
            int current;
            attachments = new List<Attachment>();
            // Reads the array's first two ints as begin and end values, stepping by 8 until they
            // meet; equal values give an empty list.
            bounds = (int*)nativeAttachments;
            current = bounds[0];
            while (current != bounds[1])
            {
                attachments.Add(GetBindingForNative(current));
                current = current + 8;
            }

            System.GC.KeepAlive(this);
            return attachments;
        }
    }
}
