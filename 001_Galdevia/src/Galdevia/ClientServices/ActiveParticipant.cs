using System;
using System.Runtime.InteropServices;

using Galdevia.ClientServices.WindowsPlatform;

namespace Galdevia.ClientServices
{
    /// \brief **Comments from Java Client SDK:**
    /// The active participant class is a specialization of the Participant class. It is
    /// characterized for the features associated to moderators participants, such as muting and unmuting
    public class ActiveParticipant : Participant
    {
        /// <summary>
        /// Receives the outcome of one participant action. Passing a null handler to an action
        /// sends no context pointer, so no callback can be matched.
        /// </summary>
        public delegate void ParticipantActionCompletionHandler(CallFailureException error);

        public override bool Equals(object obj)
        {
            // Reference check first, then null, then exact runtime type, so a subclass instance
            // never equals an ActiveParticipant even with the same Id.
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (GetType() != obj.GetType())
            {
                GC.KeepAlive(this);
                return false;
            }
            ActiveParticipant activeParticipant = (ActiveParticipant)obj;
            // Equality rests on Id alone. Native state such as roles or media status plays no
            // part.
            if (string.Compare(Id, activeParticipant.Id) != 0)
            {
                GC.KeepAlive(this);
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Keep in step with Equals: both depend only on Id, so two wrappers for the same Id
            // hash alike.
            int result = Id.GetHashCode();
            GC.KeepAlive(this);
            return result;
        }

        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when the status of the application sharing of the participant changes
        /// from active to paused or the other way around.
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler ApplicationSharingStatusChanged;

        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when the status of the connection of the participant changes.
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler ConnectionStatusChanged;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when the status of the video of the participant changes from active to muted or the other way around
        /// Callback Args: ParticipantMediaEventArgs
        /// The event arguments embed additional information on the video status change.
        public event EventHandler<ParticipantMediaEventArgs> VideoStatusChanged;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant is assigned as moderator
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler AssignedAsModerator;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant is unassigned as moderator
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler UnassignedAsModerator;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant is assigned as presenter
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler AssignedAsPresenter;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant is unassigned as presenter
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler UnassignedAsPresenter;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant is assigned as lecturer
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler AssignedAsLecturer;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant is unassigned as lecturer
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler UnassignedAsLecturer;

        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when the status of the audio of the participant changes from active to muted or the other way around.
        /// Callback Args: ParticipantMediaEventArgs
        /// The event arguments embed additional information on the audio status change.
        public event EventHandler<ParticipantMediaEventArgs> AudioStatusChanged;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant raises his hand
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler HandRaised;
        
        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant lowers his hand
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler HandLowered;

        /// \brief **Comments from Java Client SDK:**
        /// Event triggered when a participant declares or removes to support remote camera control.
        /// Callback Args: EventArgs
        /// The event arguments belong to the EventArgs standard .NET base class.
        public event EventHandler CameraRemoteControlSupportChanged;
        

        protected void raise_ApplicationSharingStatusChanged(object value0, EventArgs value1)
        {
            // Copy to a local first so an unsubscribe on another thread between the null check and
            // the call cannot leave a null delegate to invoke. The same pattern is used by every
            // raise_ method below.
            var handler = ApplicationSharingStatusChanged;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_ConnectionStatusChanged(object value0, EventArgs value1)
        {
            var handler = ConnectionStatusChanged;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_VideoStatusChanged(object value0, ParticipantMediaEventArgs value1)
        {
            var handler = VideoStatusChanged;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_AssignedAsModerator(object value0, EventArgs value1)
        {
            var handler = AssignedAsModerator;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_UnassignedAsModerator(object value0, EventArgs value1)
        {
            var handler = UnassignedAsModerator;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_AssignedAsPresenter(object value0, EventArgs value1)
        {
            var handler = AssignedAsPresenter;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_UnassignedAsPresenter(object value0, EventArgs value1)
        {
            var handler = UnassignedAsPresenter;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_AssignedAsLecturer(object value0, EventArgs value1)
        {
            var handler = AssignedAsLecturer;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_UnassignedAsLecturer(object value0, EventArgs value1)
        {
            var handler = UnassignedAsLecturer;
            if (null != handler)
                handler.Invoke(value0, value1);
        }


        protected void raise_AudioStatusChanged(object value0, ParticipantMediaEventArgs value1)
        {
            var handler = AudioStatusChanged;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_HandRaised(object value0, EventArgs value1)
        {
            var handler = HandRaised;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_HandLowered(object value0, EventArgs value1)
        {
            var handler = HandLowered;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        protected void raise_CameraRemoteControlSupportChanged(object value0, EventArgs value1)
        {
            var handler = CameraRemoteControlSupportChanged;
            if (null != handler)
                handler.Invoke(value0, value1);
        }

        /// \brief **Comments from Java Client SDK:**
        /// Returns whether the audio of the participant has been muted by the owner of the call or the administrator using the management interface of the server
        /// \return : A boolean indicating whether the mute has been enforced by the server
        public bool IsAudioMutedByServer
        {
            get
            {
                unsafe
                {
                    // GC.KeepAlive keeps this wrapper reachable until the native call on the raw
                    // pointer has returned. Without it the object could be collected mid-call,
                    // once its last managed use is past. Every native access in this class follows
                    // this pattern.
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_df26ce11bb41a4056815e37504d23046(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Returns whether the participant is actively contributing to the call or not. Participants with video or audio activated are considered to be active
        /// \return : A boolean indicating whether the participant is actively contributing to the audio call
        public bool IsActiveAudioParticipant
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_9e7052e1d902c83a6c576c4fc41ea388(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Provide the status of the audio of the participant
        public ParticipantMediaStatus AudioStatus
        {
            get
            {
                unsafe
                {
                    // op_Implicit tests whether the handle holds a native participant. An empty
                    // handle reports NoMedia instead of dereferencing it.
                    if (m_pParticipant.op_Implicit())
                    {
                        // The inner call reads the native audio status and the outer one turns it
                        // into ParticipantMediaStatus. VideoStatus uses the same outer conversion.
                        ParticipantMediaStatus eVar = ClientSDKWin32.ActiveParticipantNative.delegate_438b3209c4f8a4197d9d7742cf7db789(ClientSDKWin32.ActiveParticipantNative.delegate_bcd92184ada8d19f597b2f0516951449(m_pParticipant.op_MemberSelection()));
                        GC.KeepAlive(this);
                        return eVar;
                    }
                }
                GC.KeepAlive(this);
                return ParticipantMediaStatus.NoMedia;
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Returns whether the video of the participant has been muted by the owner of the call or the administrator using the management interface of the server
        /// \return : A boolean indicating whether the mute has been enforced by the server
        public bool IsVideoBlockedByServer
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_d2157dafb6298598fbebfbb887178f4b(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Returns whether the participant is actively contributing to the call or not. Participants with video or audio activated are considered to be active
        /// \return : A boolean indicating whether the participant is actively contributing to the video call
        public bool IsActiveVideoParticipant
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_332d7b06642f821b6672acc2988c4c20(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }

            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Provide the status of the video of the participant
        public ParticipantMediaStatus VideoStatus
        {
            get
            {
                unsafe
                {
                    // An empty handle reports NoMedia, as in AudioStatus.
                    if (m_pParticipant.op_Implicit())
                    {
                        ParticipantMediaStatus eVar = ClientSDKWin32.ActiveParticipantNative.delegate_438b3209c4f8a4197d9d7742cf7db789(ClientSDKWin32.ActiveParticipantNative.delegate_fe6534a974a1777e90b7a05a40c80a44(m_pParticipant.op_MemberSelection()));
                        GC.KeepAlive(this);
                        return eVar;
                    }
                }
                GC.KeepAlive(this);
                return ParticipantMediaStatus.NoMedia;
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Provide the channel id corresponding to the video media of the participant (needed to render the video for the participant ; used by the GaldeviaVideo infrastructure component)
        public int VideoChannelId
        {
            get
            {
                unsafe
                {
                    // Reads a 32-bit int at byte offset 684 of the native participant object. The
                    // offset is bound to the native class layout and must follow any change to it.
                    int result = *(int*)((byte*)m_pParticipant.op_MemberSelection() + 684);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Provide the status of the connection of the participant
        public ParticipantConnectionStatus ConnectionStatus
        {
            get
            {
                unsafe
                {
                    // An empty handle reports Unknown.
                    if (m_pParticipant.op_Implicit())
                    {
                        clientsdk.etParticipantConnectionStatus eVar = ClientSDKWin32.ActiveParticipantNative.delegate_0f0ce73caa3b3acf7e7f2d64218d792b(m_pParticipant.op_MemberSelection());
                        GC.KeepAlive(this);
                        // A plain numeric cast, so ParticipantConnectionStatus must keep the same
                        // underlying values as the native enum.
                        return (ParticipantConnectionStatus)eVar;
                    }
                }
                GC.KeepAlive(this);
                return ParticipantConnectionStatus.Unknown;
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Indicates that the participant has an application sharing session
        public bool IsApplicationSharingActive
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_f33f13f91ebd0bff1c9992dfc20a1f5b(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Indicates that the participant has the moderator role
        public bool IsModerator
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_16e6a244f1a120ac2c61b66b0785b8c2(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        
        /// \brief **Comments from Java Client SDK:**
        /// Indicates that the participant has the presenter role
        public bool IsPresenter
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_d10d705a9a47d7a431cb7b6e4285a8c5(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Indicates that the participant has the lecturer role
        public bool IsLecturer
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_fd7b2c9ebabe08f96832c353121b65c0(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        
        /// \brief **Comments from Java Client SDK:**
        /// Indicates that the participant is a restricted participant
        public bool IsRestrictedParticipant
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_feeb778038f01b19b6ab60b667af059d(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        
        /// \brief **Comments from Java Client SDK:**
        /// Indicates if the participant is currently visible in the conference room.
        /// Progress from "Not visible" to "Lobby" means the participant has been added to the conference, but has not been granted access.
        public bool WasPreviouslyNotVisibleInParticipantList
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_ada648aca8cd56712ea55cf08ecf9888(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Blocks the visibility of the video of the participant to the other participants
        public void BlockVideo(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                // The handler becomes a context pointer that the native side hands back on
                // completion. Only one handler is held per participant: starting another action
                // before this one completes discards this handler, and it will not be called. The
                // same holds for every action method below.
                ClientSDKWin32.ActiveParticipantNative.delegate_491140e376381b111e1aa1826e4eb745(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        ///  Unblocks the video of the participant, which will be presented to the other participants
        public void UnblockVideo(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_90da9364febaef3f17e2c4270dff6e68(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Mutes the audio of the participant, so it will not be heard by the other participants
        public void Mute(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_9c9929d2e2b410daefe4b38ec7d24f24(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Unmutes the audio of the participant, so it will be heard by the other participants
        public void Unmute(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_5ef07fef4061fad5b281601a8aa1fec3(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Assigns the role of moderator to the participant
        public void AssignAsModerator(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_55d9c88f15ab8676386669b3aff0c5a5(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Unassigns the role of moderator for the participant
        public void UnassignAsModerator(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_2f025f78ac3b42bd287731cd7109efcb(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Assigns the role of presenter to the participant
        public void AssignAsPresenter(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_929fc46f096c589099075137de590166(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Unassigns the role of presenter for the participant
        public void UnassignAsPresenter(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_fd7178d8b2419a47741c8513f5188e36(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Send camera remote control command
        public void ControlRemoteCamera(CameraControl command, ParticipantActionCompletionHandler completionHandler)
        {
            clientsdk.etCameraControl cameraCommand;

            // Maps each managed command to its native value. Any other value ends the process
            // through FailFast, which runs no finally blocks and throws nothing the caller could
            // catch.
            switch (command)
            {
                case CameraControl.Up:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_UP;
                    break;
                case CameraControl.Down:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_DOWN;
                    break;
                case CameraControl.Left:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_LEFT;
                    break;
                case CameraControl.Right:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_RIGHT;
                    break;
                case CameraControl.ZoomIn:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_ZOOM_IN;
                    break;
                case CameraControl.ZoomOut:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_ZOOM_OUT;
                    break;
                default:
                    Environment.FailFast("Unsupported camera control command");
                    // Not reached after FailFast, but the compiler requires it because
                    // cameraCommand would otherwise be unassigned below.
                    return ;
            }

            unsafe
            {
                // The context is created only after the command has been mapped, so an unmapped
                // command cannot displace a pending handler.
                ClientSDKWin32.ActiveParticipantNative.delegate_c709f5bc82c22ea90b11da45f78863f8(m_pParticipant.op_MemberSelection(), cameraCommand, ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Returns whether the participant declared to support remote camera control or not
        /// \returns: A boolean indicating whether remote camera control is supported by the participant
        public bool isCameraRemoteControllable
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_cd2c553a31be29e8ffb7b89a3ecb3c29(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Assigns the role of lecturer to the participant
        public void AssignAsLecturer(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_cc89faa2bdb7d03d9772e00b43b95b42(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Unassigns the role of lecturer for the participant
        public void UnassignAsLecturer(ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_82a2e9ee323ed20d394c9dd43f868a00(m_pParticipant.op_MemberSelection(), ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Lowers the hand of the participant
        public void LowerHand(bool unmuteAudio, ParticipantActionCompletionHandler completionHandler)
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_ae4a90d6586cb760b18791bbe8ab5d34(m_pParticipant.op_MemberSelection(), unmuteAudio, ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Returns whether the participant has raised his hand
        /// \return : A boolean indicating whether the participant has raised his hand
        public bool IsHandRaised
        {
            get
            {
                unsafe
                {
                    bool result = ClientSDKWin32.ActiveParticipantNative.delegate_8a7e24095b224abd530b0c7bf49b97e5(m_pParticipant.op_MemberSelection());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// \brief **Comments from Java Client SDK:**
        /// Request to display the video of the participant at the indicated coordinate 
        /// (requires the GaldeviaVideo infrastructure component)
        public void PinVideo(float destinationXCoordinate, float destinationYCoordinate, ParticipantActionCompletionHandler completionHandler)
        {
        // Both coordinates are fractions of the destination in [0, 1], bounds included. For
        // example, (0.5, 0.5) and (1.0, 0.0) pass, while (1.01, 0.5) or (-0.1, 0.5) throw.
        if ((destinationXCoordinate < 0.0f) || (destinationXCoordinate > 1.0f) || (destinationYCoordinate < 0.0f) || (destinationYCoordinate > 1.0f))
        {
            // Throwing here happens before any context is built, so a pending handler from an
            // earlier action stays in place.
            throw new System.ArgumentOutOfRangeException();
        }
        else
        {
            unsafe
            {
                ClientSDKWin32.ActiveParticipantNative.delegate_b278d25ad1a2813cc5993e292e37a906(m_pParticipant.op_MemberSelection(), destinationXCoordinate, destinationYCoordinate, ParticipantActionCompletionHandlerToContextPointer(completionHandler));
                GC.KeepAlive(this);
            }
        }
        }


        /// <summary>
        /// Same mapping as the switch in ControlRemoteCamera. Both must be changed together when
        /// CameraControl gains a value.
        /// </summary>
        clientsdk.etCameraControl GetNativeRemoteCameraControlType(CameraControl command)
        {
            clientsdk.etCameraControl cameraCommand;

            switch (command)
            {
                case CameraControl.Up:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_UP;
                    break;
                case CameraControl.Down:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_DOWN;
                    break;
                case CameraControl.Left:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_LEFT;
                    break;
                case CameraControl.Right:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_RIGHT;
                    break;
                case CameraControl.ZoomIn:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_ZOOM_IN;
                    break;
                case CameraControl.ZoomOut:
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_ZOOM_OUT;
                    break;
                default:
                    Environment.FailFast("Unsupported camera control command");
                    // Not reached after FailFast. The assignment only satisfies the compiler's
                    // definite-assignment rule.
                    cameraCommand = clientsdk.etCameraControl.ET_CAMERA_CONTROL_UP;
                    break;
            }

            return cameraCommand;
        }

        /// <summary>
        /// Returns null for a null handler and leaves any pending context untouched. Otherwise it
        /// replaces the pending context with a new one and returns the pointer passed to native
        /// code.
        /// </summary>
        private unsafe void* ParticipantActionCompletionHandlerToContextPointer(ParticipantActionCompletionHandler completionHandler)
        {
            if (null != completionHandler)
            {
                // Releases the previous context, which held the handler of an action not yet
                // completed. That handler will never be called.
                if (null != m_pContext)
                {
                    ClientSDKWin32.ParticipantNative.delegate_2a32a5cb528df00edc9d0d054afbf6ab(m_pContext);
                    ClientSDKWin32.MemoryNative_v2.delete_(m_pContext, 4);
                }
                // A 4-byte native block holding the GCHandle as a 32-bit int. The size given to
                // new_ and delete_ must match this.
                NativeContext2* pGcHandlePointer = (NativeContext2*)ClientSDKWin32.MemoryNative_v2.new_(4);
                // Set once ownership of the block has moved to m_pContext. If GCHandle.Alloc or
                // the int conversion throws first, the finally block frees the block.
                bool inCatch = false;

                try
                {
                    // If allocation failed, m_pContext becomes null and the action is sent with no
                    // context, so the handler is dropped.
                    if (null != pGcHandlePointer)
                    {
                        *(int*)pGcHandlePointer = GCHandle.ToIntPtr(GCHandle.Alloc(completionHandler)).ToInt32();
                        m_pContext = pGcHandlePointer;
                        inCatch = true;
                    }
                    else
                    {
                        m_pContext = null;
                        inCatch = true;
                    }
                }
                finally
                {
                    if (!inCatch)
                    {
                        ClientSDKWin32.MemoryNative_v2.delete_(pGcHandlePointer, 4);
                    }
                }
                GC.KeepAlive(this);
                return (void*)m_pContext;
            }

            return null;
        }
        

        /// <summary>
        /// Only the pointer currently in m_pContext is accepted. A null, stale or foreign pointer
        /// yields null, so a completion for a superseded action finds no handler.
        /// </summary>
        private unsafe ParticipantActionCompletionHandler ParticipantActionCompletionHandlerFromContextPointer(void *pContext)
        {
            if ((null != pContext) && (m_pContext == pContext))
            {
                GCHandle pParticipantActionCompletionHandler = GCHandle.FromIntPtr(new System.IntPtr(*(int*)pContext));
                // The target is read before the context is released below. After release the
                // handle can no longer be resolved.
                ParticipantActionCompletionHandler participantActionCompletionHandler = pParticipantActionCompletionHandler.Target as ParticipantActionCompletionHandler;

                ClientSDKWin32.ParticipantNative.delegate_2a32a5cb528df00edc9d0d054afbf6ab(pContext);
                ClientSDKWin32.MemoryNative_v2.delete_(pContext, 4);
                // Cleared so that a second completion carrying the same pointer gets null instead
                // of touching freed memory.
                m_pContext = null;

                return participantActionCompletionHandler;
            }
            return null;
        }

        private readonly ActiveParticipantHandle m_pParticipant;

        /// <summary>
        /// Wraps the native active participant held by the 8-byte shared block pParticipant (one
        /// more share is taken); id is the participant's id in the conference.
        /// </summary>
        internal unsafe ActiveParticipant(void* pParticipant, string id) : base(id)
        {
            m_pParticipant = new ActiveParticipantHandle(pParticipant);
        }

        // Native participant callbacks, which the conference listing the participant passes on
        // (Conference.OnParticipantChanged): each raises its event with this participant as sender.

        internal void OnAudioStatusChanged()
        {
            raise_AudioStatusChanged(this, new ParticipantMediaEventArgs(AudioStatus));
        }

        internal void OnVideoStatusChanged()
        {
            raise_VideoStatusChanged(this, new ParticipantMediaEventArgs(VideoStatus));
        }

        internal void OnModeratorRoleChanged(bool assigned)
        {
            if (assigned)
                raise_AssignedAsModerator(this, EventArgs.Empty);
            else
                raise_UnassignedAsModerator(this, EventArgs.Empty);
        }

        internal void OnPresenterRoleChanged(bool assigned)
        {
            if (assigned)
                raise_AssignedAsPresenter(this, EventArgs.Empty);
            else
                raise_UnassignedAsPresenter(this, EventArgs.Empty);
        }

        internal void OnLecturerRoleChanged(bool assigned)
        {
            if (assigned)
                raise_AssignedAsLecturer(this, EventArgs.Empty);
            else
                raise_UnassignedAsLecturer(this, EventArgs.Empty);
        }

        internal void OnHandLowered()
        {
            raise_HandLowered(this, EventArgs.Empty);
        }

        /// <summary>
        /// Null whenever no action with a handler is pending. It owns the native block and the
        /// GCHandle inside it.
        /// </summary>
        unsafe private NativeContext2* m_pContext = null;
    };
}
