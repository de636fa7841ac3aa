/*
 * Native handle ownership for a whiteboard and the event plumbing of the Whiteboard class.
 * WhiteboardHandle keeps the native shared block and deleter, releases them in its finalizer, and
 * yields the IWhiteboard pointer stored in the block. Whiteboard keeps one multicast delegate per
 * notification: started, ended, surface set active, surface removed and surface added. Each
 * delegate is updated by a compare-and-swap loop and fired by a protected raise method that
 * snapshots the field first. The completion delegate declared here takes the whiteboard as sender,
 * along with the result and the failure args.
 */
using System;
using System.Threading;

using ptr = System.IntPtr;

using msclr;

namespace Galdevia.ClientServices
{
   internal sealed class WhiteboardHandle
   {
      /// <summary>
      /// Native shared block. Word 0 is read as the IWhiteboard pointer, and word 1 is passed to
      /// ReleaseControlBlock when it is nonzero.
      /// </summary>
      private unsafe NativeStd.SharedBlock* m_pShared;
      private unsafe NativeStd.NativeDeleter* m_pDeleter;

      /// <summary>
      /// Teardown order is to detach and destroy the deleter, then release and delete the shared
      /// block. Both pointers end up null, so running Release again does nothing.
      /// </summary>
      private unsafe void Release()
      {
         if (m_pDeleter != null)
         {
            NativeMethods.DetachDeleter(m_pDeleter);
            if (m_pDeleter != null)
            {
               NativeMethods.DestroyDeleter(m_pDeleter);
               NativeMethods.Delete(m_pDeleter, 40u);
            }
            m_pDeleter = null;
         }

         if (m_pShared != null)
         {
            uint controlBlock = *(uint*)((byte*)m_pShared + 4);
            if (controlBlock != 0u)
            {
               NativeMethods.ReleaseControlBlock(controlBlock);
            }
            NativeMethods.Delete(m_pShared, 8u);
         }
         m_pShared = null;
      }

      /// <summary>
      /// The finalizer is the only caller of Release here, so the native resources live until the
      /// garbage collector finalizes this object.
      /// </summary>
      ~WhiteboardHandle()
      {
         Release();
      }

      /// <summary>
      /// Reads the interface pointer from the first 32-bit word of the block. GC.KeepAlive keeps
      /// the handle reachable, and so stops its finalizer from running, until the read has
      /// completed.
      /// </summary>
      internal unsafe clientsdk.IWhiteboard* op_MemberSelection()
      {
         clientsdk.IWhiteboard* target = (clientsdk.IWhiteboard*)*(int*)m_pShared;
         GC.KeepAlive(this);
         return target;
      }
   }

   public partial class Whiteboard
   {
      /// <summary>
      /// Backing fields for the five events; all use WhiteboardUserEventArgs and start null.
      /// </summary>
      private EventHandler<WhiteboardUserEventArgs> startedField;
      private EventHandler<WhiteboardUserEventArgs> endedField;
      private EventHandler<WhiteboardUserEventArgs> surfaceSetActiveField;
      private EventHandler<WhiteboardUserEventArgs> surfaceRemovedField;
      private EventHandler<WhiteboardUserEventArgs> surfaceAddedField;

      /// <summary>
      /// Callback for one whiteboard operation. The failure path in this partial class passes
      /// WhiteboardUserEventArgs.Empty as the result, together with a failure object.
      /// </summary>
      public delegate void WhiteboardCompletionHandler(
			 Whiteboard sender,
			 WhiteboardUserEventArgs whiteboardEventArgs,
			 CollaborationFailureEventArgs failureEventArgs );

