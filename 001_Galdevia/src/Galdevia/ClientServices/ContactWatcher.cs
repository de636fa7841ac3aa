/*
 * Closes the generic DataRetrievalWatcher over item and failure types for four kinds of retrieval:
 * contacts, contact groups, directory contact searches and terminal searches. It also defines
 * three request objects describing searches. SearchTerminalsRequest and ContactSearchRequest store
 * their constructor arguments and expose them through getters, with protected fields that
 * subclasses can set. ResolveContactsRequest pairs SearchContactsWatcher instances with strings
 * and adds a scope and a source type.
 */
using System;
using System.Collections.Generic;
using clientsdk;


namespace Galdevia.ClientServices
{
    /// <summary>
    /// The constructor adds nothing to the base, so behaviour comes entirely from
    /// DataRetrievalWatcher with Contact items and ContactErrorEventArgs failures.
    /// </summary>
    public class ContactRetrievalWatcher : DataRetrievalWatcher<Contact, ContactErrorEventArgs>
    {
        public ContactRetrievalWatcher()
            : base()
        {
        }
    }

    public class ContactGroupRetrievalWatcher : DataRetrievalWatcher<ContactGroup, ContactErrorEventArgs>
    {
        public ContactGroupRetrievalWatcher()
            : base()
        {
        }
    }

    /// <summary>
    /// This uses DirectorySearchFailureEventArgs as its failure type rather than
    /// ContactErrorEventArgs, so directory search failures carry different data from contact load
    /// errors even though both yield Contact items.
    /// </summary>
    public class SearchContactsWatcher : DataRetrievalWatcher<Contact, DirectorySearchFailureEventArgs>
    {
        public SearchContactsWatcher()
            : base()
        {
        }
    }

    /// <summary>
    /// Terminal search results reuse the directory search failure type, like contact searches.
    /// </summary>
    public class SearchTerminalsWatcher : DataRetrievalWatcher<Terminal, DirectorySearchFailureEventArgs>
    {
        public SearchTerminalsWatcher()
            : base()
        {
        }
    }

    /// <summary>
    /// Arguments are stored as given, with no validation of the string or the limits.
    /// </summary>
    public class SearchTerminalsRequest
    {
        protected string m_SearchString;
        /// <summary>
        /// Both limits are uint here, so negative values cannot be stored, unlike the int limits in
        /// ContactSearchRequest.
        /// </summary>
        protected uint m_MaxResults;
        protected uint m_MaxChunkSize;

        public SearchTerminalsRequest(string searchString, uint maxResults, uint maxChunkSize)
        {
            m_SearchString = searchString;
            m_MaxResults = maxResults;
            m_MaxChunkSize = maxChunkSize;
        }

        public string SearchString
        {
            get { return m_SearchString; }
        } 

        public uint MaxResults 
        {
             get { return m_MaxResults; }
        }

        public uint MaxChunkSize 
        {
            get { return m_MaxChunkSize; }
        }

    }

    public class ContactSearchRequest
    {
        protected string m_NameSearchString;
        protected string m_LocationSearchString;
        protected string m_DepartmentSearchString;
        /// <summary>
        /// These limits are int and are not checked, so negative values, or a chunk size larger
        /// than the maximum, are stored unchanged.
        /// </summary>
        protected int m_MaxResults;
        protected int m_MaxChunkSize;

        /// <summary>
        /// Delegates to the full constructor with defaults, so for example
        /// ContactSearchRequest("a", null, null) yields MaxResults 50 and MaxChunkSize 10.
        /// </summary>
        public ContactSearchRequest(string nameSearchString, string locationSearchString, string departmentSearchString)
            : this(nameSearchString, locationSearchString, departmentSearchString, 50, 10)
        {
        }

        public ContactSearchRequest(string nameSearchString, string locationSearchString, string departmentSearchString, int maxResults, int maxChunkSize)
        {
            m_NameSearchString = nameSearchString;
            m_LocationSearchString = locationSearchString;
            m_DepartmentSearchString = departmentSearchString;
            m_MaxResults = maxResults;
            m_MaxChunkSize = maxChunkSize;
        }
        
        public string NameSearchString
        {
            get { return m_NameSearchString; }
        }


        public string LocationSearchString
        {
            get { return m_LocationSearchString; }
        }

        public string DepartmentSearchString
        {
            get { return m_DepartmentSearchString; }
        }

        public int MaxResults
        {
            get { return m_MaxResults; }
        }

        public int MaxChunkSize
        {
            get { return m_MaxChunkSize; }
        }
    }

    /// <summary>
    /// Fields are public and writable. The constructor stores the list reference itself, so later
    /// changes the caller makes to that list are visible here, and a null list is accepted.
    /// </summary>
    public class ResolveContactsRequest
    {
        public List<Tuple<SearchContactsWatcher, string>> Searches;
        public ResolveContactsScopeType ScopeType;
        public SearchSourceType SourceType;

        public ResolveContactsRequest(List<Tuple<SearchContactsWatcher, string>> searches, ResolveContactsScopeType scopeType, SearchSourceType sourceType)
        {
            this.Searches = searches;
            this.ScopeType = scopeType;
            this.SourceType = sourceType;
        }
    }
}
