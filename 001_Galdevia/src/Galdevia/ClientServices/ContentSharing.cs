/*
 * Turns content-sharing activity into .NET events and passes WPF mouse input on to remote control.
 * Each public event has a protected raise_ method that calls the current subscribers with a sender
 * the caller chooses. The internal On... handlers instead build their event arguments from native
 * values and raise the event with this as the sender. The mouse handlers send down, up and move
 * input to the UpdateRemoteControl... methods, and the button handlers add an etMouseEvent code
 * that tells down apart from up.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using clientsdk;
using System.Windows;
using System.Windows.Threading;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Interop;

namespace Galdevia.ClientServices
{
    public partial class ContentSharing
    {
        public delegate void ContentSharingCompletionHandler(ContentSharing sender, CollaborationFailureEventArgs failureEventArgs);

        /// <summary>
        /// Because the field is readonly, it can be assigned only in a constructor or initializer,
        /// so one handle object belongs to the instance for its whole lifetime.
        /// </summary>
        private readonly ContentSharingHandle m_pContentSharing;

        #region Content Sharing Events

        public event EventHandler<ContentSharingEventArgs> Started;
        /// <summary>
        /// The delegate is copied to a local before the null check. If the last subscriber is
        /// removed on another thread between the check and the call, the call still goes to the
        /// captured list and never to null. Every raise_ method below uses this pattern.
        /// </summary>
        protected void raise_Started(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.Started;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler Ended;
        /// <summary>
        /// Ended, Paused and Resumed carry plain EventArgs, so subscribers get no participant and
        /// can only see that the event happened.
        /// </summary>
        protected void raise_Ended(object value0, EventArgs value1)
        {
            EventHandler eventHandler = this.Ended;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler Paused;
        protected void raise_Paused(object value0, EventArgs value1)
        {
            EventHandler eventHandler = this.Paused;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler Resumed;
        protected void raise_Resumed(object value0, EventArgs value1)
        {
            EventHandler eventHandler = this.Resumed;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// All seven IncomingRemoteControl events use the same ContentSharingEventArgs type. A
        /// handler can tell the kind of message only by which event fired, and the arguments carry
        /// only the participant.
        /// </summary>
        public event EventHandler<ContentSharingEventArgs> IncomingRemoteControlStart;
        protected void raise_IncomingRemoteControlStart(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.IncomingRemoteControlStart;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingEventArgs> IncomingRemoteControlEnd;
        protected void raise_IncomingRemoteControlEnd(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.IncomingRemoteControlEnd;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingEventArgs> IncomingRemoteControlDecline;
        protected void raise_IncomingRemoteControlDecline(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.IncomingRemoteControlDecline;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingEventArgs> IncomingRemoteControlRequest;
        protected void raise_IncomingRemoteControlRequest(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.IncomingRemoteControlRequest;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingEventArgs> IncomingRemoteControlOffer;
        protected void raise_IncomingRemoteControlOffer(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.IncomingRemoteControlOffer;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingEventArgs> IncomingRemoteControlGrant;
        protected void raise_IncomingRemoteControlGrant(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.IncomingRemoteControlGrant;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingEventArgs> IncomingRemoteControlDeny;
        protected void raise_IncomingRemoteControlDeny(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.IncomingRemoteControlDeny;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingEventArgs> PresenterUpdated;
        protected void raise_PresenterUpdated(object value0, ContentSharingEventArgs value1)
        {
            EventHandler<ContentSharingEventArgs> eventHandler = this.PresenterUpdated;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The cursor position arrives as a WPF Point, while the frame events below use
        /// System.Drawing Size and Rectangle, so callers that mix the two must convert between
        /// them.
        /// </summary>
        public event EventHandler<ContentSharingCursorEventArgs> CursorReceived;
        protected void raise_CursorReceived(object value0, ContentSharingCursorEventArgs value1)
        {
            EventHandler<ContentSharingCursorEventArgs> eventHandler = this.CursorReceived;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingFrameEventArgs> SharingFrameReceived;
        protected void raise_SharingFrameReceived(object value0, ContentSharingFrameEventArgs value1)
        {
            EventHandler<ContentSharingFrameEventArgs> eventHandler = this.SharingFrameReceived;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<ContentSharingRectEventArgs> SharingFrameChanged;
        protected void raise_SharingFrameChanged(object value0, ContentSharingRectEventArgs value1)
        {
            EventHandler<ContentSharingRectEventArgs> eventHandler = this.SharingFrameChanged;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler<SharingApplicationWindowStateChangedEventArgs> SharingApplicationWindowStateChanged;
        protected void raise_SharingApplicationWindowStateChanged(object value0, SharingApplicationWindowStateChangedEventArgs value1)
        {
            EventHandler<SharingApplicationWindowStateChangedEventArgs> eventHandler = this.SharingApplicationWindowStateChanged;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public event EventHandler CapabilitiesChanged;
        protected void raise_CapabilitiesChanged(object value0, EventArgs value1)
        {
            EventHandler eventHandler = this.CapabilitiesChanged;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The event is internal, and its raiser is private protected, so only a derived class in
        /// the same assembly can fire it.
        /// </summary>
        internal event EventHandler EndSucceeded;
        private protected void raise_EndSucceeded(object value0, EventArgs value1)
        {
            EventHandler eventHandler = this.EndSucceeded;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        #endregion

        #region Internal Event handlers
        /// <summary>
        /// Copies the native width and height into a System.Drawing.Size. For example, a CSize of
        /// 1920 by 1080 gives a FrameSize of 1920x1080. The size pointer must point to a valid
        /// CSize, because it is dereferenced without a check. This handler reads the event field
        /// directly and always uses this as the sender.
        /// </summary>
        internal unsafe void OnFrameReceived(CSize* size)
        {
            ContentSharingFrameEventArgs e = new ContentSharingFrameEventArgs(new System.Drawing.Size(size->width, size->height));
            EventHandler<ContentSharingFrameEventArgs> eventHandler = this.SharingFrameReceived;
            if (eventHandler != null)
            { 
                eventHandler(this, e); 
            }
        }

        /// <summary>
        /// The enum conversion happens inside the event-args constructor, so this handler only
        /// wraps the native state and raises the event with this as the sender.
        /// </summary>
        internal void OnSharingApplicationWindowStateChanged(clientsdk.etSharingApplicationWindowState eState)
        {
            SharingApplicationWindowStateChangedEventArgs e = new SharingApplicationWindowStateChangedEventArgs(eState);
            EventHandler<SharingApplicationWindowStateChangedEventArgs> eventHandler = SharingApplicationWindowStateChanged;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// MouseButtonEventArgs derives from MouseEventArgs. When the argument's static type is
        /// MouseButtonEventArgs, C# overload resolution picks this overload, which sends the move
        /// to the button-aware method.
        /// </summary>
        internal void OnMouseMove(MouseButtonEventArgs e, IInputElement element)
        {
           this.UpdateRemoteControlMouseButtonMove(e, element);
        }

        internal void OnMouseMove(MouseEventArgs e, IInputElement element)
        {
            this.UpdateRemoteControlMouseMove(e, element);
        }

        /// <summary>
        /// Down and up both go through UpdateRemoteControlMouse, and only the etMouseEvent code
        /// differs between them.
        /// </summary>
        internal void OnMouseDown(MouseButtonEventArgs e, IInputElement element)
        {
            UpdateRemoteControlMouse(e, ContentSharing.etMouseEvent.etDOWN, element);
        }

        internal void OnMouseUp(MouseButtonEventArgs e, IInputElement element)
        {
            UpdateRemoteControlMouse(e, ContentSharing.etMouseEvent.Up, element);
        }

        /// <summary>
        /// The members have no explicit values, so etDOWN is 0, Up is 1 and etMOVE is 2.
        /// </summary>
        private enum etMouseEvent
        {
            etDOWN,
            Up,
            etMOVE
        }

        /// <summary>
        /// Completion callback that gets the ContentSharing instance, the event arguments and the
        /// failure details.
        /// </summary>
        public delegate void RemoteControlCompletionHandler(ContentSharing sender, ContentSharingEventArgs eventArgs, CollaborationFailureEventArgs failureEventArgs);
        /// <summary>
        /// Completion callback that gets a list of participants together with the failure details.
        /// </summary>
        public delegate void RemoteControlParticipantsCompletionHandler(List<Participant> participants, CollaborationFailureEventArgs failureEventArgs);
        #endregion

    }
}
