/*
 * Native handle and event surface for the slider, plus read-only capability and event-argument
 * carriers for collaboration. SliderHandle holds a pointer to a native shared block and a native
 * deleter, and frees both when it is finalized. It also hands out the ISlider pointer kept in the
 * first word of the block. Slider exposes SlidesAdded and SlidesRemoved through the same lock-free
 * compare-and-swap accessors used by the other classes here. CollaborationCapabilities exposes
 * seven Capability values that only this assembly can assign. Each of the remaining classes wraps
 * one object for an event: content sharing, library sharing, a whiteboard, or a participant map.
 */
using System;

using System.Threading;

using clientsdk;

using System.Collections.Generic;



namespace Galdevia.ClientServices

{

   internal sealed class SliderHandle

   {

      /// <summary>
      /// Native shared block. Its first 32-bit word is read as the ISlider pointer, and its second
      /// is passed to ReleaseControlBlock.
      /// </summary>
      private unsafe NativeStd.SharedBlock* m_pShared;

      private unsafe NativeStd.NativeDeleter* m_pDeleter;



      /// <summary>
      /// Frees the deleter first and then the shared block, setting each pointer to null. A second
      /// call therefore finds both null and does nothing. The word at byte offset 4 is released
      /// only when it is nonzero, while the block itself is deleted either way.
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

            // Reads the second 32-bit word of the block; a value of zero skips
            // ReleaseControlBlock.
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
      /// The finalizer is the only caller of Release in this class, so the native memory is freed
      /// only when the garbage collector finalizes the handle.
      /// </summary>
      ~SliderHandle()

      {

         Release();

      }



      /// <summary>
      /// Returns the ISlider pointer stored in the first 32-bit word of the shared block.
      /// GC.KeepAlive after the read keeps this handle reachable until then, so its finalizer
      /// cannot free the block while the read is in progress.
      /// </summary>
      internal unsafe clientsdk.ISlider* op_MemberSelection()

      {

         clientsdk.ISlider* target = (clientsdk.ISlider*)*(int*)m_pShared;

         GC.KeepAlive(this);

         return target;

      }

   }



   public class Slider
   {

      /// <summary>
      /// Backing delegates for SlidesAdded and SlidesRemoved; each is null until the first
      /// subscription.
      /// </summary>
      private EventHandler<SliderSlidesEventArgs> slidesAddedField;

      private EventHandler<SliderSlidesEventArgs> slidesRemovedField;

