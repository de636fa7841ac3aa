using System;
using System.Collections.Generic;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class MessagingService
    {
        /// <summary>
        /// The Conversation bound to each native conversation of this service, keyed by the
        /// native object's address, so that a conversation is one wrapper wherever it is reported.
        /// </summary>
        private readonly Dictionary<string, Conversation> m_Conversations = new Dictionary<string, Conversation>();

        /// <summary>The address validations in progress, by request id.</summary>
        private readonly Dictionary<uint, DataRetrievalImpl<AddressValidationResponse, MessagingFailureEventArgs>> m_AddressValidations = new Dictionary<uint, DataRetrievalImpl<AddressValidationResponse, MessagingFailureEventArgs>>();

        /// <summary>
        /// Occurs when the messaging service becomes available (the user has signed in to its
        /// messaging provider).
        /// </summary>
        public event EventHandler MessagingServiceAvailable;

        /// <summary>
        /// Occurs when the messaging service becomes unavailable.
        /// </summary>
        public event EventHandler MessagingServiceUnavailable;

        /// <summary>
        /// Occurs when conversations are added to the conversations of a messaging provider.
        /// </summary>
        public event EventHandler<MessagingProviderConversationsEventArgs> MessagingProviderConversationsAdded;

        /// <summary>
        /// A new conversation of the provider whose only participant is the local user; add
        /// participants and start it before sending in it.
        /// </summary>
        public unsafe Conversation CreateConversation(MessagingProviderType providerType)
        {
            void* pConversation = MessagingServer.CreateConversation(m_pService.op_MemberSelection(), (int)providerType);
            try
            {
                return GetConversationBinding((int)(long)pConversation);
            }
            finally
            {
                NativeShared.Reset(pConversation);
                Module1.delete(pConversation, 8u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Validates the addresses; the watcher reports the responses (one for each valid
        /// address) through DataRetrievalCollectionChanged, then DataRetrievalDone.
        /// </summary>
        public unsafe void ValidateAddresses(AddressValidationWatcher watcher, List<string> addresses)
        {
            DataRetrievalImpl<AddressValidationResponse, MessagingFailureEventArgs> retrieval = new DataRetrievalImpl<AddressValidationResponse, MessagingFailureEventArgs>(watcher);
            lock (m_AddressValidations)
            {
                m_AddressValidations[retrieval.RequestId] = retrieval;
            }
            void* pAddresses = Module1.@new(12u);
            try
            {
                MessagingServer.WriteStringVector(pAddresses, addresses);
                MessagingServer.ValidateAddresses(m_pService.op_MemberSelection(), retrieval.RequestId, pAddresses);
            }
            finally
            {
                MessagingServer.DestroyStringVector(pAddresses);
                Module1.delete(pAddresses, 12u);
                GC.KeepAlive(this);
            }
        }

        internal void OnMessagingServiceAvailable()
        {
            EventHandler handler = MessagingServiceAvailable;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void OnMessagingServiceUnavailable()
        {
            EventHandler handler = MessagingServiceUnavailable;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The native conversation vector becomes a managed list before raising, each native
        /// conversation bound once to one Conversation.
        /// </summary>
        internal unsafe void OnMessagingProviderConversationsAdded(NativeConversationArray* vConversations, int providerType)
        {
            List<Conversation> conversations = new List<Conversation>();
            for (int element = vConversations->_Myfirst; element != vConversations->_Mylast; element += 8)
            {
                conversations.Add(GetConversationBinding(element));
            }
            MessagingProviderConversationsEventArgs args = new MessagingProviderConversationsEventArgs(conversations, (MessagingProviderType)providerType);
            EventHandler<MessagingProviderConversationsEventArgs> handler = MessagingProviderConversationsAdded;
            if (handler != null)
            {
                handler(this, args);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// One step of an address validation: each native response (a std::vector of std::string)
        /// becomes an AddressValidationResponse of its valid addresses.
        /// </summary>
        internal unsafe void OnAddressValidationDataReturned(uint requestId, NativeAddressValidationArray* vResponses)
        {
            DataRetrievalImpl<AddressValidationResponse, MessagingFailureEventArgs> retrieval;
            lock (m_AddressValidations)
            {
                if (!m_AddressValidations.TryGetValue(requestId, out retrieval))
                {
                    return;
                }
            }
            List<AddressValidationResponse> responses = new List<AddressValidationResponse>();
            for (int element = vResponses->_Myfirst; element != vResponses->_Mylast; element += 12)
            {
                responses.Add(new AddressValidationResponse(new List<string>(Module1.NativeStringVector((void*)(long)element))));
            }
            retrieval.OnDataRetrievalProgress(responses);
        }

        /// <summary>The end of an address validation.</summary>
        internal void OnAddressValidationDone(uint requestId)
        {
            DataRetrievalImpl<AddressValidationResponse, MessagingFailureEventArgs> retrieval;
            lock (m_AddressValidations)
            {
                if (!m_AddressValidations.TryGetValue(requestId, out retrieval))
                {
                    return;
                }
                m_AddressValidations.Remove(requestId);
            }
            retrieval.OnDataRetrievalDone();
        }

        /// <summary>
        /// The Conversation bound to the native conversation of one vector element (an 8-byte
        /// shared pointer at the given address), made on first sight, with a share of its own,
        /// and reused afterwards.
        /// </summary>
        private unsafe Conversation GetConversationBinding(int element)
        {
            return NativeBindings.Get(m_Conversations, element, (pObject, controlBlock) =>
            {
                NativeShared.AddRef(controlBlock);
                return new Conversation((void*)pObject, controlBlock);
            });
        }
    }
}
