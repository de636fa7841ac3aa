using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// 	<para>Defines the limits for text, attachments and video.</para>
    /// </summary>
    public class MessagingLimits
    {
        /// <summary>
        /// 	<para>Specifies the maximum number of bytes for an audio attachment.</para>
        /// </summary>
        public UInt64 MaxAudioSize
        {
            get
            {
                return m_MaxAudioSize;
            }
        }

        /// <summary>
        /// 	<para>Specifies the maximum number of bytes for an image attachment.</para>
        /// </summary>
        public UInt64 MaxImageSize
        {
            get
            {
                return m_MaxImageSize;
            }
        }

        /// <summary>
        /// 	<para>Specifies the maximum number of bytes for a generic attachment. </para>
        /// </summary>
        public UInt64 MaxGenericAttachmentSize
        {
            get
            {
                return m_MaxGenericAttachmentSize;
            }
        }

        /// <summary>
        /// 	<para>Specifies the maximum number of characters for the body of an IM or email.</para>
        /// </summary>
        public UInt64 MaxTextLength
        {
            get
            {
                return m_MaxTextLength;
            }
        }

        /// <summary>
        /// 	<para>Specifies the maximum number of bytes for a video attachment.</para>
        /// </summary>
        public UInt64 MaxVideoSize
        {
            get
            {
                return m_MaxVideoSize;
            }
        }

        /// <summary>
        /// 	<para>Specifies the maximum number of attachments per IM or email.</para>
        /// </summary>
        public UInt64 MaxNumberOfAttachmentsPerMessage
        {
            get
            {
                return m_MaxNumberOfAttachmentsPerMessage;
            }
        }

        /// <summary>
        /// 	<para>Specifies the maximum number of characters for the subject line of an email.</para>
        /// </summary>
        public UInt64 MaxSubjectLength
        {
            get
            {
                return m_MaxSubjectLength;
            }
        }

        /// <summary>
        /// 	<para>Specifies if HTML or RTF is supported.</para>
        /// </summary>
        public Boolean IsRichContentAllowed
        {
            get
            {
                return m_IsRichContentAllowed;
            }
        }

        /// <summary>
        /// 	<para>Specifies the maximum number of characters for the body of an HTML email.</para>
        /// </summary>
        public UInt64 MaxHtmlLength
        {
            get
            {
                return m_MaxHtmlLength;
            }
        }

        #region Private.Members

        /// <summary>
        /// All limits default to zero and rich content to false until assigned. Nothing shown here
        /// assigns them.
        /// </summary>
        UInt64 m_MaxAudioSize;
        UInt64 m_MaxImageSize;
        UInt64 m_MaxGenericAttachmentSize;
        UInt64 m_MaxTextLength;
        UInt64 m_MaxVideoSize;  
        UInt64 m_MaxNumberOfAttachmentsPerMessage;
        UInt64 m_MaxSubjectLength;
        Boolean m_IsRichContentAllowed;
        UInt64 m_MaxHtmlLength;
        #endregion
    }

    #region Helper.EventArgs

    /// <summary>
    /// Members are read-only outside the assembly through internal constructors only in the sense
    /// of construction. The setters are public, so any handler may overwrite a value other handlers
    /// will later see.
    /// </summary>
    public class MessagingCancelEventArgs : EventArgs
    {
        public int RequestId { get; set; }

        /// <summary>
        /// Stores the request id as given; nothing is checked here.
        /// </summary>
        internal MessagingCancelEventArgs(int nRequestId)
        {
            RequestId = nRequestId;
        }
    }

    public class MessagingConversationNumberEventArgs : EventArgs
    {
        public int NumberOfConversations { get; set; }

        internal MessagingConversationNumberEventArgs(int nNumberOfConversations)
        {
            NumberOfConversations = nNumberOfConversations;
        }
    }

    /// <summary>
    /// The limits object is stored by reference, not copied. A null value is accepted and passed on
    /// as is.
    /// </summary>
    public class MessagingProviderLimitsEventArgs : EventArgs
    {
        public MessagingProviderType ProviderType { get; set; }
        public MessagingLimits Limits { get; set; }

        internal MessagingProviderLimitsEventArgs(MessagingLimits messagingLimits, MessagingProviderType providerType)
        {
            Limits = messagingLimits;
            ProviderType = providerType;
        }
    }

    public class MessagingProviderTypeEventArgs : EventArgs
    {
        public MessagingProviderType ProviderType { get; set; }

        internal MessagingProviderTypeEventArgs(MessagingProviderType providerType)
        {
            ProviderType = providerType;
        }
    }

    public class MessagingProviderRoutableDomainsEventArgs : EventArgs
    {
        public MessagingProviderType ProviderType { get; set; }
        /// <summary>
        /// The list reference is stored as given, so changes by the caller or a handler show up in
        /// every holder of these args. It may be null.
        /// </summary>
        public List<String> Domains { get; set; }

        internal MessagingProviderRoutableDomainsEventArgs(List<String> supportedDomains, MessagingProviderType providerType)
        {
            Domains = supportedDomains;
            ProviderType = providerType;
        }
    }

    public class MessagingProviderNumberEventArgs : EventArgs
    {
        public MessagingProviderType ProviderType { get; set; }
        public int Number { get; set; }

        internal MessagingProviderNumberEventArgs(int number, MessagingProviderType providerType)
        {
            Number = number;
            ProviderType = providerType;
        }
    }

    public class MessagingProviderConversationsEventArgs : EventArgs
    {
        public MessagingProviderType ProviderType { get; set; }
        /// <summary>
        /// Holds the caller's list as is; nothing here copies or checks it for null.
        /// </summary>
        public List<Conversation> MessagingConversations { get; set; }

        internal MessagingProviderConversationsEventArgs(List<Conversation> conversations, MessagingProviderType providerType)
        {
            MessagingConversations = conversations;
            ProviderType = providerType;
		}
	}

    public class MessagingProviderRemoveConversationEventArgs : EventArgs
    {
        public MessagingProviderType ProviderType { get; set; }
        public Conversation MessagingConversation { get; set; }
        /// <summary>
        /// May accompany a conversation: the class itself does not tie a non-null Error to a failed
        /// removal.
        /// </summary>
        public MessagingError Error { get; set; }

         internal MessagingProviderRemoveConversationEventArgs(Conversation conversation, MessagingError error, MessagingProviderType providerType)
        {
            MessagingConversation = conversation;
            Error = error;
            ProviderType = providerType;
        }
    }

    public class MessagingProviderFailureEventArgs : EventArgs
    {
        public MessagingProviderType ProviderType { get; set; }
        public MessagingError Error { get; set; }

        internal MessagingProviderFailureEventArgs(MessagingError error, MessagingProviderType providerType)
        {
            Error = error;
            ProviderType = providerType;
        }
    }
    #endregion
}