    	public event EventHandler<SliderSlidesEventArgs> SlidesAdded
    	{
    		// Lock-free subscribe. It combines onto the value just read and publishes the result
    		// with CompareExchange. If another thread swapped the field first, the exchange
    		// returns a different delegate, and the loop rereads the field and tries again.
    		add
    		{
    			for (;;)
    			{
    				EventHandler<SliderSlidesEventArgs> eventHandler = this.slidesAddedField;
    				EventHandler<SliderSlidesEventArgs> eventHandler2 = (EventHandler<SliderSlidesEventArgs>)Delegate.Combine(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.slidesAddedField,
                  eventHandler2,
                  eventHandler),
               eventHandler))
               break;
            GC.KeepAlive(this);
    			}
    		}
    		// Unsubscribes with the same retry loop. Delegate.Remove takes off the last matching
    		// occurrence and returns null once the list becomes empty.
    		remove
    		{
    			for (;;)
    			{
    				EventHandler<SliderSlidesEventArgs> eventHandler = this.slidesAddedField;
    				EventHandler<SliderSlidesEventArgs> eventHandler2 = (EventHandler<SliderSlidesEventArgs>)Delegate.Remove(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.slidesAddedField,
                  eventHandler2,
                  eventHandler),
               eventHandler))
               break;
            GC.KeepAlive(this);
    			}
    		}
    	}

    	/// <summary>
    	/// Snapshots the field before testing for null, so a concurrent remove cannot null it
    	/// between the test and the call.
    	/// </summary>
    	protected void raise_SlidesAdded(object value0, SliderSlidesEventArgs value1)
    	{
    		EventHandler<SliderSlidesEventArgs> eventHandler = this.slidesAddedField;
    		if (eventHandler != null)
    			eventHandler(value0, value1);
    	}

    	/// <summary>
    	/// Same accessor pattern as SlidesAdded, over slidesRemovedField.
    	/// </summary>
    	public event EventHandler<SliderSlidesEventArgs> SlidesRemoved
    	{
    		add
    		{
    			for (;;)
    			{
    				EventHandler<SliderSlidesEventArgs> eventHandler = this.slidesRemovedField;
    				EventHandler<SliderSlidesEventArgs> eventHandler2 = (EventHandler<SliderSlidesEventArgs>)Delegate.Combine(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.slidesRemovedField,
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
    				EventHandler<SliderSlidesEventArgs> eventHandler = this.slidesRemovedField;
    				EventHandler<SliderSlidesEventArgs> eventHandler2 = (EventHandler<SliderSlidesEventArgs>)Delegate.Remove(eventHandler, value);
    				if (object.ReferenceEquals(
               Interlocked.CompareExchange(
                  ref this.slidesRemovedField,
                  eventHandler2,
                  eventHandler),
               eventHandler))
               break;
            GC.KeepAlive(this);
    			}
    		}
    	}

    	protected void raise_SlidesRemoved(object value0, SliderSlidesEventArgs value1)
    	{
    		EventHandler<SliderSlidesEventArgs> eventHandler = this.slidesRemovedField;
    		if (eventHandler != null)
    			eventHandler(value0, value1);
    	}

      private readonly SliderHandle m_pSlider;

   };



   /// <summary>
   /// Records which collaboration features are available. The fields are internal so this assembly
   /// fills them in, while outside code can only read them through the getters.
   /// </summary>
   public class CollaborationCapabilities

   {

      internal Capability m_ChatCapability;

      internal Capability m_MeetingMinutesCapability;

      internal Capability m_ContentSharingCapability;

      internal Capability m_NetworkLibraryCapability;

      internal Capability m_LibrarySharingCapability;

      internal Capability m_WhiteboardCapability;

      internal Capability m_RetrieveParticipantListCapability;



      public Capability ChatCapability

      {

         get

         {

            return this.m_ChatCapability;

         }

      }



      public Capability  MeetingMinutesCapability

      {

         get

         {

            return this.m_MeetingMinutesCapability;

         }

      }



      public Capability  ContentSharingCapability

      {

         get

         {

            return this.m_ContentSharingCapability;

         }

      }



      public Capability  NetworkLibraryCapability

      {

         get

         {

            return this.m_NetworkLibraryCapability;

         }

      }



      public Capability  LibrarySharingCapability

      {

         get

         {

            return this.m_LibrarySharingCapability;

         }

      }



      public Capability  WhiteboardCapability

      {

         get

         {

            return this.m_WhiteboardCapability;

         }

      }



      public Capability  RetrieveParticipantListCapability

      {

         get

         {

            return this.m_RetrieveParticipantListCapability;

         }

      }

   };





   /// <summary>
   /// The ContentSharingStarted property returns exactly the object passed to the internal
   /// constructor, which may be null.
   /// </summary>
   public class CollaborationContentSharingEventArgs : System.EventArgs

   {

      private ContentSharing m_ContentSharing;



      public ContentSharing ContentSharingStarted

      {

         get

         {

            return this.m_ContentSharing;

         }

      }

      internal CollaborationContentSharingEventArgs( ContentSharing contentSharing )

      {

         this.m_ContentSharing = contentSharing;

      }

   };



   /// <summary>
   /// The LibrarySharingStarted property returns the LibrarySharing passed to the internal
   /// constructor, unchanged.
   /// </summary>
   public class CollaborationLibrarySharingEventArgs : System.EventArgs

   {

      private LibrarySharing m_LibrarySharing;



      public LibrarySharing LibrarySharingStarted

      {

         get

         {

            return this.m_LibrarySharing;

         }

      }



      internal CollaborationLibrarySharingEventArgs( LibrarySharing librarySharing )

      {

         this.m_LibrarySharing = librarySharing;

      }

   };





   /// <summary>
   /// The WhiteboardCreated property returns the Whiteboard passed to the internal constructor,
   /// unchanged.
   /// </summary>
   public class CollaborationWhiteboardEventArgs : System.EventArgs

   {

      private Whiteboard m_Whiteboard;



      public Whiteboard WhiteboardCreated

      {

         get

         {

            return this.m_Whiteboard;

         }

      }



      internal CollaborationWhiteboardEventArgs( Whiteboard whiteboard )

      {

         this.m_Whiteboard = whiteboard;

      }

   };



   /// <summary>
   /// Carries a participant map keyed by string. The dictionary is stored and returned by
   /// reference, so every handler shares, and can modify, the instance the caller passed in.
   /// </summary>
   public class CollaborationParticipantsEventArgs : System.EventArgs

   {

      private Dictionary<string, Participant> m_Participants;



      public Dictionary<string, Participant> Participants

      {

         get

         {

            return this.m_Participants;

         }

      }



      internal CollaborationParticipantsEventArgs( Dictionary<string, Participant> participants )

      {

         m_Participants = participants;

      }

   };

}
