/*
 * ContactService wraps a native contact service for managed callers and turns the service's
 * callbacks into .NET events. The constructor registers the wrapper as the service's listener and
 * stores a share of the service, plus that listener, in a ContactServiceSharedPtr. The internal
 * On* methods are the entry points for those callbacks, and each one raises its matching event.
 * ContactServiceSharedPtr, CallLogRemoteParticipantSharedPtr and CallLogItemSharedPtr each hold a
 * pointer to an 8-byte native shared block. Each frees that block and any listener deleter from
 * its finalizer path, and reads the target object from the block's first 32-bit word.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Galdevia.ClientServices;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Managed face of the native contact service: subscribers attach to the public events, and the
	/// native listener reaches the instance through the internal On* methods.
	/// </summary>
	public class ContactService
	{
		/// <summary>
		/// Backing delegates for the events below; each is replaced whole by Delegate.Combine or
		/// Delegate.Remove, never changed in place.
		/// </summary>
		private EventHandler m_ContactServiceAvailable;

		private EventHandler m_ContactServiceUnavailable;

		private EventHandler<ContactServiceErrorEventArgs> m_ContactProviderFailed;

		private EventHandler m_ContactServicesAvailableProviderListChanged;

		private EventHandler m_ContactServicesCapabilitiesChanged;

		private EventHandler<ContactsLoadingEventArgs> m_ContactLoadingComplete;

		private EventHandler<ContactsLoadingErrorEventArgs> m_ContactLoadingFailed;

		private EventHandler<ContactGroupsLoadingErrorEventArgs> m_ContactGroupsLoadingFailed;

		private EventHandler<SelfContactEventArgs> m_ContactServiceSelfContactUpdated;

		/// <summary>
		/// Owns this wrapper's share of the native service and the listener registration; it is
		/// readonly, so the wrapper keeps one service for its whole life.
		/// </summary>
		private readonly ContactServiceSharedPtr m_pContactService;

		private unsafe NativeStd.NativeSearchDataMap* m_SearchDataMap;

		private Dictionary<int, Contact> m_DeleteContactMap;

		/// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
		internal unsafe ContactService(void* pServiceSlot)
		{
			// Registration comes first because its result, the listener block, is what the holder
			// stores and later destroys alongside the service share.
			m_pContactService = new ContactServiceSharedPtr(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
			m_DeleteContactMap = new Dictionary<int, Contact>();
		}

		public event EventHandler ContactServiceAvailable
		{
			// Synchronized locks on the instance, so concurrent add and remove calls cannot lose
			// each other's read-modify-write of the delegate field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactServiceAvailable = (EventHandler)Delegate.Combine(this.m_ContactServiceAvailable, value);
				// Keeps the instance reachable until the accessor has finished, so its finalizable
				// parts are not collected while the field is being written.
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactServiceAvailable = (EventHandler)Delegate.Remove(this.m_ContactServiceAvailable, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactServiceAvailable(object value0, EventArgs value1)
		{
			// Copying the field to a local first means a remove on another thread between the null
			// check and the call cannot make the invocation hit null.
			EventHandler me = this.m_ContactServiceAvailable;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler ContactServiceUnavailable
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactServiceUnavailable = (EventHandler)Delegate.Combine(this.m_ContactServiceUnavailable, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactServiceUnavailable = (EventHandler)Delegate.Remove(this.m_ContactServiceUnavailable, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactServiceUnavailable(object value0, EventArgs value1)
		{
			EventHandler me = this.m_ContactServiceUnavailable;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler<ContactServiceErrorEventArgs> ContactProviderFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactProviderFailed = (EventHandler<ContactServiceErrorEventArgs>)Delegate.Combine(this.m_ContactProviderFailed, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactProviderFailed = (EventHandler<ContactServiceErrorEventArgs>)Delegate.Remove(this.m_ContactProviderFailed, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactProviderFailed(object value0, ContactServiceErrorEventArgs value1)
		{
			EventHandler<ContactServiceErrorEventArgs> me = this.m_ContactProviderFailed;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler ContactServicesAvailableProviderListChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactServicesAvailableProviderListChanged = (EventHandler)Delegate.Combine(this.m_ContactServicesAvailableProviderListChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactServicesAvailableProviderListChanged = (EventHandler)Delegate.Remove(this.m_ContactServicesAvailableProviderListChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactServicesAvailableProviderListChanged(object value0, EventArgs value1)
		{
			EventHandler me = this.m_ContactServicesAvailableProviderListChanged;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler ContactServicesCapabilitiesChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactServicesCapabilitiesChanged = (EventHandler)Delegate.Combine(this.m_ContactServicesCapabilitiesChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactServicesCapabilitiesChanged = (EventHandler)Delegate.Remove(this.m_ContactServicesCapabilitiesChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactServicesCapabilitiesChanged(object value0, EventArgs value1)
		{
			EventHandler me = this.m_ContactServicesCapabilitiesChanged;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler<ContactsLoadingEventArgs> ContactLoadingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactLoadingComplete = (EventHandler<ContactsLoadingEventArgs>)Delegate.Combine(this.m_ContactLoadingComplete, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactLoadingComplete = (EventHandler<ContactsLoadingEventArgs>)Delegate.Remove(this.m_ContactLoadingComplete, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactLoadingComplete(object value0, ContactsLoadingEventArgs value1)
		{
			EventHandler<ContactsLoadingEventArgs> me = this.m_ContactLoadingComplete;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler<ContactsLoadingErrorEventArgs> ContactLoadingFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactLoadingFailed = (EventHandler<ContactsLoadingErrorEventArgs>)Delegate.Combine(this.m_ContactLoadingFailed, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactLoadingFailed = (EventHandler<ContactsLoadingErrorEventArgs>)Delegate.Remove(this.m_ContactLoadingFailed, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactLoadingFailed(object value0, ContactsLoadingErrorEventArgs value1)
		{
			EventHandler<ContactsLoadingErrorEventArgs> me = this.m_ContactLoadingFailed;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler<ContactGroupsLoadingErrorEventArgs> ContactGroupsLoadingFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactGroupsLoadingFailed = (EventHandler<ContactGroupsLoadingErrorEventArgs>)Delegate.Combine(this.m_ContactGroupsLoadingFailed, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactGroupsLoadingFailed = (EventHandler<ContactGroupsLoadingErrorEventArgs>)Delegate.Remove(this.m_ContactGroupsLoadingFailed, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactGroupsLoadingFailed(object value0, ContactGroupsLoadingErrorEventArgs value1)
		{
			EventHandler<ContactGroupsLoadingErrorEventArgs> me = this.m_ContactGroupsLoadingFailed;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		public event EventHandler<SelfContactEventArgs> ContactServiceSelfContactUpdated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ContactServiceSelfContactUpdated = (EventHandler<SelfContactEventArgs>)Delegate.Combine(this.m_ContactServiceSelfContactUpdated, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ContactServiceSelfContactUpdated = (EventHandler<SelfContactEventArgs>)Delegate.Remove(this.m_ContactServiceSelfContactUpdated, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_ContactServiceSelfContactUpdated(object value0, SelfContactEventArgs value1)
		{
			EventHandler<SelfContactEventArgs> me = this.m_ContactServiceSelfContactUpdated;
			if (me != null)
			{
				me(value0, value1);
			}
		}

		/// <summary>
		/// Called for native service callbacks; raises with this wrapper as sender and
		/// EventArgs.Empty, reading the field without the accessor lock and relying on the same
		/// local-copy null check.
		/// </summary>
		internal void OnContactServiceAvailable()
		{
			EventHandler me = this.m_ContactServiceAvailable;
			if (me != null)
			{
				me(this, EventArgs.Empty);
			}
		}

		internal void OnContactServiceUnavailable()
		{
			EventHandler me = this.m_ContactServiceUnavailable;
			if (me != null)
			{
				me(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Raises ContactServicesAvailableProviderListChanged; the two names differ, so search by
		/// field rather than by method name when tracing this event.
		/// </summary>
		internal void OnContactServicesOnlineProviderListChanged()
		{
			EventHandler me = this.m_ContactServicesAvailableProviderListChanged;
			if (me != null)
			{
				me(this, EventArgs.Empty);
			}
		}

		internal void OnContactServicesCapabilitiesChanged()
		{
			EventHandler me = this.m_ContactServicesCapabilitiesChanged;
			if (me != null)
			{
				me(this, EventArgs.Empty);
			}
		}

		internal void OnContactsLoadingComplete(clientsdk.etProviderSourceType eProviderSourceType, [MarshalAs(UnmanagedType.U1)] bool bContactLoadingComplete)
		{
			// Only ePST_CsdkManagedContacts gives 0; any other provider source gives 1, and that
			// number is then cast to ContactSourceType.
			int contactSourceType = (eProviderSourceType != clientsdk.etProviderSourceType.ePST_CsdkManagedContacts) ? 1 : 0;
			EventHandler<ContactsLoadingEventArgs> me = this.m_ContactLoadingComplete;
			// The event args are built before the null check, so they are allocated even when
			// nothing is subscribed.
			ContactsLoadingEventArgs me2 = new ContactsLoadingEventArgs((ContactSourceType)contactSourceType, bContactLoadingComplete);
			if (me != null)
			{
				me(this, me2);
			}
		}

		internal void OnContactServiceRequestCanceled()
		{
		}

		internal void OnContactsServiceRequestFailed(clientsdk.etContactServiceFailReason eReason)
		{
		}

		/// <summary>
		/// Makes the same two-way split by name: ePST_CsdkManagedContacts becomes
		/// CsdkManagedContacts, and every other value becomes CcmpContact.
		/// </summary>
		internal ContactSourceType GetContactSourceType(clientsdk.etProviderSourceType providerSourceType)
		{
			return (providerSourceType != clientsdk.etProviderSourceType.ePST_CsdkManagedContacts) ? ContactSourceType.CcmpContact : ContactSourceType.CsdkManagedContacts;
		}

		/// <summary>
		/// Callback shapes for asynchronous contact operations; each receives the result or error
		/// object for one request.
		/// </summary>
		public delegate void AddContactCompletionHandler(AddContactEventArgs addedContact);

		public delegate void ContactActionCompletionHandler(ContactErrorEventArgs error);

		public delegate void CreateContactGroupCompletionHandler(ContactGroup group, ContactException error);

		public delegate void DeleteContactGroupCompletionHandler(ContactErrorEventArgs error);

		public delegate void GetSelfContactCompletionHandler(SelfContactEventArgs selfContact);

		public delegate void UpdateContactCompletionHandler(UpdateContactEventArgs updatedContact);
	}
}

/// <summary>
/// Holds one share of a native shared block together with the deleter for the listener that the
/// service calls back through. The block is 8 bytes: its first 32-bit word is the service pointer
/// and its second is a chunk handle.
/// </summary>
internal sealed class ContactServiceSharedPtr
{
    private unsafe NativeStd.SharedBlock* m_pShared;

    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Holds a share of the service in the caller's 8-byte shared slot and the listener block
    /// through which the service calls its wrapper back (destroyed when the holder lets go).
    /// </summary>
    internal unsafe ContactServiceSharedPtr(void* pShared, void* pListener)
    {
        // Takes its own copy of the caller's shared block, so the caller's slot and this holder
        // are released independently.
        m_pShared = Module1.CopySharedBlock(pShared);
        // Wraps the listener in a deleter so that ReleaseShared can tear it down together with the
        // service share.
        m_pDeleter = Module1.NewListenerDeleter(pListener);
    }

    /// <summary>
    /// The finalizer is the path that frees native memory, through Dispose(false).
    /// </summary>
    ~ContactServiceSharedPtr()
    {
        Dispose(false);
    }

    /// <summary>
    /// Releases the deleter first, then the shared block. Each field is set to null afterwards, so
    /// a second call finds nothing left to free.
    /// </summary>
    private unsafe void ReleaseShared()
    {
        NativeStd.NativeDeleter* deleter = this.m_pDeleter;
        NativeStd.SharedBlock* shared;
        NativeStd.NativeDeleter* ptr;
        if (deleter != null)
        {
            // ReleaseDeleter runs before DestroyDeleter and delete, so the listener is let go
            // before the deleter's own storage is returned.
            NativeModule.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
            ptr = this.m_pDeleter;
            if (ptr != null)
            {
                NativeModule.DestroyDeleter((NativeStd.NativeDeleterBase*)ptr);
                NativeModule.delete(ptr, 40u);
            }
            this.m_pDeleter = null;
        }
        shared = this.m_pShared;
        if (shared != null)
        {
            // Reads the second 32-bit word of the block, at offset 4, as a chunk handle; a value
            // of 0 means there is no chunk to free.
            uint chunk = (uint)(*(int*)((byte*)shared + 4));
            if (chunk != 0u)
            {
                NativeModule.FreeChunk(chunk);
            }
            // Frees the 8-byte block itself once its chunk handle has been handled.
            NativeModule.delete(shared, 8u);
        }
        this.m_pShared = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only the false branch releases anything, which is the value the finalizer passes.
        if (!disposing)
        {
            this.ReleaseShared();
        }
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool op_Implicit()
    {
        // Reports whether the block's first word is nonzero, meaning a service pointer is held; it
        // dereferences m_pShared, so it needs the block not to have been released yet.
        bool hasService = *(int*)this.m_pShared != 0;
        GC.KeepAlive(this);
        return hasService;
    }

    [SpecialName]
    internal unsafe clientsdk.IContactService* op_MemberSelection()
    {
        // Returns the block's first 32-bit word reinterpreted as the service interface pointer;
        // the caller uses it without adding another share.
        clientsdk.IContactService* service = (clientsdk.IContactService*)*(int*)this.m_pShared;
        GC.KeepAlive(this);
        return service;
    }
}

/// <summary>
/// Uses the same 8-byte block layout, release order and finalizer-only Dispose as
/// ContactServiceSharedPtr, here pointing at a call-log remote participant.
/// </summary>
internal sealed class CallLogRemoteParticipantSharedPtr
{
    private unsafe NativeStd.SharedBlock* m_pShared;

    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    private unsafe void ReleaseShared()
    {
        NativeStd.NativeDeleter* deleter = this.m_pDeleter;
        NativeStd.SharedBlock* shared;
        NativeStd.NativeDeleter* ptr;
        if (deleter != null)
        {
            NativeModule.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
            ptr = this.m_pDeleter;
            if (ptr != null)
            {
                NativeModule.DestroyDeleter((NativeStd.NativeDeleterBase*)ptr);
                NativeModule.delete(ptr, 40u);
            }
            this.m_pDeleter = null;
        }
        shared = this.m_pShared;
        if (shared != null)
        {
            // Offset 4 holds the chunk handle, and it is freed only when nonzero, as in
            // ContactServiceSharedPtr.
            uint chunk = (uint)(*(int*)((byte*)shared + 4));
            if (chunk != 0u)
            {
                NativeModule.FreeChunk(chunk);
            }
            NativeModule.delete(shared, 8u);
        }
        this.m_pShared = null;
    }

    [SpecialName]
    internal unsafe clientsdk.CCallLogRemoteParticipant* op_MemberSelection()
    {
        // The first 32-bit word of the block is the participant pointer.
        clientsdk.CCallLogRemoteParticipant* participant = (clientsdk.CCallLogRemoteParticipant*)*(int*)this.m_pShared;
        GC.KeepAlive(this);
        return participant;
    }

    /// <summary>
    /// Returns the same value as op_MemberSelection, read from the block's first word, for callers
    /// that use a named method.
    /// </summary>
    internal unsafe clientsdk.CCallLogRemoteParticipant* GetRemoteParticipant()
    {
        clientsdk.CCallLogRemoteParticipant* participant = (clientsdk.CCallLogRemoteParticipant*)*(int*)this.m_pShared;
        GC.KeepAlive(this);
        return participant;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Frees native memory only on the false path.
        if (!disposing)
        {
            this.ReleaseShared();
        }
    }
}

/// <summary>
/// Uses the same 8-byte block layout and release sequence as ContactServiceSharedPtr, pointing at a
/// call-log item.
/// </summary>
internal sealed class CallLogItemSharedPtr
{
    private unsafe NativeStd.SharedBlock* m_pShared;

    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    private unsafe void ReleaseShared()
    {
        NativeStd.NativeDeleter* deleter = this.m_pDeleter;
        NativeStd.SharedBlock* shared;
        NativeStd.NativeDeleter* ptr;
        if (deleter != null)
        {
            NativeModule.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
            ptr = this.m_pDeleter;
            if (ptr != null)
            {
                NativeModule.DestroyDeleter((NativeStd.NativeDeleterBase*)ptr);
                NativeModule.delete(ptr, 40u);
            }
            this.m_pDeleter = null;
        }
        shared = this.m_pShared;
        if (shared != null)
        {
            uint chunk = (uint)(*(int*)((byte*)shared + 4));
            if (chunk != 0u)
            {
                NativeModule.FreeChunk(chunk);
            }
            NativeModule.delete(shared, 8u);
        }
        this.m_pShared = null;
    }

    [SpecialName]
    internal unsafe clientsdk.CCallLogItem* op_MemberSelection()
    {
        // Reinterprets the block's first 32-bit word as the call-log item pointer; KeepAlive keeps
        // the holder alive until that read is done.
        clientsdk.CCallLogItem* item = (clientsdk.CCallLogItem*)*(int*)this.m_pShared;
        GC.KeepAlive(this);
        return item;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The release happens only when disposing is false, as in the other holders.
        if (!disposing)
        {
            this.ReleaseShared();
        }
    }
}
