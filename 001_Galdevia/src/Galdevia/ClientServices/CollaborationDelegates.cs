/*
 * Managed wrappers for collaboration features. Event-argument types carry a library document, a
 * page of document data, a slide, or a slide with a participant. LibrarySharing keeps three
 * multicast delegates (started, slide shared, ended), each updated by a lock-free compare-and-swap
 * loop, and its internal On* methods fire them. For one-shot operations, the completion methods
 * receive an opaque context pointer, turn it back into a LibrarySharingCompletionHandler and call
 * it at most once, passing a failure object on error and null on success. The Whiteboard fragment
 * here follows the same convention for its failure path.
 */
using System;

using System.Collections.Generic;

using System.Threading;

using msclr;

namespace Galdevia.ClientServices
{

   public partial class Whiteboard

   {

      /// <summary>
      /// Handle to the native whiteboard object; it is readonly, so it is fixed once construction
      /// sets it.
      /// </summary>
      private readonly WhiteboardHandle m_pWhiteboard;

      private List<WhiteboardSurface> m_pWhiteboardSurfaces;



      /// <summary>
      /// Failure path for whiteboard operations. It passes WhiteboardUserEventArgs.Empty as the
      /// result, so the handler gets a shared empty args object, not null, next to the wrapped
      /// native failure.
      /// </summary>
      private unsafe void InvokeCompletionHandlerWithFailure(void* pContext, clientsdk.CollaborationFailure* failure)

      {

         this.InvokeCompletionHandler(

            pContext,

            WhiteboardUserEventArgs.Empty,

            new CollaborationFailureEventArgs(failure));

      }

   }



   /// <summary>
   /// Carries the library document that a library-sharing notification is about. The constructor is
   /// internal, so only this assembly creates instances, and no member of the class changes the
   /// document after construction.
   /// </summary>
   public class LibrarySharingDocumentEventArgs : System.EventArgs

   {

      private LibraryDocument m_Document;



      public LibraryDocument Document

      {

         get

         {

            return this.m_Document;

         }

      }



      internal LibrarySharingDocumentEventArgs( LibraryDocument document )

      {

         this.m_Document = document;

      }

   };



   /// <summary>
   /// Carries one page of a library document: the document, the raw page bytes as signed bytes, and
   /// the page number.
   /// </summary>
   public class LibrarySharingPageContentEventArgs : System.EventArgs

   {

      private LibraryDocument m_Document;

      private sbyte[] m_pData;

      private System.UInt32 m_PageNumber;



      public LibraryDocument Document

      {

         get

         {

            return this.m_Document;

         }

      }



      public sbyte[] Data

      {

         get

         {

            return this.m_pData;

         }

      }



      public System.UInt32 PageNumber

      {

         get

         {

            return this.m_PageNumber;

         }

      }

      /// <summary>
      /// The array is stored by reference, not copied, so later changes the caller makes to it show
      /// through Data. None of the arguments are checked.
      /// </summary>
      internal LibrarySharingPageContentEventArgs( LibraryDocument document, sbyte[] data, System.UInt32 pageNumber )

      {

         this.m_Document = document;

         this.m_pData = data;

         this.m_PageNumber = pageNumber;

      }

   };



   /// <summary>
   /// Slide holds no state; its public parameterless constructor is its only member.
   /// </summary>
   public class Slide

   {

      public Slide()

      {



      }

   };



   /// <summary>
   /// Wraps a single Slide for an event; only this assembly can build it, and the slide is whatever
   /// the caller passed, null included.
   /// </summary>
   public class SlideEventArgs : System.EventArgs

   {

      private Slide m_Slide;



      public Slide SlideObject

      {

         get

         {

            return this.m_Slide;

         }

      }

      internal SlideEventArgs( Slide slide )

      {

         this.m_Slide = slide;

      }

   }

      // ----- SendSlideEventArgs class -----



   public class SendSlideEventArgs : System.EventArgs

   {

      private Slide m_Slide;

      private Participant m_Participant;

      public Slide SlideObject

      {

         get

         {

            return this.m_Slide;

         }

      }

      public Participant Participant

