/*
 * Wraps one native conference object for managed callers: it holds a handle to the native
 * conference, exposes conference state through properties and participant lists, forwards commands
 * such as locking and muting to the Module1 functions, and turns native notifications into .NET
 * events. Notifications arrive through the internal On... methods, which convert native enum or
 * string values into managed argument objects and invoke whatever handlers are subscribed.
 * Asynchronous commands carry an optional completion delegate across the native boundary by
 * holding it with a GCHandle stored in an HGlobal block. The matching success callback converts
 * that pointer back, frees the block and calls the delegate with a null error. Participant lists
 * live in DataSetWatcher instances whose snapshots and change events are exposed directly, and
 * most members end with GC.KeepAlive(this) so the wrapper stays reachable while they run.
 */
using System;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Galdevia.ClientServices
{
	/// <summary>
	/// 
	/// This object encapsulates conference data including
	/// participant information, conference properties, and
	/// conference state.
	/// 
	/// </summary>
	public partial class Conference
	{
       /// <summary>
       /// Backing delegates for the events declared below. In this class each one is changed only
       /// by its event's synchronized add and remove accessors and read once into a local before it
       /// is invoked, so a null field simply means there is no subscriber.
       /// </summary>
       private System.EventHandler _ServiceAvailableEvent;
       private System.EventHandler<ConferenceConnectionFailureEventArgs> _ServiceUnavailableEvent;
       private System.EventHandler<ConferencePropertyEventArgs> _LockStatusChanged;
       private System.EventHandler<BooleanEventArg> _EventConferenceStatusChanged;
       private System.EventHandler<ConferencePropertyEventArgs> _ContinuationStatusChanged;
       private System.EventHandler<ConferenceRecordingStatusEventArg> _RecordingStatusChanged;
       private System.EventHandler<ConferenceEncryptionStatusEventArg> _EncryptionStatusChanged;
       private System.EventHandler<ConferenceStreamingStatusEventArg> _StreamingStatusChanged;
       private System.EventHandler<BooleanEventArg> _ExternalAdmissionStatusChanged;
       private System.EventHandler<ConferenceEndTimeEventArg> _EndTimeChanged;
       private System.EventHandler<ConferencePropertyEventArgs> _VideoStatusChanged;
       private System.EventHandler<ConferencePropertyEventArgs> _VideoSelfSeeChanged;
       private System.EventHandler<ConferencePropertyEventArgs> _DisplayParticipantNameOnVideoChanged;
       private System.EventHandler<ConferencePropertyEventArgs> _AlwaysDisplayActiveSpeakerVideoChanged;
       private System.EventHandler<VideoLayoutEventArgs> _VideoLayoutChanged;
       private System.EventHandler<VideoLayoutsEventArgs> _SupportedVideoLayoutsChanged;
       private System.EventHandler<ConferencePropertyEventArgs> _LectureModeStatusChanged;
       private System.EventHandler<ConferencePropertyEventArgs> _EntryExitToneStatusChanged;
       private System.EventHandler<StringEventArgs> _SubjectChanged;
       private System.EventHandler<StringEventArgs> _BrandNameChanged;
       private System.EventHandler<StringEventArgs> _ConferenceWebURIChanged;
       /// <summary>
       /// Layouts reported by SupportedVideoLayouts; the constructor starts it empty, and the
       /// getter copies it only while inside a using block over m_Lock.
       /// </summary>
       private List<VideoLayoutType> m_SupportedVideoLayouts;
       private System.EventHandler _WaitingToStart;
       private System.EventHandler _Started;
       private System.EventHandler _LocalUserHandRaised;
       private System.EventHandler _LocalUserHandLowered;
       private System.EventHandler _CapabilitiesChanged;
       private System.EventHandler<BooleanEventArg> _PasscodeRequired;
       private System.EventHandler _PermissionToEnterLockedConferenceRequired;
       private System.EventHandler<VideoChannelReceiveStatusEventArgs> _VideoChannelReceiveStatusChanged;
       private System.EventHandler<ParticipantEventArgs> _ActiveVideoParticipantChanged;
       /// <summary>
       /// Readonly handle built in the constructor from the native pointer and this wrapper. Every
       /// native call in this class obtains the pointer it passes to Module1 through
       /// op_MemberSelection() on this handle.
       /// </summary>
       private readonly NativeConferenceHandle m_pConference;
       /// <summary>
       /// Lock object separate from the instance itself; the synchronized event accessors lock on
       /// this instance, so taking m_Lock never contends with event subscription.
       /// </summary>
       private object m_Lock;
       /// <summary>
       /// Watcher behind Participants and ParticipantsChanged; created with this conference as its
       /// owner, and the event accessors attach handlers straight to its CollectionChanged.
       /// </summary>
       private DataSetWatcher<ActiveParticipant> m_pParticipants;
       /// <summary>
       /// Watcher behind PendingParticipants and PendingParticipantsChanged, built the same way as
       /// the participant watcher.
       /// </summary>
       private DataSetWatcher<PendingParticipant> m_pPendingParticipants;
       /// <summary>
       /// Watcher behind ActiveTalkers and ActiveTalkersChanged; it holds ActiveParticipant items,
       /// the same element type as the participant and recent-talker watchers.
       /// </summary>
       private DataSetWatcher<ActiveParticipant> m_pActiveTalkers;
       /// <summary>
       /// Watcher behind RecentTalkers and RecentTalkersChanged.
       /// </summary>
       private DataSetWatcher<ActiveParticipant> m_pRecentTalkers;
       /// <summary>
       /// Watcher behind DroppedParticipants and DroppedParticipantsChanged; it holds
       /// DroppedParticipant items rather than ActiveParticipant.
       /// </summary>
       private DataSetWatcher<DroppedParticipant> m_pDroppedParticipants;
       /// <summary>
       /// Returned as-is by InConferenceChat; the constructor leaves it at its default, null, so
       /// callers must handle a null result.
       /// </summary>
       private Chat m_Chat;
       /// <summary>
       /// Returned as-is by MeetingMinutes; the constructor does not assign it, so it starts as
       /// null.
       /// </summary>
       private MeetingMinutes m_MeetingMinutes;
       /// <summary>
       /// Returned as-is by MobileLink; null until something assigns it, since the constructor does
       /// not.
       /// </summary>
       private ConferenceMobileLink m_MobileLink;
       /// <summary>
       /// Returned as-is by ContentSlideViewer; the constructor leaves it null.
       /// </summary>
       private ConferenceSlideViewer m_ContentSlider;
       /// <summary>
       /// The three maps are keyed by string, one per participant kind, and all start empty in the
       /// constructor.
       /// </summary>
       private Dictionary<string, ActiveParticipant> m_NativeParticipantMap;
       private Dictionary<string, DroppedParticipant> m_NativeDroppedParticipantMap;
       private Dictionary<string, PendingParticipant> m_NativePendingParticipantMap;
       /// <summary>
       /// MinValue is the marker for no end time; IsMeetingEndTimeSpecified compares against
       /// exactly this value.
       /// </summary>
       private System.DateTime m_MeetingEndGMTTime;
       /// <summary>
       /// Wraps the native conference held by the 8-byte shared pointer block pConference (one
       /// more share is taken) and registers for its callbacks. The collections start empty and
       /// no end time is specified.
       /// </summary>
       internal unsafe Conference(void* pConference)
       {
          // The handle is created from the raw pointer together with this wrapper before any
          // managed state exists; the other fields are plain managed objects whose order does not
          // matter.
          m_pConference = new NativeConferenceHandle(pConference, this);
          // A fresh private object, so no outside code can take this lock.
          m_Lock = new object();
          // Starts empty, so SupportedVideoLayouts returns an empty read-only collection until the
          // list is filled.
          m_SupportedVideoLayouts = new List<VideoLayoutType>();
          // Each watcher gets this conference as its constructor argument; the five watchers are
          // independent instances even where they share the ActiveParticipant element type.
          m_pParticipants = new DataSetWatcher<ActiveParticipant>(this);
          m_pPendingParticipants = new DataSetWatcher<PendingParticipant>(this);
          m_pActiveTalkers = new DataSetWatcher<ActiveParticipant>(this);
          m_pRecentTalkers = new DataSetWatcher<ActiveParticipant>(this);
          m_pDroppedParticipants = new DataSetWatcher<DroppedParticipant>(this);
          // The three maps are created empty, so lookups find nothing until entries are added.
          m_NativeParticipantMap = new Dictionary<string, ActiveParticipant>();
          m_NativeDroppedParticipantMap = new Dictionary<string, DroppedParticipant>();
          m_NativePendingParticipantMap = new Dictionary<string, PendingParticipant>();
          // Using MinValue rather than a nullable field means IsMeetingEndTimeSpecified reports
          // false right after construction.
          m_MeetingEndGMTTime = System.DateTime.MinValue;
       }
       /// <summary>
       /// Events use explicit accessors over the backing field instead of field-like events, so the
       /// accessor bodies can also call GC.KeepAlive(this).
       /// </summary>
       public event System.EventHandler ServiceAvailable
       {
          // MethodImplOptions.Synchronized on an instance accessor locks on this object for the
          // call, so concurrent add and remove calls on any event of this conference are
          // serialized and no subscription is lost to a race.
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._ServiceAvailableEvent = (System.EventHandler) System.Delegate.Combine(this._ServiceAvailableEvent, value); GC.KeepAlive(this); }
          // Delegate.Remove takes out the last matching entry of the invocation list; removing a
          // handler that was never added leaves the field unchanged, and removing the only handler
          // sets it back to null.
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._ServiceAvailableEvent = (System.EventHandler) System.Delegate.Remove(this._ServiceAvailableEvent, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// SpecialName marks this method as the event's raise method; the On... callbacks in this
       /// class read the backing field themselves rather than calling it.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_ServiceAvailable(object value0, System.EventArgs value1)
       {
          // Copying the field to a local means a concurrent remove between the null check and the
          // call cannot leave a null delegate to invoke.
          System.EventHandler handler = this._ServiceAvailableEvent;
          // With no subscribers the field is null and the event is silently skipped.
          if (handler != null)
          {
             // Handlers run synchronously on the caller's thread, in subscription order; an
             // exception from one handler stops the remaining ones and propagates to the caller.
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Carries a ConferenceConnectionFailureEventArgs instead of plain EventArgs; its accessors
       /// follow the same synchronized combine and remove pattern as ServiceAvailable.
       /// </summary>
       public event System.EventHandler<ConferenceConnectionFailureEventArgs> ServiceUnavailable
       {
          // Locks on this instance, like every accessor that uses this attribute in the class.
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._ServiceUnavailableEvent = (System.EventHandler<ConferenceConnectionFailureEventArgs>) System.Delegate.Combine(this._ServiceUnavailableEvent, value); GC.KeepAlive(this); }
          // Removing a handler that is not subscribed is a no-op, because Delegate.Remove returns
          // the source unchanged.
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._ServiceUnavailableEvent = (System.EventHandler<ConferenceConnectionFailureEventArgs>) System.Delegate.Remove(this._ServiceUnavailableEvent, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for ServiceUnavailable; the failure details travel in value1, and value0 is
       /// passed through as the sender.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_ServiceUnavailable(object value0, ConferenceConnectionFailureEventArgs value1)
       {
          // Same local-copy pattern: the delegate read here is the one invoked, even if a handler
          // unsubscribes meanwhile.
          System.EventHandler<ConferenceConnectionFailureEventArgs> handler = this._ServiceUnavailableEvent;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised with EventArgs.Empty by OnWaitingToStart; subscribers get the conference as the
       /// sender.
       /// </summary>
       public event System.EventHandler WaitingToStart
       {
          // Combining onto a null field yields just the new handler, so the first subscription
          // needs no special case.
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._WaitingToStart = (System.EventHandler) System.Delegate.Combine(this._WaitingToStart, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._WaitingToStart = (System.EventHandler) System.Delegate.Remove(this._WaitingToStart, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for WaitingToStart; OnWaitingToStart reads the field directly instead of
       /// calling it.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_WaitingToStart(object value0, System.EventArgs value1)
       {
          // A local snapshot of the invocation list; handlers added during invocation are not
          // called this time.
          System.EventHandler handler = this._WaitingToStart;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnStarted with EventArgs.Empty and this conference as the sender.
       /// </summary>
       public event System.EventHandler Started
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._Started = (System.EventHandler) System.Delegate.Combine(this._Started, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._Started = (System.EventHandler) System.Delegate.Remove(this._Started, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for Started, using the same null-checked local copy.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_Started(object value0, System.EventArgs value1)
       {
          System.EventHandler handler = this._Started;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnLockStatusChanged with a ConferencePropertyEventArgs built from the new lock
       /// flag.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> LockStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._LockStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._LockStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._LockStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._LockStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for LockStatusChanged; value1 carries the flag exactly as the caller built
       /// it.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_LockStatusChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._LockStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnEventConferenceStatusChanged with a BooleanEventArg rather than
       /// ConferencePropertyEventArgs.
       /// </summary>
       public event System.EventHandler<BooleanEventArg> EventConferenceStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._EventConferenceStatusChanged = (System.EventHandler<BooleanEventArg>) System.Delegate.Combine(this._EventConferenceStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._EventConferenceStatusChanged = (System.EventHandler<BooleanEventArg>) System.Delegate.Remove(this._EventConferenceStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for EventConferenceStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_EventConferenceStatusChanged(object value0, BooleanEventArg value1)
       {
          System.EventHandler<BooleanEventArg> handler = this._EventConferenceStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnContinuationStatusChanged with the continuation flag wrapped in
       /// ConferencePropertyEventArgs.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> ContinuationStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._ContinuationStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._ContinuationStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._ContinuationStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._ContinuationStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for ContinuationStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_ContinuationStatusChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._ContinuationStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnRecordingStatusChanged after the native recording status has been mapped to
       /// ConferenceRecordingStatus.
       /// </summary>
       public event System.EventHandler<ConferenceRecordingStatusEventArg> RecordingStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._RecordingStatusChanged = (System.EventHandler<ConferenceRecordingStatusEventArg>) System.Delegate.Combine(this._RecordingStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._RecordingStatusChanged = (System.EventHandler<ConferenceRecordingStatusEventArg>) System.Delegate.Remove(this._RecordingStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for RecordingStatusChanged; value1 already holds the managed status.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_RecordingStatusChanged(object value0, ConferenceRecordingStatusEventArg value1)
       {
          System.EventHandler<ConferenceRecordingStatusEventArg> handler = this._RecordingStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnEncryptionStatusChanged with a managed ConferenceEncryptionStatus.
       /// </summary>
       public event System.EventHandler<ConferenceEncryptionStatusEventArg> EncryptionStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._EncryptionStatusChanged = (System.EventHandler<ConferenceEncryptionStatusEventArg>) System.Delegate.Combine(this._EncryptionStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._EncryptionStatusChanged = (System.EventHandler<ConferenceEncryptionStatusEventArg>) System.Delegate.Remove(this._EncryptionStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for EncryptionStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_EncryptionStatusChanged(object value0, ConferenceEncryptionStatusEventArg value1)
       {
          System.EventHandler<ConferenceEncryptionStatusEventArg> handler = this._EncryptionStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnStreamingStatusChanged with a managed ConferenceStreamingStatus.
       /// </summary>
       public event System.EventHandler<ConferenceStreamingStatusEventArg> StreamingStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._StreamingStatusChanged = (System.EventHandler<ConferenceStreamingStatusEventArg>) System.Delegate.Combine(this._StreamingStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._StreamingStatusChanged = (System.EventHandler<ConferenceStreamingStatusEventArg>) System.Delegate.Remove(this._StreamingStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for StreamingStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_StreamingStatusChanged(object value0, ConferenceStreamingStatusEventArg value1)
       {
          System.EventHandler<ConferenceStreamingStatusEventArg> handler = this._StreamingStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnExternalAdmissionStatusChanged with its boolean wrapped in BooleanEventArg.
       /// </summary>
       public event System.EventHandler<BooleanEventArg> ExternalAdmissionStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._ExternalAdmissionStatusChanged = (System.EventHandler<BooleanEventArg>) System.Delegate.Combine(this._ExternalAdmissionStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._ExternalAdmissionStatusChanged = (System.EventHandler<BooleanEventArg>) System.Delegate.Remove(this._ExternalAdmissionStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for ExternalAdmissionStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_ExternalAdmissionStatusChanged(object value0, BooleanEventArg value1)
       {
          System.EventHandler<BooleanEventArg> handler = this._ExternalAdmissionStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Carries ConferenceEndTimeEventArg; it is declared and raised through its own raise
       /// method, and no On... callback in this class reads its field.
       /// </summary>
       public event System.EventHandler<ConferenceEndTimeEventArg> EndTimeChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._EndTimeChanged = (System.EventHandler<ConferenceEndTimeEventArg>) System.Delegate.Combine(this._EndTimeChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._EndTimeChanged = (System.EventHandler<ConferenceEndTimeEventArg>) System.Delegate.Remove(this._EndTimeChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for EndTimeChanged; value1 is passed to handlers unchanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_EndTimeChanged(object value0, ConferenceEndTimeEventArg value1)
       {
          System.EventHandler<ConferenceEndTimeEventArg> handler = this._EndTimeChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnVideoStatusChanged with the video flag in ConferencePropertyEventArgs.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> VideoStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._VideoStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._VideoStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._VideoStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._VideoStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for VideoStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_VideoStatusChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._VideoStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnVideoSelfSeeChanged with the self-see flag.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> VideoSelfSeeChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._VideoSelfSeeChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._VideoSelfSeeChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._VideoSelfSeeChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._VideoSelfSeeChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for VideoSelfSeeChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_VideoSelfSeeChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._VideoSelfSeeChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnDisplayVideoParticipantNameChanged; the callback's name differs from the
       /// event's, so search for the backing field when tracing it.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> DisplayParticipantNameOnVideoChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._DisplayParticipantNameOnVideoChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._DisplayParticipantNameOnVideoChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._DisplayParticipantNameOnVideoChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._DisplayParticipantNameOnVideoChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for DisplayParticipantNameOnVideoChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_DisplayParticipantNameOnVideoChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._DisplayParticipantNameOnVideoChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnAlwaysDisplayActiveSpeakerVideoChanged with its flag in
       /// ConferencePropertyEventArgs.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> AlwaysDisplayActiveSpeakerVideoChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._AlwaysDisplayActiveSpeakerVideoChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._AlwaysDisplayActiveSpeakerVideoChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._AlwaysDisplayActiveSpeakerVideoChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._AlwaysDisplayActiveSpeakerVideoChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for AlwaysDisplayActiveSpeakerVideoChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_AlwaysDisplayActiveSpeakerVideoChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._AlwaysDisplayActiveSpeakerVideoChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnVideoLayoutChanged after the native layout has been mapped to
       /// VideoLayoutType.
       /// </summary>
       public event System.EventHandler<VideoLayoutEventArgs> VideoLayoutChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._VideoLayoutChanged = (System.EventHandler<VideoLayoutEventArgs>) System.Delegate.Combine(this._VideoLayoutChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._VideoLayoutChanged = (System.EventHandler<VideoLayoutEventArgs>) System.Delegate.Remove(this._VideoLayoutChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for VideoLayoutChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_VideoLayoutChanged(object value0, VideoLayoutEventArgs value1)
       {
          System.EventHandler<VideoLayoutEventArgs> handler = this._VideoLayoutChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Carries VideoLayoutsEventArgs; its raise method is the only code here that invokes the
       /// backing field.
       /// </summary>
       public event System.EventHandler<VideoLayoutsEventArgs> SupportedVideoLayoutsChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._SupportedVideoLayoutsChanged = (System.EventHandler<VideoLayoutsEventArgs>) System.Delegate.Combine(this._SupportedVideoLayoutsChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._SupportedVideoLayoutsChanged = (System.EventHandler<VideoLayoutsEventArgs>) System.Delegate.Remove(this._SupportedVideoLayoutsChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for SupportedVideoLayoutsChanged; raising it does not itself update
       /// m_SupportedVideoLayouts.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_SupportedVideoLayoutsChanged(object value0, VideoLayoutsEventArgs value1)
       {
          System.EventHandler<VideoLayoutsEventArgs> handler = this._SupportedVideoLayoutsChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnLectureModeStatusChanged with the lecture-mode flag.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> LectureModeStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._LectureModeStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._LectureModeStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._LectureModeStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._LectureModeStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for LectureModeStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_LectureModeStatusChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._LectureModeStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnEntryExitToneStatusChanged with the tone flag.
       /// </summary>
       public event System.EventHandler<ConferencePropertyEventArgs> EntryExitToneStatusChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._EntryExitToneStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Combine(this._EntryExitToneStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._EntryExitToneStatusChanged = (System.EventHandler<ConferencePropertyEventArgs>) System.Delegate.Remove(this._EntryExitToneStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for EntryExitToneStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_EntryExitToneStatusChanged(object value0, ConferencePropertyEventArgs value1)
       {
          System.EventHandler<ConferencePropertyEventArgs> handler = this._EntryExitToneStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnSubjectChanged with the subject converted to a managed string.
       /// </summary>
       public event System.EventHandler<StringEventArgs> SubjectChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._SubjectChanged = (System.EventHandler<StringEventArgs>) System.Delegate.Combine(this._SubjectChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._SubjectChanged = (System.EventHandler<StringEventArgs>) System.Delegate.Remove(this._SubjectChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for SubjectChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_SubjectChanged(object value0, StringEventArgs value1)
       {
          System.EventHandler<StringEventArgs> handler = this._SubjectChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnBrandNameChanged with a managed copy of the native string.
       /// </summary>
       public event System.EventHandler<StringEventArgs> BrandNameChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._BrandNameChanged = (System.EventHandler<StringEventArgs>) System.Delegate.Combine(this._BrandNameChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._BrandNameChanged = (System.EventHandler<StringEventArgs>) System.Delegate.Remove(this._BrandNameChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for BrandNameChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_BrandNameChanged(object value0, StringEventArgs value1)
       {
          System.EventHandler<StringEventArgs> handler = this._BrandNameChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnConferenceWebURIChanged with the converted URI string.
       /// </summary>
       public event System.EventHandler<StringEventArgs> ConferenceWebURIChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._ConferenceWebURIChanged = (System.EventHandler<StringEventArgs>) System.Delegate.Combine(this._ConferenceWebURIChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._ConferenceWebURIChanged = (System.EventHandler<StringEventArgs>) System.Delegate.Remove(this._ConferenceWebURIChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for ConferenceWebURIChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_ConferenceWebURIChanged(object value0, StringEventArgs value1)
       {
          System.EventHandler<StringEventArgs> handler = this._ConferenceWebURIChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnLocalUserHandRaised with EventArgs.Empty.
       /// </summary>
       public event System.EventHandler LocalUserHandRaised
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._LocalUserHandRaised = (System.EventHandler) System.Delegate.Combine(this._LocalUserHandRaised, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._LocalUserHandRaised = (System.EventHandler) System.Delegate.Remove(this._LocalUserHandRaised, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for LocalUserHandRaised.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_LocalUserHandRaised(object value0, System.EventArgs value1)
       {
          System.EventHandler handler = this._LocalUserHandRaised;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnLocalUserHandLowered with EventArgs.Empty.
       /// </summary>
       public event System.EventHandler LocalUserHandLowered
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._LocalUserHandLowered = (System.EventHandler) System.Delegate.Combine(this._LocalUserHandLowered, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._LocalUserHandLowered = (System.EventHandler) System.Delegate.Remove(this._LocalUserHandLowered, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for LocalUserHandLowered.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_LocalUserHandLowered(object value0, System.EventArgs value1)
       {
          System.EventHandler handler = this._LocalUserHandLowered;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnCapabilitiesChanged with no details; subscribers must query the conference
       /// for the new state.
       /// </summary>
       public event System.EventHandler CapabilitiesChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._CapabilitiesChanged = (System.EventHandler) System.Delegate.Combine(this._CapabilitiesChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._CapabilitiesChanged = (System.EventHandler) System.Delegate.Remove(this._CapabilitiesChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for CapabilitiesChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_CapabilitiesChanged(object value0, System.EventArgs value1)
       {
          System.EventHandler handler = this._CapabilitiesChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnPasscodeRequired with the callback's boolean wrapped in BooleanEventArg.
       /// </summary>
       public event System.EventHandler<BooleanEventArg> PasscodeRequired
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._PasscodeRequired = (System.EventHandler<BooleanEventArg>) System.Delegate.Combine(this._PasscodeRequired, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._PasscodeRequired = (System.EventHandler<BooleanEventArg>) System.Delegate.Remove(this._PasscodeRequired, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for PasscodeRequired.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_PasscodeRequired(object value0, BooleanEventArg value1)
       {
          System.EventHandler<BooleanEventArg> handler = this._PasscodeRequired;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Raised by OnPermissionToEnterLockedConferenceRequired with EventArgs.Empty.
       /// </summary>
       public event System.EventHandler PermissionToEnterLockedConferenceRequired
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._PermissionToEnterLockedConferenceRequired = (System.EventHandler) System.Delegate.Combine(this._PermissionToEnterLockedConferenceRequired, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._PermissionToEnterLockedConferenceRequired = (System.EventHandler) System.Delegate.Remove(this._PermissionToEnterLockedConferenceRequired, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for PermissionToEnterLockedConferenceRequired.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_PermissionToEnterLockedConferenceRequired(object value0, System.EventArgs value1)
       {
          System.EventHandler handler = this._PermissionToEnterLockedConferenceRequired;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
		/// <summary>
		/// 
		/// Event handler for ParticipantsChanged
		/// 
		/// </summary>
		public event EventHandler<DataCollectionChangedEventArgs<ActiveParticipant>> ParticipantsChanged
		{
			// Not synchronized on this instance: the handler is stored on the watcher's
			// CollectionChanged event, so the watcher, not this class, holds the subscription.
			add
			{
				// The handler is attached directly, so the watcher, not this conference, is what
				// it receives as the sender.
				m_pParticipants.CollectionChanged += value;
                // Keeps this conference reachable until the subscription has been made.
                GC.KeepAlive(this);
			}

			// Removes from the same watcher event, so a handler added through ParticipantsChanged
			// must be removed through it or through the watcher itself.
			remove
			{
				// Subtracting a handler that was never added leaves CollectionChanged as it was.
				m_pParticipants.CollectionChanged -= value;
             GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// 
		/// Event handler for DroppedParticipantsChanged
		/// 
		/// </summary>
		public event EventHandler<DataCollectionChangedEventArgs<DroppedParticipant>> DroppedParticipantsChanged
		{
			// Forwards to the dropped-participant watcher in the same way ParticipantsChanged
			// forwards to the participant watcher.
			add
			{
				// Handlers receive DataCollectionChangedEventArgs typed for DroppedParticipant.
				m_pDroppedParticipants.CollectionChanged += value;
             GC.KeepAlive(this);
			}

			// Removal goes to the same watcher that received the handler.
			remove
			{
				m_pDroppedParticipants.CollectionChanged -= value;
             GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 
		/// Event handler for PendingParticipantsChanged
		/// 
		/// </summary>
		public event EventHandler<DataCollectionChangedEventArgs<PendingParticipant>> PendingParticipantsChanged
		{
			// Forwards subscriptions to the pending-participant watcher.
			add
			{
				// The event argument is typed for PendingParticipant, matching the watcher's
				// element type.
				m_pPendingParticipants.CollectionChanged += value;
             GC.KeepAlive(this);
			}

			remove
			{
				m_pPendingParticipants.CollectionChanged -= value;
             GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 
		/// Event handler for ActiveTalkersChanged
		/// 
		/// </summary>
		public event EventHandler<DataCollectionChangedEventArgs<ActiveParticipant>> ActiveTalkersChanged
		{
			// Forwards to the active-talker watcher; it shares the ActiveParticipant element type
			// with ParticipantsChanged but is a separate collection.
			add
			{
				// Handlers added here are not notified of changes to the participant or
				// recent-talker watchers.
				m_pActiveTalkers.CollectionChanged += value;
             GC.KeepAlive(this);
			}

			remove
			{
				m_pActiveTalkers.CollectionChanged -= value;
             GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// 
		/// Event handler for RecentTalkersChanged
		/// 
		/// </summary>
		public event EventHandler<DataCollectionChangedEventArgs<ActiveParticipant>> RecentTalkersChanged
		{
			// Forwards to the recent-talker watcher, the fifth and last collection event.
			add
			{
				// The handler is attached to m_pRecentTalkers only.
				m_pRecentTalkers.CollectionChanged += value;
             GC.KeepAlive(this);
			}

			remove
			{
				m_pRecentTalkers.CollectionChanged -= value;
             GC.KeepAlive(this);
			}
		}
       /// <summary>
       /// Raised by OnVideoChannelReceiveStatusChanged with a wrapped channel and its receive flag.
       /// </summary>
       public event System.EventHandler<VideoChannelReceiveStatusEventArgs> VideoChannelReceiveStatusChanged
       {
          // Synchronized like the other delegate-backed events.
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._VideoChannelReceiveStatusChanged = (System.EventHandler<VideoChannelReceiveStatusEventArgs>) System.Delegate.Combine(this._VideoChannelReceiveStatusChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._VideoChannelReceiveStatusChanged = (System.EventHandler<VideoChannelReceiveStatusEventArgs>) System.Delegate.Remove(this._VideoChannelReceiveStatusChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for VideoChannelReceiveStatusChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_VideoChannelReceiveStatusChanged(object value0, VideoChannelReceiveStatusEventArgs value1)
       {
          System.EventHandler<VideoChannelReceiveStatusEventArgs> handler = this._VideoChannelReceiveStatusChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
       /// Carries ParticipantEventArgs; like EndTimeChanged it is invoked only through its raise
       /// method in this class.
       /// </summary>
       public event System.EventHandler<ParticipantEventArgs> ActiveVideoParticipantChanged
       {
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          add
          { this._ActiveVideoParticipantChanged = (System.EventHandler<ParticipantEventArgs>) System.Delegate.Combine(this._ActiveVideoParticipantChanged, value); GC.KeepAlive(this); }
          [MethodImplAttribute(MethodImplOptions.Synchronized)]
          remove
          { this._ActiveVideoParticipantChanged = (System.EventHandler<ParticipantEventArgs>) System.Delegate.Remove(this._ActiveVideoParticipantChanged, value); GC.KeepAlive(this); }
       }
       /// <summary>
       /// Raise method for ActiveVideoParticipantChanged.
       /// </summary>
       [System.Runtime.CompilerServices.SpecialName]
       protected void raise_ActiveVideoParticipantChanged(object value0, ParticipantEventArgs value1)
       {
          System.EventHandler<ParticipantEventArgs> handler = this._ActiveVideoParticipantChanged;
          if (handler != null)
          {
             handler.Invoke(value0, value1);
          }
       }
       /// <summary>
		/// 
		/// Gets the in-conference chat object for the conference
		/// 
		/// </summary>
		public Chat InConferenceChat
		{
			// Returns the field without a null check; the constructor leaves it null.
			get
			{
				return m_Chat;
			}
		}
		/// <summary>
		/// 
		/// Gets the conference meeting minutes object for the conference
		/// 
		/// </summary>
		public MeetingMinutes MeetingMinutes
		{
			get
			{
				// Same pattern as InConferenceChat: a direct field read that may be null.
				return m_MeetingMinutes;
			}
		}

        /// <summary>
        ///
        /// Gets the ending time for the conference, represented in the GMT time zone
        ///
        /// </summary>
        public System.DateTime MeetingEndGMTTime
        {
            get
            {
                // Returns DateTime.MinValue when no end time has been set, so check
                // IsMeetingEndTimeSpecified before treating the value as real.
                return m_MeetingEndGMTTime;
            }
        }

		/// <summary>
		/// 
		/// Gets a flag indicating whether or not the conference ending time is specified
		/// 
		/// </summary>
		public bool IsMeetingEndTimeSpecified
		{
			get
			{
                 // Worked case: right after construction the field equals MinValue, so specified
                 // is false; any other value, even one tick later, makes it true.
                 bool specified = !m_MeetingEndGMTTime.Equals(System.DateTime.MinValue);
                 // Keeps the wrapper reachable until the comparison is finished.
                 GC.KeepAlive(this);
				 return specified;
			}
		}

	    /// <summary>
		/// 
		/// Gets a list of the supported video layouts for the conference. Use
		/// SetVideoLayout to set the conference layout. For endpoint based video
		/// conferences the list will contain only one entry.
		/// 
		/// </summary>
		public ReadOnlyCollection<VideoLayoutType> SupportedVideoLayouts
		{
			get
			{
                ReadOnlyCollection<VideoLayoutType> layouts;
                // The copy is taken only inside the using block over m_Lock, so code that changes
                // m_SupportedVideoLayouts under the same lock cannot alter it halfway through the
                // copy.
                using (new msclr.@lock(m_Lock))
                {
                    // Copying first and then wrapping means later changes to the field never
                    // appear in the returned collection, and AsReadOnly stops callers from editing
                    // it; an empty list yields an empty collection, never null.
                    layouts = (new List<VideoLayoutType>(m_SupportedVideoLayouts)).AsReadOnly();
                }
                // Placed after the lock section so the wrapper stays reachable until the copy
                // exists.
                GC.KeepAlive(this);
				return layouts;
			}
		}

		
		/// <summary>
		/// 
		/// Gets a dynamic list of participants currently in the
		/// conference. This property snapshots the contents of the list
		/// and returns it to the caller
		/// 
		/// </summary>
		public System.Collections.Generic.List<ActiveParticipant> Participants
		{
			get
			{
                // The returned list is whatever the watcher's Snapshot produces; the getter adds
                // no locking of its own.
                System.Collections.Generic.List<ActiveParticipant> snapshot = m_pParticipants.Snapshot;
                GC.KeepAlive(this);
				return snapshot;
			}
		}

		/// <summary>
		/// 
		/// Gets a dynamic list of dropped participants in the
		/// conference. This property snapshots the contents of the list
		/// and returns it to the caller
		/// 
		/// </summary>
		public System.Collections.Generic.List<DroppedParticipant> DroppedParticipants
		{
			get
			{
                // Reads the dropped-participant watcher's Snapshot.
                System.Collections.Generic.List<DroppedParticipant> snapshot = m_pDroppedParticipants.Snapshot;
                GC.KeepAlive(this);
				return snapshot;
			}
		}

		/// <summary>
		/// 
		/// Gets a dynamic list of pending participants in the
		/// conference. This property snapshots the contents of the list
		/// and returns it to the caller
		/// 
		/// </summary>
		public System.Collections.Generic.List<PendingParticipant> PendingParticipants
		{
			get
			{
                // Reads the pending-participant watcher's Snapshot.
                System.Collections.Generic.List<PendingParticipant> snapshot  = m_pPendingParticipants.Snapshot;
                GC.KeepAlive(this);
				return snapshot;
			}
		}

		/// <summary>
		/// 
		/// Gets a dynamic list of active talkers in the conference. This
		/// property snapshots the contents of the list and returns it 
		/// to the caller
		/// 
		/// </summary>
		public System.Collections.Generic.List<ActiveParticipant> ActiveTalkers
		{
			get
			{
                // Reads the active-talker watcher's Snapshot; its items are ActiveParticipant
                // objects, as in Participants.
                System.Collections.Generic.List<ActiveParticipant> snapshot = m_pActiveTalkers.Snapshot;
                GC.KeepAlive(this);
				return snapshot;
			}
		}

		/// <summary>
		/// 
		/// Gets a dynamic list of recent talkers in the conference. This
		/// property snapshots the contents of the list and returns it
		/// to the caller
		/// 
		/// </summary>
		public System.Collections.Generic.List<ActiveParticipant> RecentTalkers
		{
			get
			{
                // Reads the recent-talker watcher's Snapshot.
                System.Collections.Generic.List<ActiveParticipant> snapshot = m_pRecentTalkers.Snapshot;
                GC.KeepAlive(this);
				return snapshot;
			}
		}

	    /// <summary>
		/// 
		/// ConferenceMobileLink provides support for real-time mobile web control of
		/// a conference.
		/// 
		/// </summary>
		public ConferenceMobileLink MobileLink
		{
			get
			{
				// Direct field read; null unless the field has been assigned, since the
				// constructor leaves it unset.
				return m_MobileLink;
			}
		}

	    /// <summary>
		/// 
		/// ConferenceSlideViewer provides support the content slider for a conference.
		/// The caller is resopnsible for the display of the bitmap data.
		/// 
		/// </summary>
		public ConferenceSlideViewer ContentSlideViewer
		{
			get
			{
			    // Direct field read with no null check.
			    return m_ContentSlider;
			}
		}

        /// <summary>
        /// Whether the conference is locked, so that nobody can join without a moderator's
        /// permission.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                unsafe
                {
                    // Asks the native layer each time instead of caching, so the value reflects
                    // the native state at the moment of the call.
                    bool locked = Module1.ConferenceIsLocked(m_pConference.op_MemberSelection());
                    // The native call gets only a raw pointer, so the wrapper must stay reachable
                    // until that call has returned.
                    GC.KeepAlive(this);
                    return locked;
                }
            }
        }

        /// <summary>
        /// Locks or unlocks the conference. LockStatusChanged reports a change; the handler is
        /// called when the request completes.
        /// </summary>
        public void SetLocked(bool locked, ConferenceActionCompletionHandler completionHandler)
        {
            unsafe
            {
                // Passing a null handler yields a null context pointer, so the request is sent
                // with nothing to call back; otherwise the handler is held by a GCHandle until the
                // success callback converts the context back.
                Module1.ConferenceSetLocked(m_pConference.op_MemberSelection(), locked, ConferenceActionCompletionHandlerToContextPointer(completionHandler));
                // Keeps the wrapper, and with it the handle field, reachable until the native call
                // returns.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Mutes the audio of all participants; the handler is called when the request completes.
        /// </summary>
        public void MuteAllParticipants(ConferenceActionCompletionHandler completionHandler)
        {
            unsafe
            {
                // Uses the same native function as UnmuteAllParticipants with true; the context
                // pointer is built the same way as in SetLocked.
                Module1.ConferenceSetAllMuted(m_pConference.op_MemberSelection(), true, ConferenceActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unmutes the audio of all participants; the handler is called when the request
        /// completes.
        /// </summary>
        public void UnmuteAllParticipants(ConferenceActionCompletionHandler completionHandler)
        {
            unsafe
            {
                // Identical to MuteAllParticipants except for the false flag passed to
                // ConferenceSetAllMuted.
                Module1.ConferenceSetAllMuted(m_pConference.op_MemberSelection(), false, ConferenceActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        unsafe internal void OnServiceAvailable()
        {
	        // Reads the backing field directly rather than calling raise_ServiceAvailable; the
	        // local copy guards against a concurrent unsubscribe.
	        System.EventHandler eventHandler = this._ServiceAvailableEvent;

	        // EventArgs.Empty is a shared instance, so no allocation happens for argument-less
	        // events.
	        System.EventArgs eventArgs = System.EventArgs.Empty;

	        // With no subscribers the notification is dropped; nothing is queued for handlers
	        // added later.
	        if (eventHandler != null )
	        {
		        // The sender is always this conference, whatever object triggered the callback.
		        eventHandler(this,eventArgs);
	        }
        }


       unsafe internal void OnWaitingToStart()
       {
          // Same pattern as OnServiceAvailable, targeting the WaitingToStart subscribers.
          System.EventHandler eventHandler = this._WaitingToStart;

          System.EventArgs eventArgs = System.EventArgs.Empty;

          if (eventHandler != null )
          {
              eventHandler(this, eventArgs);
          }
       }

       unsafe internal void OnStarted()
       {
          // Same pattern for Started; handlers run synchronously on the thread that made this
          // call.
          System.EventHandler eventHandler = this._Started;

          System.EventArgs eventArgs = System.EventArgs.Empty;

          if (eventHandler != null )
          {
              eventHandler(this,eventArgs);
          }
       }


        unsafe internal void OnLockStatusChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bLockStatus)
        {
	        // Read into a local so the delegate invoked is the one checked below.
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._LockStatusChanged;

			// The argument is built even when nobody is subscribed.
			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bLockStatus);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnEventConferenceStatusChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bIsEventConference)
        {
            // Uses BooleanEventArg, not ConferencePropertyEventArgs, so handlers for this event
            // take a different argument type from LockStatusChanged.
            System.EventHandler<BooleanEventArg> eventHandler = this._EventConferenceStatusChanged;

            BooleanEventArg eventArgs = new BooleanEventArg(bIsEventConference);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }
        
        unsafe internal void OnContinuationStatusChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bContinuationStatus)
        {
	        // Same shape as OnLockStatusChanged, targeting ContinuationStatusChanged.
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._ContinuationStatusChanged;

			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bContinuationStatus);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnRecordingStatusChanged(clientsdk.etConferenceRecordingStatus eNewStatus)
        {
	        System.EventHandler<ConferenceRecordingStatusEventArg> eventHandler = this._RecordingStatusChanged;

            // Off is the fallback: any native value not matched below is reported as Off.
            ConferenceRecordingStatus nStatus = ConferenceRecordingStatus.Off;


	        // Three native values are mapped explicitly; there is no default branch, so the
	        // fallback above applies.
	        switch (eNewStatus)
	        {
                // Native On becomes managed On.
                case clientsdk.etConferenceRecordingStatus.etConferenceRecordingStatus_On:
			        nStatus = ConferenceRecordingStatus.On;
			        break;

                // Native Paused becomes managed Paused.
                case clientsdk.etConferenceRecordingStatus.etConferenceRecordingStatus_Paused:
			        nStatus = ConferenceRecordingStatus.Paused;
			        break;

                // Native Failed becomes managed Failed, which handlers receive like any other
                // status.
                case clientsdk.etConferenceRecordingStatus.etConferenceRecordingStatus_Failed:
			        nStatus = ConferenceRecordingStatus.Failed;
			        break;
	        }

			// Built after the switch so it carries the mapped status, or Off when nothing matched.
			ConferenceRecordingStatusEventArg eventArgs = new ConferenceRecordingStatusEventArg(nStatus);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnEncryptionStatusChanged(clientsdk.etConferenceEncryptionStatus eNewStatus)
        {
           System.EventHandler<ConferenceEncryptionStatusEventArg> eventHandler = this._EncryptionStatusChanged;

           // Unknown is the fallback, so a native value not listed below reaches handlers as
           // Unknown rather than failing.
           ConferenceEncryptionStatus nStatus = ConferenceEncryptionStatus.Unknown;

           // Example: etConferenceEncryptionStatus_PartiallyEncrypted becomes PartiallyEncrypted;
           // any other unlisted value stays Unknown.
           switch (eNewStatus)
           {
               case clientsdk.etConferenceEncryptionStatus.etConferenceEncryptionStatus_NotEncrypted:
                   nStatus = ConferenceEncryptionStatus.NotEncrypted;
                   break;

               case clientsdk.etConferenceEncryptionStatus.etConferenceEncryptionStatus_PartiallyEncrypted:
                   nStatus = ConferenceEncryptionStatus.PartiallyEncrypted;
                   break;

               case clientsdk.etConferenceEncryptionStatus.etConferenceEncryptionStatus_Encrypted:
                   nStatus = ConferenceEncryptionStatus.Encrypted;
                   break;
           }

		   ConferenceEncryptionStatusEventArg eventArgs = new ConferenceEncryptionStatusEventArg(nStatus);

           if (eventHandler != null)
           {
               eventHandler(this, eventArgs);
           }
        }

        unsafe internal void OnStreamingStatusChanged(clientsdk.etConferenceStreamingStatus eNewStatus)
        {
	        System.EventHandler<ConferenceStreamingStatusEventArg> eventHandler = this._StreamingStatusChanged;

            // Unknown is the fallback for native streaming values other than Disabled and Enabled.
            ConferenceStreamingStatus nStatus = ConferenceStreamingStatus.Unknown;

	        // Only two native values are mapped; each falls straight through to the event argument
	        // below.
	        switch (eNewStatus)
	        {
                case clientsdk.etConferenceStreamingStatus.etConferenceStreamingStatus_Disabled:
			        nStatus = ConferenceStreamingStatus.Disabled;
			        break;

                case clientsdk.etConferenceStreamingStatus.etConferenceStreamingStatus_Enabled:
			        nStatus = ConferenceStreamingStatus.Enabled;
			        break;
	        }

			ConferenceStreamingStatusEventArg eventArgs = new ConferenceStreamingStatusEventArg(nStatus);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnVideoStatusChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bVideoStatus)
        {
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._VideoStatusChanged;

			// The boolean is wrapped unchanged; the MarshalAs U1 on the parameter means it crosses
			// as a single byte.
			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bVideoStatus);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnVideoSelfSeeChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bSelfSee)
        {
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._VideoSelfSeeChanged;

			// Wraps the self-see flag as is.
			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bSelfSee);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnDisplayVideoParticipantNameChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bDisplayParticipantNameOnVideo)
        {
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._DisplayParticipantNameOnVideoChanged;

			// The flag is passed through unchanged to DisplayParticipantNameOnVideoChanged
			// subscribers.
			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bDisplayParticipantNameOnVideo);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnAlwaysDisplayActiveSpeakerVideoChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bAlwaysDisplayActiveSpeakerVideo)
        {
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._AlwaysDisplayActiveSpeakerVideoChanged;

			// Wraps the flag for AlwaysDisplayActiveSpeakerVideoChanged.
			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bAlwaysDisplayActiveSpeakerVideo);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnVideoLayoutChanged(clientsdk.etVideoLayout eVideoLayout)
        {
	        System.EventHandler<VideoLayoutEventArgs> eventHandler = this._VideoLayoutChanged;

	        // None is the fallback, so both etVideoLayout_None and any unlisted native value reach
	        // handlers as None.
	        VideoLayoutType eLayout = VideoLayoutType.None;

	        // One-to-one mapping by window count and option; for example
	        // etVideoLayout_13_Windows_OptionTwo becomes ThirteenVideoWindowsOptionTwo.
	        // GetVideoLayoutType holds the same table as a function.
	        switch (eVideoLayout)
	        {
		        case clientsdk.etVideoLayout.etVideoLayout_None:
			        eLayout = VideoLayoutType.None;
			        break;

		        case clientsdk.etVideoLayout.etVideoLayout_Dynamic:
			        eLayout = VideoLayoutType.Dynamic;
			        break;

		        case clientsdk.etVideoLayout.etVideoLayout_1_Window_OptionOne:
			        eLayout = VideoLayoutType.OneVideoWindowOptionOne;
			        break;
		
		        case clientsdk.etVideoLayout.etVideoLayout_1_Window_OptionTwo_WithPresentation:
			        eLayout = VideoLayoutType.OneVideoWindowOptionTwoWithPresentation;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionOne:
			        eLayout = VideoLayoutType.TwoVideoWindowsOptionOne;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionTwo:
			        eLayout = VideoLayoutType.TwoVideoWindowsOptionTwo;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionThree:
			        eLayout = VideoLayoutType.TwoVideoWindowsOptionThree;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionFour:
			        eLayout = VideoLayoutType.TwoVideoWindowsOptionFour;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionOne:
			        eLayout = VideoLayoutType.ThreeVideoWindowsOptionOne;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionTwo:
			        eLayout = VideoLayoutType.ThreeVideoWindowsOptionTwo;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionThree:
			        eLayout = VideoLayoutType.ThreeVideoWindowsOptionThree;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionFour:
			        eLayout = VideoLayoutType.ThreeVideoWindowsOptionFour;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionOne:
			        eLayout = VideoLayoutType.FourVideoWindowsOptionOne;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionTwo:
			        eLayout = VideoLayoutType.FourVideoWindowsOptionTwo;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionThree:
			        eLayout = VideoLayoutType.FourVideoWindowsOptionThree;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionFour:
			        eLayout = VideoLayoutType.FourVideoWindowsOptionFour;
			        break;

		        case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionOne:
			        eLayout = VideoLayoutType.FiveVideoWindowsOptionOne;
			        break;
		
		        case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionTwo:
			        eLayout = VideoLayoutType.FiveVideoWindowsOptionTwo;
			        break;
		
                case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionThree_WithPresentation:
			        eLayout = VideoLayoutType.FiveVideoWindowsOptionThreeWithPresentation;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionFour_WithPresentation:
			        eLayout = VideoLayoutType.FiveVideoWindowsOptionFourWithPresentation;
			        break;

		        case clientsdk.etVideoLayout.etVideoLayout_6_Windows_OptionOne:
			        eLayout = VideoLayoutType.SixVideoWindowsOptionOne;
			        break;
		
		        case clientsdk.etVideoLayout.etVideoLayout_6_Windows_OptionTwo:
			        eLayout = VideoLayoutType.SixVideoWindowsOptionTwo;
			        break;

		        case clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionOne:
			        eLayout = VideoLayoutType.SevenVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionTwo_WithPresentation:
			        eLayout = VideoLayoutType.SevenVideoWindowsOptionTwoWithPresentation;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionThree_WithPresentation:
			        eLayout = VideoLayoutType.SevenVideoWindowsOptionThreeWithPresentation;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_8_Windows_OptionOne:
			        eLayout = VideoLayoutType.EightVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_8_Windows_OptionTwo:
			        eLayout = VideoLayoutType.EightVideoWindowsOptionTwo;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_9_Windows_OptionOne:
			        eLayout = VideoLayoutType.NineVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_9_Windows_OptionTwo:
			        eLayout = VideoLayoutType.NineVideoWindowsOptionTwo;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_10_Windows_OptionOne:
			        eLayout = VideoLayoutType.TenVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_12_Windows_OptionOne:
			        eLayout = VideoLayoutType.TwelveVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_13_Windows_OptionOne:
			        eLayout = VideoLayoutType.ThirteenVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_13_Windows_OptionTwo:
			        eLayout = VideoLayoutType.ThirteenVideoWindowsOptionTwo;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_16_Windows_OptionOne:
			        eLayout = VideoLayoutType.SixteenVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_21_Windows_OptionOne:
			        eLayout = VideoLayoutType.TwentyOneVideoWindowsOptionOne;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_21_Windows_OptionTwo:
			        eLayout = VideoLayoutType.TwentyOneVideoWindowsOptionTwo;
			        break;

                case clientsdk.etVideoLayout.etVideoLayout_28_Windows_OptionOne:
			        eLayout = VideoLayoutType.TwentyEightVideoWindowsOptionOne;
			        break;
	        }

			// Carries the mapped layout; the switch above never changes m_SupportedVideoLayouts.
			VideoLayoutEventArgs eventArgs = new VideoLayoutEventArgs(eLayout);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnLectureModeStatusChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bLectureModeStatus)
        {
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._LectureModeStatusChanged;

			// Wraps the lecture-mode flag for LectureModeStatusChanged.
			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bLectureModeStatus);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnEntryExitToneStatusChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bEntryExitToneStatus)
        {
	        System.EventHandler<ConferencePropertyEventArgs> eventHandler = this._EntryExitToneStatusChanged;

			// Wraps the entry and exit tone flag.
			ConferencePropertyEventArgs eventArgs = new ConferencePropertyEventArgs(bEntryExitToneStatus);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnSubjectChanged(NativeString* sSubject)
        {
	        System.EventHandler<StringEventArgs> eventHandler = this._SubjectChanged;

			// The native string is converted before the subscriber check, so handlers get a
			// managed string they may keep after the callback returns rather than the native
			// pointer.
			StringEventArgs eventArgs = new StringEventArgs(SCPStringWrapper.STLStringToString(sSubject));

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }

            // Keeps the wrapper reachable until the handlers have finished.
            GC.KeepAlive(this);
        }

        unsafe internal void OnBrandNameChanged(NativeString* sBrandName)
        {
	        System.EventHandler<StringEventArgs> eventHandler = this._BrandNameChanged;

			// Converts the native brand name the same way as the subject.
			StringEventArgs eventArgs = new StringEventArgs(SCPStringWrapper.STLStringToString(sBrandName));

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }

            // Same reachability guard as in OnSubjectChanged.
            GC.KeepAlive(this);
        }

       unsafe internal void OnLocalUserHandRaised()
       {
          // Read once into a local, as in the other argument-less callbacks.
          System.EventHandler eventHandler = this._LocalUserHandRaised;

	        System.EventArgs eventArgs = System.EventArgs.Empty;

	        if (eventHandler != null )
	        {
		        eventHandler(this, eventArgs);
	        }
       }

       unsafe internal void OnLocalUserHandLowered()
       {
        // Same pattern as OnLocalUserHandRaised, targeting LocalUserHandLowered.
        System.EventHandler eventHandler = this._LocalUserHandLowered;

	        System.EventArgs eventArgs = System.EventArgs.Empty;

	        if (eventHandler != null )
	        {
		        eventHandler(this, eventArgs);
	        }
       }

        unsafe internal void OnConferenceWebURIChanged(NativeString* sConferenceWebURI)
        {
	        System.EventHandler<StringEventArgs> eventHandler = this._ConferenceWebURIChanged;

			// Converts the URI string with SCPStringWrapper.STLStringToString before raising.
			StringEventArgs eventArgs = new StringEventArgs(SCPStringWrapper.STLStringToString(sConferenceWebURI));

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }

            // Keeps the wrapper reachable through the handler calls.
            GC.KeepAlive(this);
        }

        unsafe internal void OnPasscodeRequired([MarshalAs(UnmanagedType.U1)] System.Boolean bPermissionToEnterLockedConferenceRequired)
        {
	        System.EventHandler<BooleanEventArg> eventHandler = this._PasscodeRequired;

			// The boolean received here is wrapped unchanged and delivered to PasscodeRequired
			// subscribers.
			BooleanEventArg eventArgs = new BooleanEventArg(bPermissionToEnterLockedConferenceRequired);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnPermissionToEnterLockedConferenceRequired()
        {
	        // Argument-less callback for PermissionToEnterLockedConferenceRequired.
	        System.EventHandler eventHandler = this._PermissionToEnterLockedConferenceRequired;

	        System.EventArgs eventArgs = System.EventArgs.Empty;

	        if (eventHandler != null )
	        {
		        eventHandler(this, eventArgs);
	        }
        }

        unsafe internal void OnExternalAdmissionStatusChanged([MarshalAs(UnmanagedType.U1)] System.Boolean bIsRequired)
        {
	        System.EventHandler<BooleanEventArg> eventHandler = this._ExternalAdmissionStatusChanged;

			// Wraps the admission flag in BooleanEventArg.
			BooleanEventArg eventArgs = new BooleanEventArg(bIsRequired);

	        if (eventHandler != null )
	        {
		        eventHandler(this,eventArgs);
	        }
        }

        unsafe internal void OnCapabilitiesChanged()
        {
	        // Argument-less callback for CapabilitiesChanged.
	        System.EventHandler eventHandler = this._CapabilitiesChanged;

	        System.EventArgs eventArgs = System.EventArgs.Empty;

	        if (eventHandler != null )
	        {
		        eventHandler(this, eventArgs);
	        }
        }

        //
		// OnVideoChannelReceiveStatusChanged
		//
		unsafe internal void OnVideoChannelReceiveStatusChanged(clientsdk.media.CVideoChannel* videoChannel, [MarshalAs(UnmanagedType.U1)] System.Boolean bReceiveStatus)
		{
			System.EventHandler<VideoChannelReceiveStatusEventArgs> eventHandler = this._VideoChannelReceiveStatusChanged;
			// A new VideoChannel wrapper is created from the native pointer on each call, so two
			// notifications for the same channel give handlers two distinct objects.
			VideoChannelReceiveStatusEventArgs eventArgs= new VideoChannelReceiveStatusEventArgs(new VideoChannel(videoChannel), bReceiveStatus);

			if (eventHandler != null )
			{
				eventHandler(this,eventArgs);
			}
		}

        //
		// Conference Action Success Callback
		//
		unsafe internal void OnConferenceActionSuccessful(void* pContext)
		{
			// Converting the context back also frees it, so each context pointer can be turned
			// back into a handler once only.
			ConferenceActionCompletionHandler pCompletionHandler = ConferenceActionCompletionHandlerFromContextPointer(pContext);

			// A null context, from a request made without a handler, yields null here and nothing
			// is called.
			if (pCompletionHandler != null)
				pCompletionHandler(null);

             // Keeps the wrapper reachable until the handler has returned.
             GC.KeepAlive(this);
		}

		//
		// Conference Action Success Callback
		//
		unsafe internal void OnConferenceRetrieveDialInInformationActionSuccessful(void* pContext, NativeString* sDialInInformation)
		{
			// The context must come from the WithStringResult conversion, because it is read back
			// as a StringResultContext.
			ConferenceActionCompletionHandlerWithStringResult pCompletionHandler = ConferenceActionCompletionHandlerWithStringResultFromContextPointer(pContext);

			// The native string is converted to managed form and passed with a null error.
			if (pCompletionHandler != null)
				pCompletionHandler(SCPStringWrapper.STLStringToString(sDialInInformation), null);

             // Keeps the wrapper reachable through the handler call.
             GC.KeepAlive(this);
		}

        //
		// Context management for void call completions
		//
		unsafe void* ConferenceActionCompletionHandlerToContextPointer(ConferenceActionCompletionHandler completionHandler)
		{
			// A null handler skips allocation entirely and returns null, which the success
			// callbacks treat as nothing to call.
			if(completionHandler != null)
			{
				// Allocate a native handle we can pass back out into the native api layer
				ActionContext* ptr = (ActionContext*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(ActionContext));
				// The try covers handle allocation and the write, so a failure there frees the
				// block before the exception propagates.
				try
				{
					// Guards the write below; when the check fails no handle is allocated and the
					// method returns null.
					if(ptr != null)
					{
						// Hang onto this delegate while this call is outstanding
						GCHandle delgHandle = GCHandle.Alloc(completionHandler);
						*(System.IntPtr*)ptr = (System.IntPtr)delgHandle;
						// Keeps the wrapper reachable until the context is fully built.
						GC.KeepAlive(this);
						// The caller passes this pointer to the native layer, and it comes back to
						// OnConferenceActionSuccessful as pContext.
						return ptr;
					}
				}
				catch
				{
					// Frees the block so a failed setup leaves no HGlobal memory for a request
					// that was never issued.
					System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)ptr);
					// Rethrows the original exception unchanged after cleanup.
					throw;
				}
			}

             GC.KeepAlive(this);
	        // Null context: the native request runs without a completion handler.
	        return null;
        }

		//
		// Context management for void call completions
		//
		unsafe ConferenceActionCompletionHandler ConferenceActionCompletionHandlerFromContextPointer(void* pContext)
		{
			// Null means the request was made without a handler, so there is nothing to read or
			// free.
			if(pContext != null)
			{
                // The handler is read out before the block is touched further, since the steps
                // below release the context.
                ConferenceActionCompletionHandler completionHandler = ActionContext.Get((ActionContext*) pContext);
                // Runs before FreeHGlobal so the context is dealt with while its memory is still
                // valid.
                ActionContext.Delete((ActionContext*) pContext);
                // Releases the block allocated in the ToContextPointer conversion; the pointer is
                // invalid after this line.
                System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pContext);
                GC.KeepAlive(this);
	            // The returned delegate stays alive through this local reference even after the
	            // context is gone.
	            return completionHandler;
			}
	        
             // Null tells the success callback to skip the handler call.
             return null;
        }


		//
		// Context management for non-void call completions
		//
		unsafe void* ConferenceActionCompletionHandlerWithStringResultToContextPointer(ConferenceActionCompletionHandlerWithStringResult completionHandler)
		{
			// Mirror of the void-result conversion, but sized for StringResultContext so the two
			// context kinds are never mixed.
			if(completionHandler != null)
			{
				// Allocate a native handle we can pass back out into the native api layer
				StringResultContext* ptr = (StringResultContext*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(StringResultContext));
				try
				{
					// Same guard as in the void-result version.
					if(ptr != null)
					{
						// Hang onto this delegate while this call is outstanding
						GCHandle delgHandle = GCHandle.Alloc(completionHandler);
						*(System.IntPtr*)ptr = (System.IntPtr)delgHandle;
                        GC.KeepAlive(this);
						return ptr;
					}
				}
				catch
				{
					// Frees the block on failure before rethrowing, as the void-result version
					// does.
					System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)ptr);
					throw;
				}
			}

             // Reached for a null handler, or when the guard above fails.
             GC.KeepAlive(this);
	        return null;
        }

		//
		// Context management for non-void call completions
		//
		unsafe ConferenceActionCompletionHandlerWithStringResult ConferenceActionCompletionHandlerWithStringResultFromContextPointer(void* pContext)
		{
			// Null context means no handler was supplied for the string-result request.
			if(pContext != null)
			{
                // Reads the handler before the context is deleted and freed.
                ConferenceActionCompletionHandlerWithStringResult completionHandler = StringResultContext.Get((StringResultContext*) pContext);
                // Runs while the block is still allocated.
                StringResultContext.Delete((StringResultContext*) pContext);
                // The block is freed here, so this pointer must not be converted a second time.
                System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pContext);
                GC.KeepAlive(this);
	            return completionHandler;
			}

             // Null tells the caller not to invoke a handler.
             return null;
        }


		//
		// GetNativeVideoLayout: Converts a .NET VideoLayoutType to native layout type
		//
		clientsdk.etVideoLayout GetNativeVideoLayout(VideoLayoutType layout)
		{
			// Inverse of GetVideoLayoutType for every listed value; for example
			// FourVideoWindowsOptionThree becomes etVideoLayout_4_Windows_OptionThree.
			switch (layout)
			{
				// None maps to native None explicitly; only values missing from this switch reach
				// the Dynamic fallback.
				case VideoLayoutType.None: return clientsdk.etVideoLayout.etVideoLayout_None;
				case VideoLayoutType.Dynamic: return clientsdk.etVideoLayout.etVideoLayout_Dynamic;
				case VideoLayoutType.OneVideoWindowOptionOne: return clientsdk.etVideoLayout.etVideoLayout_1_Window_OptionOne;
				case VideoLayoutType.OneVideoWindowOptionTwoWithPresentation: return clientsdk.etVideoLayout.etVideoLayout_1_Window_OptionTwo_WithPresentation;
				case VideoLayoutType.TwoVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionOne;
				case VideoLayoutType.TwoVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionTwo;
				case VideoLayoutType.TwoVideoWindowsOptionThree: return clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionThree;
				case VideoLayoutType.TwoVideoWindowsOptionFour: return clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionFour;
				case VideoLayoutType.ThreeVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionOne;
				case VideoLayoutType.ThreeVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionTwo;
				case VideoLayoutType.ThreeVideoWindowsOptionThree: return clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionThree;
				case VideoLayoutType.ThreeVideoWindowsOptionFour: return clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionFour;
				case VideoLayoutType.FourVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionOne;
				case VideoLayoutType.FourVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionTwo;
				case VideoLayoutType.FourVideoWindowsOptionThree: return clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionThree;
				case VideoLayoutType.FourVideoWindowsOptionFour: return clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionFour;
				case VideoLayoutType.FiveVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionOne;
				case VideoLayoutType.FiveVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionTwo;
				case VideoLayoutType.FiveVideoWindowsOptionThreeWithPresentation: return clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionThree_WithPresentation;
				case VideoLayoutType.FiveVideoWindowsOptionFourWithPresentation: return clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionFour_WithPresentation;
				case VideoLayoutType.SixVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_6_Windows_OptionOne;
				case VideoLayoutType.SixVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_6_Windows_OptionTwo;
				case VideoLayoutType.SevenVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionOne;
				case VideoLayoutType.SevenVideoWindowsOptionTwoWithPresentation: return clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionTwo_WithPresentation;
				case VideoLayoutType.SevenVideoWindowsOptionThreeWithPresentation: return clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionThree_WithPresentation;
				case VideoLayoutType.EightVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_8_Windows_OptionOne;
				case VideoLayoutType.EightVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_8_Windows_OptionTwo;
				case VideoLayoutType.NineVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_9_Windows_OptionOne;
				case VideoLayoutType.NineVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_9_Windows_OptionTwo;
				case VideoLayoutType.TenVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_10_Windows_OptionOne;
				case VideoLayoutType.TwelveVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_12_Windows_OptionOne;
				case VideoLayoutType.ThirteenVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_13_Windows_OptionOne;
				case VideoLayoutType.ThirteenVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_13_Windows_OptionTwo;
				case VideoLayoutType.SixteenVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_16_Windows_OptionOne;
				case VideoLayoutType.TwentyOneVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_21_Windows_OptionOne;
				case VideoLayoutType.TwentyOneVideoWindowsOptionTwo: return clientsdk.etVideoLayout.etVideoLayout_21_Windows_OptionTwo;
				// The largest listed layout; any VideoLayoutType value not named in this switch
				// falls out to the return below.
				case VideoLayoutType.TwentyEightVideoWindowsOptionOne: return clientsdk.etVideoLayout.etVideoLayout_28_Windows_OptionOne;
			}

			// Unlisted managed values, such as an integer cast to VideoLayoutType, become native
			// Dynamic.
			return clientsdk.etVideoLayout.etVideoLayout_Dynamic;
		}


		//
		// GetVideoLayoutType: Converts a native video layout type to a .NET type
		//
		VideoLayoutType GetVideoLayoutType(clientsdk.etVideoLayout eLayout)
		{
			// Same table as in OnVideoLayoutChanged, but as a direct return per case.
			switch (eLayout)
	        {
		        // Native None and any unlisted native value both come out as None, so callers
		        // cannot tell them apart.
		        case clientsdk.etVideoLayout.etVideoLayout_None:
			        return VideoLayoutType.None;

		        case clientsdk.etVideoLayout.etVideoLayout_Dynamic:
			        return VideoLayoutType.Dynamic;

		        case clientsdk.etVideoLayout.etVideoLayout_1_Window_OptionOne:
			        return VideoLayoutType.OneVideoWindowOptionOne;
		
		        case clientsdk.etVideoLayout.etVideoLayout_1_Window_OptionTwo_WithPresentation:
			        return VideoLayoutType.OneVideoWindowOptionTwoWithPresentation;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionOne:
			        return VideoLayoutType.TwoVideoWindowsOptionOne;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionTwo:
			        return VideoLayoutType.TwoVideoWindowsOptionTwo;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionThree:
			        return VideoLayoutType.TwoVideoWindowsOptionThree;
		
                case clientsdk.etVideoLayout.etVideoLayout_2_Windows_OptionFour:
			        return VideoLayoutType.TwoVideoWindowsOptionFour;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionOne:
			        return VideoLayoutType.ThreeVideoWindowsOptionOne;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionTwo:
			        return VideoLayoutType.ThreeVideoWindowsOptionTwo;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionThree:
			        return VideoLayoutType.ThreeVideoWindowsOptionThree;
		
                case clientsdk.etVideoLayout.etVideoLayout_3_Windows_OptionFour:
			        return VideoLayoutType.ThreeVideoWindowsOptionFour;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionOne:
			        return VideoLayoutType.FourVideoWindowsOptionOne;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionTwo:
			        return VideoLayoutType.FourVideoWindowsOptionTwo;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionThree:
			        return VideoLayoutType.FourVideoWindowsOptionThree;
		
                case clientsdk.etVideoLayout.etVideoLayout_4_Windows_OptionFour:
			        return VideoLayoutType.FourVideoWindowsOptionFour;

		        case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionOne:
			        return VideoLayoutType.FiveVideoWindowsOptionOne;
		
		        case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionTwo:
			        return VideoLayoutType.FiveVideoWindowsOptionTwo;
		
                case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionThree_WithPresentation:
			        return VideoLayoutType.FiveVideoWindowsOptionThreeWithPresentation;

                case clientsdk.etVideoLayout.etVideoLayout_5_Windows_OptionFour_WithPresentation:
			        return VideoLayoutType.FiveVideoWindowsOptionFourWithPresentation;

		        case clientsdk.etVideoLayout.etVideoLayout_6_Windows_OptionOne:
			        return VideoLayoutType.SixVideoWindowsOptionOne;
		
		        case clientsdk.etVideoLayout.etVideoLayout_6_Windows_OptionTwo:
			        return VideoLayoutType.SixVideoWindowsOptionTwo;

		        case clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionOne:
			        return VideoLayoutType.SevenVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionTwo_WithPresentation:
			        return VideoLayoutType.SevenVideoWindowsOptionTwoWithPresentation;

                case clientsdk.etVideoLayout.etVideoLayout_7_Windows_OptionThree_WithPresentation:
			        return VideoLayoutType.SevenVideoWindowsOptionThreeWithPresentation;

                case clientsdk.etVideoLayout.etVideoLayout_8_Windows_OptionOne:
			        return VideoLayoutType.EightVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_8_Windows_OptionTwo:
			        return VideoLayoutType.EightVideoWindowsOptionTwo;

                case clientsdk.etVideoLayout.etVideoLayout_9_Windows_OptionOne:
			        return VideoLayoutType.NineVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_9_Windows_OptionTwo:
			        return VideoLayoutType.NineVideoWindowsOptionTwo;

                case clientsdk.etVideoLayout.etVideoLayout_10_Windows_OptionOne:
			        return VideoLayoutType.TenVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_12_Windows_OptionOne:
			        return VideoLayoutType.TwelveVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_13_Windows_OptionOne:
			        return VideoLayoutType.ThirteenVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_13_Windows_OptionTwo:
			        return VideoLayoutType.ThirteenVideoWindowsOptionTwo;

                case clientsdk.etVideoLayout.etVideoLayout_16_Windows_OptionOne:
			        return VideoLayoutType.SixteenVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_21_Windows_OptionOne:
			        return VideoLayoutType.TwentyOneVideoWindowsOptionOne;

                case clientsdk.etVideoLayout.etVideoLayout_21_Windows_OptionTwo:
			        return VideoLayoutType.TwentyOneVideoWindowsOptionTwo;

                case clientsdk.etVideoLayout.etVideoLayout_28_Windows_OptionOne:
			        return VideoLayoutType.TwentyEightVideoWindowsOptionOne;
	        }

	        // Fallback for native values with no case above; GetNativeVideoLayout falls back to
	        // Dynamic instead.
	        return VideoLayoutType.None;
        }

		/// <summary>
		/// Completion signature for actions with no result; the success callback in this class
		/// passes a null error.
		/// </summary>
		public delegate void ConferenceActionCompletionHandler(CallFailureException error);

		/// <summary>
		/// Completion signature for actions returning a string; on the success path shown here
		/// result holds the converted native string and error is null.
		/// </summary>
		public delegate void ConferenceActionCompletionHandlerWithStringResult(string result, CallFailureException error);
	}
}
