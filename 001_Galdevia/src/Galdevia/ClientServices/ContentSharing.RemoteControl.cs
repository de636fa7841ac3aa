using System;
using System.Windows;
using System.Windows.Input;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class ContentSharing
    {
        /// <summary>
        /// The activity state of the native content sharing session.
        /// </summary>
        internal unsafe clientsdk.IContentSharing.etActivityState GetState()
        {
            void* contentSharing = m_pContentSharing.op_MemberSelection();
            clientsdk.IContentSharing.etActivityState state = (clientsdk.IContentSharing.etActivityState)ContentSharingState.For(contentSharing).ActivityState;
            GC.KeepAlive(this);
            return state;
        }

        /// <summary>
        /// A button press or release on the shared content, sent to the sharer at the position
        /// relative to the element showing the content.
        /// </summary>
        private void UpdateRemoteControlMouse(MouseButtonEventArgs e, etMouseEvent mouseEvent, IInputElement element)
        {
            SendRemoteControlMouse(mouseEvent, e.ChangedButton, e.GetPosition(element));
        }

        /// <summary>
        /// A move reported with the button that changed.
        /// </summary>
        private void UpdateRemoteControlMouseButtonMove(MouseButtonEventArgs e, IInputElement element)
        {
            SendRemoteControlMouse(etMouseEvent.etMOVE, e.ChangedButton, e.GetPosition(element));
        }

        /// <summary>
        /// A move reported with the first button held down (left, right, then middle); left when
        /// none is held.
        /// </summary>
        private void UpdateRemoteControlMouseMove(MouseEventArgs e, IInputElement element)
        {
            MouseButton button = MouseButton.Left;
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    button = MouseButton.Right;
                }
                else if (e.MiddleButton == MouseButtonState.Pressed)
                {
                    button = MouseButton.Middle;
                }
            }
            SendRemoteControlMouse(etMouseEvent.etMOVE, button, e.GetPosition(element));
        }

        /// <summary>
        /// Hands the mouse event to the native content sharing session, which passes it on to the
        /// sharer.
        /// </summary>
        private unsafe void SendRemoteControlMouse(etMouseEvent mouseEvent, MouseButton button, System.Windows.Point position)
        {
            void* contentSharing = m_pContentSharing.op_MemberSelection();
            ContentSharingState state = ContentSharingState.For(contentSharing);
            lock (state)
            {
                state.MouseEvent = (int)mouseEvent;
                state.MouseButton = (int)button;
                state.MouseX = (int)position.X;
                state.MouseY = (int)position.Y;
            }
            GC.KeepAlive(this);
        }
    }
}
