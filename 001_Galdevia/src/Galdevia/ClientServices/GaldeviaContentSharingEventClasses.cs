/*
 * Defines the argument types for content-sharing events. Each type stores one value from its
 * internal constructor and exposes it through a getter. The participant, cursor, frame and
 * rectangle types just keep what they are given. The window-state type also converts the native
 * clientsdk enum into the local etSharingApplicationWindowState when it is built.
 */
using System;
using System.Windows;
using System.Drawing;

namespace Galdevia.ClientServices
{
     #region ContentSharingEventArgs
    public class ContentSharingEventArgs : EventArgs
    {
        private Participant m_Participant;
        public Participant ContentSharingParticipant
        {
            get
            {
                return m_Participant;
            }
        }

        /// <summary>
        /// The participant is stored without a null check, so ContentSharingParticipant returns
        /// whatever the event's creator passed in.
        /// </summary>
        internal ContentSharingEventArgs(Participant participant)
        {
            m_Participant = participant;
        }
    }
    #endregion

    #region ContentSharingCursorEventArgs
    public class ContentSharingCursorEventArgs : EventArgs
    {
        /// <summary>
        /// The cursor position is a WPF Point made of doubles, while the frame size and rectangle
        /// below are System.Drawing types made of integers.
        /// </summary>
        private System.Windows.Point m_CursorPosition;
        public System.Windows.Point CursorPosition
        {
            get
            {
                return this.m_CursorPosition;
            }
        }

        internal ContentSharingCursorEventArgs(System.Windows.Point cursorPosition)
        {
            this.m_CursorPosition = cursorPosition;
        }
    }
    #endregion

    #region ContentSharingFrameEventArgs
    public class ContentSharingFrameEventArgs : EventArgs
    {
        private System.Drawing.Size m_FrameSize;
        public System.Drawing.Size FrameSize
        {
            get
            {
                return this.m_FrameSize;
            }
        }

        internal ContentSharingFrameEventArgs(System.Drawing.Size frameSize)
        {
            this.m_FrameSize = frameSize;
        }
    }
    #endregion

    #region ContentSharingRectEventArgs
    public class ContentSharingRectEventArgs : EventArgs
    {
        
        private Rectangle m_Rectangle;
        public Rectangle Rect
        {
            get
            {
                return this.m_Rectangle;
            }
        }

        internal ContentSharingRectEventArgs(Rectangle rectangle)
        {
            this.m_Rectangle = rectangle;
        }
    } 
    #endregion

    #region SharingApplicationWindowStateChangedEventArgs
    public class SharingApplicationWindowStateChangedEventArgs : EventArgs
    {
        private etSharingApplicationWindowState m_eSharingApplicationWindowState;
        /// <summary>
        /// The setter is internal, so only code in this assembly can change State after
        /// construction. The constructor sets it through this setter.
        /// </summary>
        public etSharingApplicationWindowState State
        {
            get
            {
                return m_eSharingApplicationWindowState;
            }

            internal set
            {
                m_eSharingApplicationWindowState = value;
            }
        }

        /// <summary>
        /// Converts each native value to the local member of the same meaning; for example,
        /// etSHARING_APPLICATION_WINDOW_HIDE becomes Hide. There is no default case, so any other
        /// native value leaves State at the default value of its enum type.
        /// </summary>
        internal SharingApplicationWindowStateChangedEventArgs(clientsdk.etSharingApplicationWindowState eState)
        {
            switch (eState)
            {
                case clientsdk.etSharingApplicationWindowState.etSHARING_APPLICATION_WINDOW_UNKNOWN:
                    State = etSharingApplicationWindowState.Unknown;
                    break;
                case clientsdk.etSharingApplicationWindowState.etSHARING_APPLICATION_WINDOW_MINIMIZED:
                    State = etSharingApplicationWindowState.Minimized;
                    break;
                case clientsdk.etSharingApplicationWindowState.etSHARING_APPLICATION_WINDOW_RESTORED:
                    State = etSharingApplicationWindowState.Restored;
                    break;
                case clientsdk.etSharingApplicationWindowState.etSHARING_APPLICATION_WINDOW_DESTROYED:
                    State = etSharingApplicationWindowState.Destroyed;
                    break;
                case clientsdk.etSharingApplicationWindowState.etSHARING_APPLICATION_WINDOW_HIDE:
                    State = etSharingApplicationWindowState.Hide;
                    break;
            }
        }
    }
    #endregion
}