      {

         get

         {

            return this.m_Participant;

         }

      }

      /// <summary>
      /// Pairs a slide with a participant; neither argument is checked for null.
      /// </summary>
      internal SendSlideEventArgs( Slide slide, Participant participant )

      {

         this.m_Slide = slide;

         this.m_Participant = participant;

      }

   };



   public class LibrarySharing

   {

      /// <summary>
      /// Completion callback for one operation. Every call made in this class passes null for
      /// slideEventArgs. Success passes null for both arguments, and failure sets only
      /// failureEventArgs, so a handler tells the two cases apart by checking the failure argument.
      /// </summary>
      public delegate void LibrarySharingCompletionHandler(

         LibrarySharing sender,

         SlideEventArgs slideEventArgs,

         CollaborationFailureEventArgs failureEventArgs);



      /// <summary>
      /// Backing delegates for the three events. Each starts null and is only ever replaced whole
      /// by the accessors below, so readers can take a snapshot without locking.
      /// </summary>
      private EventHandler startedField;

      private EventHandler<SendSlideEventArgs> slideSharedField;

      private EventHandler endedField;



    	public event EventHandler Started
    	{
    		// Lock-free subscribe. It reads the current delegate, builds a new combined one, and
    		// publishes it with CompareExchange only if the field still holds what was read. If
    		// another thread changed the field meanwhile, the exchange fails and the loop retries
    		// with the fresh value. Delegates are immutable, so a lost race never corrupts the
    		// invocation list.
    		add
    		{
    			for (;;)
    			{
    				EventHandler eventHandler = this.startedField;
    				EventHandler eventHandler2 = (EventHandler)Delegate.Combine(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.startedField,
                  eventHandler2,
                  eventHandler),
               eventHandler))
               break;
            // Reached only after the exchange lost a race; it keeps this instance reachable across
            // the retry.
            GC.KeepAlive(this);
    			}
    		}
    		// Same retry loop as add, using Delegate.Remove. Removing a handler that is not
    		// subscribed leaves the list unchanged, and removing the last one sets the field back
    		// to null.
    		remove
    		{
    			for (;;)
    			{
    				EventHandler eventHandler = this.startedField;
    				EventHandler eventHandler2 = (EventHandler)Delegate.Remove(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.startedField,
                  eventHandler2,
                  eventHandler),
               eventHandler))
               break;
            GC.KeepAlive(this);
    			}
    		}
    	}

    	/// <summary>
    	/// Copies the field to a local before the null test, so an unsubscribe on another thread
    	/// between the test and the call cannot lead to invoking null. A handler removed after the
    	/// copy may still run once.
    	/// </summary>
    	protected void raise_Started(object value0, EventArgs value1)
    	{
    		EventHandler eventHandler = this.startedField;
    		if (eventHandler != null)
    			eventHandler(value0, value1);
    	}

    	/// <summary>
    	/// Same compare-and-swap subscribe and unsubscribe pattern as Started, over
    	/// slideSharedField.
    	/// </summary>
    	public event EventHandler<SendSlideEventArgs> SlideShared
    	{
    		add
    		{
    			for (;;)
    			{
    				EventHandler<SendSlideEventArgs> eventHandler = this.slideSharedField;
    				EventHandler<SendSlideEventArgs> eventHandler2 = (EventHandler<SendSlideEventArgs>)Delegate.Combine(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.slideSharedField,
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
    				EventHandler<SendSlideEventArgs> eventHandler = this.slideSharedField;
    				EventHandler<SendSlideEventArgs> eventHandler2 = (EventHandler<SendSlideEventArgs>)Delegate.Remove(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.slideSharedField,
                  eventHandler2,
                  eventHandler),
               eventHandler))
               break;
            GC.KeepAlive(this);
    			}
    		}
    	}

    	protected void raise_SlideShared(object value0, SendSlideEventArgs value1)
    	{
    		EventHandler<SendSlideEventArgs> eventHandler = this.slideSharedField;
    		if (eventHandler != null)
    			eventHandler(value0, value1);
    	}

    	public event EventHandler Ended
    	{
    		add
    		{
    			for (;;)
    			{
    				EventHandler eventHandler = this.endedField;
    				EventHandler eventHandler2 = (EventHandler)Delegate.Combine(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.endedField,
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
    				EventHandler eventHandler = this.endedField;
    				EventHandler eventHandler2 = (EventHandler)Delegate.Remove(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.endedField,
                  eventHandler2,
                  eventHandler),
               eventHandler))
               break;
            GC.KeepAlive(this);
    			}
    		}
    	}

    	protected void raise_Ended(object value0, EventArgs value1)
    	{
    		EventHandler eventHandler = this.endedField;
    		if (eventHandler != null)
    			eventHandler(value0, value1);
    	}

      // LibrarySharing public methods



      public virtual Slide[]

   	GetSlides()

   	{

         // Returns a new, empty array on every call; derived classes may override it.
         return new Slide[0];

   	}



   	private readonly LibrarySharingHandle m_pLibrarySharing;

   	private List<Slide> m_slides;



         /// <summary>
         /// Builds the native handle from the shared native pointer together with a listener
         /// created from this instance and that pointer. It then creates the slide list, which
         /// starts empty.
         /// </summary>
         internal unsafe LibrarySharing( NativeStd.SharedBlock* pLibrarySharing )

         {

            this.m_pLibrarySharing = new LibrarySharingHandle(pLibrarySharing, NativeMethods.CreateLibrarySharingListener(this, pLibrarySharing));



            this.m_slides = new List<Slide>();

         }



         /// <summary>
         /// Error callback for sharing a slide. It recovers the completion handler from the context
         /// pointer and reports the wrapped native failure with no slide.
         /// </summary>
         internal unsafe void OnShareLibrarySlideError(clientsdk.CollaborationFailure* failure, void* pContext)

         {

            LibrarySharingCompletionHandler pCompletionHandler = gcroot<LibrarySharingCompletionHandler>

                  .CompleteCallback( pContext );



            // If pContext yields no handler, the failure is not reported anywhere.
            if( pCompletionHandler != null )

            {

               pCompletionHandler(this,

                     null,

                     new CollaborationFailureEventArgs(failure));

            }

         }

         /// <summary>
         /// Raises Started with this object as sender and EventArgs.Empty. It snapshots
         /// startedField first, as raise_Started does, so a concurrent unsubscribe cannot null it
         /// mid-call.
         /// </summary>
         internal void OnLibrarySharingStarted()

         {

               EventHandler pStartedEvent = this.startedField;

               EventArgs args = EventArgs.Empty;

               if( pStartedEvent != null )

               {

                 pStartedEvent( this, args );

               }

         }



         /// <summary>
         /// Mirror of OnLibrarySharingStarted for the Ended event, reading endedField.
         /// </summary>
         internal void OnLibrarySharingEnded()

         {

               EventHandler pEndedEvent = this.endedField;

               EventArgs args = EventArgs.Empty;

               if( pEndedEvent != null )

               {

                 pEndedEvent( this, args );

               }

         }

         /// <summary>
         /// Success of ending the session. The handler is called with both argument objects null,
         /// and that is how callers tell this apart from the error path below.
         /// </summary>
         internal unsafe void OnEndLibrarySharingSuccess(void* pContext)

         {

            LibrarySharingCompletionHandler pCompletionHandler = gcroot<LibrarySharingCompletionHandler>

                  .CompleteCallback( pContext );



            if( pCompletionHandler != null )

            {

               pCompletionHandler(this, null, null);

            }

         }



      /// <summary>
      /// Error of ending the session. It does the same lookup as the success path, but wraps the
      /// native failure in CollaborationFailureEventArgs. Nothing happens if no handler comes back.
      /// </summary>
      internal unsafe void OnEndLibrarySharingError(clientsdk.CollaborationFailure* failure, void* pContext)

         {

            LibrarySharingCompletionHandler pCompletionHandler = gcroot<LibrarySharingCompletionHandler>

                  .CompleteCallback( pContext );



            if( pCompletionHandler != null )

            {

               pCompletionHandler(this,

                     null,

                     new CollaborationFailureEventArgs(failure));

            }

         }

   };

}