   #region Whiteboard event de/registration
    	public event EventHandler<WhiteboardUserEventArgs> Started
    	{
    		// CompareExchange returns what the field held before the call. If that equals
    		// comparand, the combined delegate was stored and the loop ends. Otherwise the
    		// returned value is the newer delegate, and the next pass combines onto it without
    		// rereading the field. Example: two threads both read null, and one stores A. The
    		// other thread's exchange then returns A, so it retries and stores A+B.
    		add {
    			EventHandler<WhiteboardUserEventArgs> started = this.startedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = started;
    				started = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.startedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Combine(comparand, value), comparand);
    				// Called on every pass, so the instance stays reachable until the exchange has
    				// been attempted.
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(started, comparand));
    		}
    		// Same loop with Delegate.Remove. A handler that is not in the list leaves it
    		// unchanged, and the exchange still succeeds on the first pass unless another thread
    		// intervened.
    		remove {
    			EventHandler<WhiteboardUserEventArgs> started = this.startedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = started;
    				started = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.startedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Remove(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(started, comparand));
    		}
    	}

    	/// <summary>
    	/// Snapshots the field before the null test, so a concurrent unsubscribe cannot cause a
    	/// null invoke. Handlers run synchronously on the caller's thread, in the order they were
    	/// added.
    	/// </summary>
    	protected void raise_Started(object value0, WhiteboardUserEventArgs value1)
    	{
    		EventHandler<WhiteboardUserEventArgs> started = this.startedField;
    		if (started != null)
    			started(value0, value1);
    	}

    	/// <summary>
    	/// Same do-while compare-and-swap accessors as Started, over endedField.
    	/// </summary>
    	public event EventHandler<WhiteboardUserEventArgs> Ended
    	{
    		add {
    			EventHandler<WhiteboardUserEventArgs> ended = this.endedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = ended;
    				ended = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.endedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Combine(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(ended, comparand));
    		}
    		remove {
    			EventHandler<WhiteboardUserEventArgs> ended = this.endedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = ended;
    				ended = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.endedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Remove(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(ended, comparand));
    		}
    	}

    	protected void raise_Ended(object value0, WhiteboardUserEventArgs value1)
    	{
    		EventHandler<WhiteboardUserEventArgs> ended = this.endedField;
    		if (ended != null)
    			ended(value0, value1);
    	}

    	/// <summary>
    	/// Same do-while pattern over surfaceSetActiveField.
    	/// </summary>
    	public event EventHandler<WhiteboardUserEventArgs> SurfaceSetActive
    	{
    		add {
    			EventHandler<WhiteboardUserEventArgs> surfaceSetActive = this.surfaceSetActiveField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = surfaceSetActive;
    				surfaceSetActive = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.surfaceSetActiveField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Combine(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(surfaceSetActive, comparand));
    		}
    		remove {
    			EventHandler<WhiteboardUserEventArgs> surfaceSetActive = this.surfaceSetActiveField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = surfaceSetActive;
    				surfaceSetActive = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.surfaceSetActiveField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Remove(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(surfaceSetActive, comparand));
    		}
    	}

    	protected void raise_SurfaceSetActive(object value0, WhiteboardUserEventArgs value1)
    	{
    		EventHandler<WhiteboardUserEventArgs> surfaceSetActive = this.surfaceSetActiveField;
    		if (surfaceSetActive != null)
    			surfaceSetActive(value0, value1);
    	}

    	/// <summary>
    	/// Same do-while pattern over surfaceRemovedField.
    	/// </summary>
    	public event EventHandler<WhiteboardUserEventArgs> SurfaceRemoved
    	{
    		add {
    			EventHandler<WhiteboardUserEventArgs> surfaceRemoved = this.surfaceRemovedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = surfaceRemoved;
    				surfaceRemoved = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.surfaceRemovedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Combine(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(surfaceRemoved, comparand));
    		}
    		remove {
    			EventHandler<WhiteboardUserEventArgs> surfaceRemoved = this.surfaceRemovedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = surfaceRemoved;
    				surfaceRemoved = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.surfaceRemovedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Remove(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(surfaceRemoved, comparand));
    		}
    	}

    	protected void raise_SurfaceRemoved(object value0, WhiteboardUserEventArgs value1)
    	{
    		EventHandler<WhiteboardUserEventArgs> surfaceRemoved = this.surfaceRemovedField;
    		if (surfaceRemoved != null)
    			surfaceRemoved(value0, value1);
    	}

    	/// <summary>
    	/// Same do-while pattern over surfaceAddedField.
    	/// </summary>
    	public event EventHandler<WhiteboardUserEventArgs> SurfaceAdded
    	{
    		add {
    			EventHandler<WhiteboardUserEventArgs> surfaceAdded = this.surfaceAddedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = surfaceAdded;
    				surfaceAdded = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.surfaceAddedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Combine(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(surfaceAdded, comparand));
    		}
    		remove {
    			EventHandler<WhiteboardUserEventArgs> surfaceAdded = this.surfaceAddedField;
    			EventHandler<WhiteboardUserEventArgs> comparand;
    			do {
    				comparand = surfaceAdded;
    				surfaceAdded = Interlocked.CompareExchange<EventHandler<WhiteboardUserEventArgs>>(ref this.surfaceAddedField, (EventHandler<WhiteboardUserEventArgs>)Delegate.Remove(comparand, value), comparand);
    				GC.KeepAlive(this);
    			} while (!ReferenceEquals(surfaceAdded, comparand));
    		}
    	}

    	protected void raise_SurfaceAdded(object value0, WhiteboardUserEventArgs value1)
    	{
    		EventHandler<WhiteboardUserEventArgs> surfaceAdded = this.surfaceAddedField;
    		if (surfaceAdded != null)
    			surfaceAdded(value0, value1);
    	}
   #endregion
   }
}
