/*
 * Whiteboard surfaces and the event-argument types used for whiteboard notifications.
 * WhiteboardSurface keeps five multicast delegates (cleared, shape added, deleted, updated, ended)
 * behind lock-free compare-and-swap accessors. It also keeps a list of shapes, the participants
 * who added and removed the surface, a surface id, and a lock object. When a native clear
 * completes, OnSurfaceClearSuccess empties the shape list under a lock and then invokes the
 * completion handler recovered from the context pointer. WhiteboardEventArgs carries a surface,
 * and WhiteboardUserEventArgs carries a surface and a participant. Each offers a shared Empty
 * instance with every field null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ptr = System.IntPtr;
using clientsdk;

namespace Galdevia.ClientServices
{
   public class WhiteboardSurface
   {
 	  /// <summary>
 	  /// Backing delegates for the surface events; each is null until the first subscription.
 	  /// </summary>
 	  private EventHandler whiteboardClearedField;
 	  private EventHandler<WhiteboardShapeEventArgs> shapeAddedField;
 	  private EventHandler<WhiteboardShapeEventArgs> shapeDeletedField;
 	  private EventHandler<WhiteboardShapeEventArgs> shapeUpdatedField;
 	  private EventHandler<WhiteboardShapeEventArgs> shapeEndedField;

 	  public event EventHandler WhiteboardCleared
 	  {
 		  // Subscribes by reading the field, combining, and publishing with CompareExchange. The
 		  // loop exits once the exchange finds the value it read, so concurrent subscribers never
 		  // overwrite each other.
 		  add
 		  {
 			  for (;;)
 			  {
 				  EventHandler eventHandler = this.whiteboardClearedField;
 				  EventHandler eventHandler2 = (EventHandler)Delegate.Combine(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.whiteboardClearedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           // Runs only after a lost race, before the retry.
           GC.KeepAlive(this);
 			  }
 		  }
 		  // Unsubscribes with the same loop. If value was never added, Delegate.Remove returns the
 		  // list unchanged.
 		  remove
 		  {
 			  for (;;)
 			  {
 				  EventHandler eventHandler = this.whiteboardClearedField;
 				  EventHandler eventHandler2 = (EventHandler)Delegate.Remove(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.whiteboardClearedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 	  }

 	  /// <summary>
 	  /// Copies the field first, so the null test and the call see the same delegate even if
 	  /// another thread unsubscribes in between.
 	  /// </summary>
 	  protected void raise_WhiteboardCleared(object value0, EventArgs value1)
 	  {
 		  EventHandler eventHandler = this.whiteboardClearedField;
 		  if (eventHandler != null)
 			  eventHandler(value0, value1);
 	  }

 	  /// <summary>
 	  /// ShapeAdded, ShapeDeleted, ShapeUpdated and ShapeEnded repeat this pattern, each over its
 	  /// own field and all with WhiteboardShapeEventArgs.
 	  /// </summary>
 	  public event EventHandler<WhiteboardShapeEventArgs> ShapeAdded
 	  {
 		  add
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeAddedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Combine(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeAddedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 		  remove
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeAddedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Remove(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeAddedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 	  }

 	  /// <summary>
 	  /// Handlers run synchronously in subscription order; an exception thrown by one stops the
 	  /// handlers after it.
 	  /// </summary>
 	  protected void raise_ShapeAdded(object value0, WhiteboardShapeEventArgs value1)
 	  {
 		  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeAddedField;
 		  if (eventHandler != null)
 			  eventHandler(value0, value1);
 	  }

 	  public event EventHandler<WhiteboardShapeEventArgs> ShapeDeleted
 	  {
 		  add
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeDeletedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Combine(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeDeletedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 		  remove
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeDeletedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Remove(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeDeletedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 	  }

 	  protected void raise_ShapeDeleted(object value0, WhiteboardShapeEventArgs value1)
 	  {
 		  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeDeletedField;
 		  if (eventHandler != null)
 			  eventHandler(value0, value1);
 	  }

 	  public event EventHandler<WhiteboardShapeEventArgs> ShapeUpdated
 	  {
 		  add
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeUpdatedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Combine(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeUpdatedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 		  remove
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeUpdatedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Remove(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeUpdatedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 	  }

 	  protected void raise_ShapeUpdated(object value0, WhiteboardShapeEventArgs value1)
 	  {
 		  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeUpdatedField;
 		  if (eventHandler != null)
 			  eventHandler(value0, value1);
 	  }

 	  public event EventHandler<WhiteboardShapeEventArgs> ShapeEnded
 	  {
 		  add
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeEndedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Combine(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeEndedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 		  remove
 		  {
 			  for (;;)
 			  {
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeEndedField;
 				  EventHandler<WhiteboardShapeEventArgs> eventHandler2 = (EventHandler<WhiteboardShapeEventArgs>)Delegate.Remove(eventHandler, value);
 				  if (object.ReferenceEquals(
              Interlocked.CompareExchange(
                 ref this.shapeEndedField,
                 eventHandler2,
                 eventHandler),
              eventHandler))
              break;
           GC.KeepAlive(this);
 			  }
 		  }
 	  }

 	  protected void raise_ShapeEnded(object value0, WhiteboardShapeEventArgs value1)
 	  {
 		  EventHandler<WhiteboardShapeEventArgs> eventHandler = this.shapeEndedField;
 		  if (eventHandler != null)
 			  eventHandler(value0, value1);
 	  }



   /// <summary>
   /// Handle to the native surface; it is readonly, so it is fixed once construction sets it.
   /// </summary>
   private readonly WhiteboardSurfaceHandle m_pWhiteboardSurface;

   /// <summary>
   /// Shapes on this surface. OnSurfaceClearSuccess locks on the list object itself, so code that
   /// changes the list should take the same lock.
   /// </summary>
   private List<AbstractShape> m_shapes;



   private Participant m_AddedBy;

   private Participant m_RemovedBy;

   private string m_SurfaceId;



   /// <summary>
   /// Guards m_RemovedBy; the AddedBy accessors do not take it.
   /// </summary>
   private Object m_Lock;



   /// <summary>
   /// Plain field access with a setter limited to this assembly.
   /// </summary>
   public Participant AddedBy

   {

      get

      {

         return m_AddedBy;

      }



      internal set

      {

         m_AddedBy = value;

      }

   }



   /// <summary>
   /// Reads and writes go through m_Lock. A reader therefore sees either the old or the new
   /// participant, and a write made on one thread is seen by later reads on other threads.
   /// </summary>
   public Participant RemovedBy

   {

      get

      {

         lock (m_Lock)

         {

            return m_RemovedBy;

         }



      }



      internal set

      {

         lock (m_Lock)

         {

            m_RemovedBy = value;

         }

      }

   }

   /// <summary>
   /// Completion callback without a sender, unlike Whiteboard.WhiteboardCompletionHandler, which
   /// also passes the whiteboard.
   /// </summary>
   public delegate void WhiteboardCompletionHandler(

      WhiteboardUserEventArgs whiteboardEventArgs,

      CollaborationFailureEventArgs failureEventArgs);

   /// <summary>
   /// Completion for surface operations. OnSurfaceClearSuccess calls it with
   /// WhiteboardShapeEventArgs.Empty and a null failure, so a null failure signals success.
   /// </summary>
   public delegate void WhiteboardSurfaceCompletionHandler(

         WhiteboardShapeEventArgs shapeEventArgs,

         CollaborationFailureEventArgs failureEventArgs);





   /// <summary>
   /// Success path of a clear. The local shape list is emptied first, so by the time the handler
   /// runs the surface already has no shapes.
   /// </summary>
   internal unsafe void OnSurfaceClearSuccess(void* pContext)

   {

      // The lock is released before the callback, so the handler runs without holding m_shapes.
      lock (m_shapes)

      {

         m_shapes.Clear();

      }



      // Recovers the handler from the native context. If none comes back, the clear still takes
      // effect locally, but no one is notified.
      WhiteboardSurfaceCompletionHandler pCompletionHandler = gcroot<WhiteboardSurfaceCompletionHandler>

            .CompleteCallback( pContext );



      if( pCompletionHandler != null )

      {

         pCompletionHandler(WhiteboardShapeEventArgs.Empty,

               null);

      }

   }

   }





   /// <summary>
   /// Event data naming a single surface. Its constructor is public, unlike the library, slide and
   /// collaboration event-args types, whose constructors are internal.
   /// </summary>
   public class WhiteboardEventArgs : EventArgs

   {

   	// ----- constructors -----

      // ----- WhiteboardEventArgs class -----

   	public WhiteboardEventArgs( WhiteboardSurface whiteboardSurface )

   	{

   		this.m_WhiteboardSurface = whiteboardSurface;

   	}



   	private WhiteboardSurface m_WhiteboardSurface;



   	/// <summary>
   	/// Shared instance with a null surface. The new modifier hides EventArgs.Empty, so
   	/// WhiteboardEventArgs.Empty has this derived type.
   	/// </summary>
   	public new static readonly WhiteboardEventArgs Empty = new WhiteboardEventArgs(null);



   	// ----- properties -----



   	/// <summary>

   	/// The WhiteboardSurface property gets the surface to which the event applies.

   	/// </summary>

   	public WhiteboardSurface WhiteboardSurface

      {

   		get

   		{

   			return m_WhiteboardSurface;

   		}

      }

   };



   /// <summary>
   /// Event data naming a surface and the participant behind the change; the constructor accepts
   /// null for either.
   /// </summary>
   public class WhiteboardUserEventArgs : EventArgs

   {

   	// ----- constructors -----



      // ----- WhiteboardUserEventArgs class -----

   	public WhiteboardUserEventArgs( WhiteboardSurface whiteboardSurface,

         Participant participant )

   	{

   		this.m_WhiteboardSurface = whiteboardSurface;

   		this.m_Participant = participant;

   	}



   	private WhiteboardSurface m_WhiteboardSurface;

   	private Participant m_Participant;



   	/// <summary>
   	/// Shared instance with both fields null; the whiteboard failure path passes it as the result.
   	/// </summary>
   	public new static readonly WhiteboardUserEventArgs Empty

         = new WhiteboardUserEventArgs(null, null);



   	// ----- properties -----



   	/// <summary>

   	/// The WhiteboardSurface property gets the surface to which the event applies.

   	/// </summary>

   	public WhiteboardSurface WhiteboardSurface

      {

   		get

   		{

   			return m_WhiteboardSurface;

   		}

      }



   	/// <summary>

   	/// The Participant property gets the participant who performed the action that

   	/// caused the event to occur.

   	/// </summary>

   	public Participant Participant

      {

   		get

   		{

   			return m_Participant;

   		}

      }

   };

}
