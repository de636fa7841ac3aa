using Galdevia.ClientServices;
using Galdevia.ClientServices.Media;
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Controls;

namespace CommunicationSampleApp.Classes
{
    /// <summary>
    /// Single shared manager for calls, video and conference control. Several fields are static
    /// while others are per instance, so both are only consistent while GetInstance is the only way
    /// to obtain an instance.
    /// </summary>
    class CallManager
    {
        public static CallManager CallManagerInstance = null;
        public static CallService CallServiceInstance;
        public static Call OutgoingCall;
        public Call IncomingCall;
        public static Call CurrentCall;
        public CameraVideoSource cameraVideoSource;
        public CameraDevice selectedCamera;
        public List<VideoRenderer2> localVideo = new List<VideoRenderer2>();
        public List<VideoRenderer2> remoteVideo = new List<VideoRenderer2>();
        /// <summary>
        /// Text for the lock button; the actual lock state is read from
        /// ConferenceInstance.IsLocked.
        /// </summary>
        public static string ConferenceLockStatus = "Lock";
        public static int ChannelID = 0;
        public List<VideoChannel> currentVideoChannels = new List<VideoChannel>();

        /// <summary>
        /// Event for Incoming call
        /// </summary>
        public event EventHandler IncomingCallEvent;
        /// <summary>
        /// Event invoked when call is ignored
        /// </summary>
        public event EventHandler CallIgnoredEvent;
        /// <summary>
        /// Event invoked when call ends
        /// </summary>
        public event EventHandler CallEndedEvent;
        /// <summary>
        /// Event invoked when the state of a particpant in an active conference call changes.
        /// </summary>
        public event EventHandler ParticipantsChangedEvent;
        /// <summary>
        /// Event invoked when the conference status changes when calls become conference calls (1->2) and when conference calls revert back to normal calls (2->1)
        /// </summary>
        public event EventHandler ConferenceStartedEvent;
        /// <summary>
        /// Event invoked when the conference capabilities of the call change.
        /// </summary>
        public event EventHandler ConferenceCapabilitiesChangedEvent;
        /// <summary>
        /// Event invoked when the call state changes
        /// </summary>
        public event EventHandler CallStateChangedEvent;
        /// <summary>
        /// Event to notify mute status change of the call
        /// </summary>
        public event EventHandler MuteEvent;
        /// <summary>
        /// Event invoked when the call has been requested and initiated and the user is waiting for the call to be established
        /// </summary>
        public event EventHandler CallStartedEvent;
        /// <summary>
        /// Event invoked when the call is established and the parties are communicating (media negotiated and flowing)
        /// </summary>
        public event EventHandler CallEstablishedEvent;
        /// <summary>
        /// Update Ui of video grid when video is established
        /// </summary>
        public event EventHandler UpdateVideoUIEvent;
        /// <summary>
        /// Update Ui of remote address change
        /// </summary>
        public event EventHandler RemoteAddressChangedEvent;
        /// <summary>
        /// Ringing when Call is alerted
        /// </summary>
        private SoundPlayer soundPlayer = new SoundPlayer(CommunicationSampleApp.Properties.Resources.ringback);
        /// <summary>
        /// Stores participants list for conference call
        /// </summary>
        public static List<ActiveParticipant> ParticipantsList = new List<ActiveParticipant>();
        /// <summary>
        /// Stores conference instance
        /// </summary>
        public static Conference ConferenceInstance = null;

        /// <summary>
        /// Creates call manager instance
        /// </summary>
        /// <returns></returns>
        public static CallManager GetInstance()
        {
            // Lazy creation without a lock; expected to be called from the UI thread.
            if (CallManagerInstance == null)
            {
                CallManagerInstance = new CallManager();
            }
            return CallManagerInstance;
        }

        /// <summary>
        /// Adds call service events such as Incoming call and Call created
        /// </summary>
        public void AddCallServiceEvents()
        {
            // CallCreated is empty, so incoming calls are wired only through IncomingCallReceived
            // and outgoing calls through CreateAudioCall.
            CallServiceInstance.IncomingCallReceived += IncomingCallReceived;
            CallServiceInstance.CallCreated += CallCreated;
        }

        /// <summary>
        /// Removes call service events
        /// </summary>
        public void RemoveCallServiceEvents()
        {
            CallServiceInstance.IncomingCallReceived -= IncomingCallReceived;
            CallServiceInstance.CallCreated -= CallCreated;
        }

        /// <summary>
        /// Incoming call received event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void IncomingCallReceived(object sender, CallEventArgs e)
        {
            // Observers are attached before raising IncomingCallEvent so no call event is missed.
            // IncomingCallEvent is invoked without a null check, so a subscriber must exist before
            // the call service delivers calls.
            IncomingCall = e.Call;
            AddCall(IncomingCall);
            IncomingCallEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Call created event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CallCreated(object sender, CallEventArgs e)
        {
        }


        /// <summary>
        /// Create a outgoing voice call
        /// </summary>
        /// <param name="number"></param>
        public void CreateAudioCall(string number)
        {
            // The call is only created and addressed here; StartCall must be called afterwards to
            // dial.
            if (CallServiceInstance != null)
            {
                //create a call via Call service
                OutgoingCall = CallServiceInstance.CreateCall();

                //Add service for Call
                AddCall(OutgoingCall);

                //Set number to dial in outgoing Call
                OutgoingCall.RemoteAddress = number;

                //Make outgoin call current call
                CurrentCall = OutgoingCall;
            }
            else
            {
                NotificationHelper.ShowNotification("Please relogin call service");
            }
        }

        /// <summary>
        /// Start the call after creating via 
        /// </summary>
        /// <param name="call"></param>
        public void StartCall(Call call)
        {
            // A null call is ignored silently.
            if (call != null)
            {
                //start the call 
                call.Start();
            }
        }

        /// <summary>
        /// End the call
        /// </summary>
        /// <param name="call"></param>
        public void EndCall(Call call)
        {
            if (call != null)
            {
                //end the call from SDK
                call.End();
                // Observers stay attached so the call's Ended event reaches this manager; they are
                // detached in CallEnded.
            }
        }

        /// <summary>
        /// Ignore incoming call
        /// </summary>
        public void IgnoreIncomingCall()
        {
            if (IncomingCall != null)
            {
                //Ignore incoming call in SDK
                IncomingCall.Ignore();
                // Observers are detached before CallIgnoredEvent is raised, so the UI is told
                // through this path and not by the call's Ignored event.
                RemoveCall(IncomingCall);

                //Invoke event to change call state
                if (CallIgnoredEvent != null)
                {
                    CallIgnoredEvent(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Accept call
        /// </summary>
        public void AcceptCall()
        {
            if (IncomingCall != null)
            {
                // Video is enabled before Accept when the caller offers it, so the answer includes
                // video.
                if (IncomingCall.IncomingVideoStatus == IncomingVideoStatus.Supported)
                {
                    AddVideo(IncomingCall);
                }

                IncomingCall.Accept();
                CurrentCall = IncomingCall;
            }
            // Cleared even when there was no incoming call, so a later Ignore or Accept has
            // nothing to act on.
            IncomingCall = null;
        }

        /// <summary>
        /// Mute Call
        /// </summary>
        public void MuteCall()
        {
            if (CallServiceInstance != null)
            {
                if (CallServiceInstance.ActiveCall != null)
                {
                    // Toggles mute on the service's active call, which may differ from
                    // CurrentCall. MuteEvent is raised in the completion callback whether or not
                    // an error came back, and has no null check.
                    if (CallServiceInstance.ActiveCall.AudioMuted == true)
                    {
                        CallServiceInstance.ActiveCall.MuteAudio(false, (Galdevia.ClientServices.CallFailureException error) =>
                        {
                            MuteEvent(this, EventArgs.Empty);
                        });
                    }
                    else
                    {
                        CallServiceInstance.ActiveCall.MuteAudio(true, (Galdevia.ClientServices.CallFailureException error) =>
                        {
                            MuteEvent(this, EventArgs.Empty);
                        });
                    }
                }
            }
            else
            {
                NotificationHelper.ShowNotification("Please relogin call service");
            }
        }

        /// <summary>
        /// Add video in current call
        /// </summary>
        /// <param name="call"></param>
        public void AddVideo(Call call)
        {
            //Show VideoGrid and VidoeButtons
            if (UpdateVideoUIEvent != null)
            {
                // The UI is told before the video mode change completes, so the video grid and its
                // renderers exist before StartLocalVideo reads localVideo.
                UpdateVideoUIEvent(this, EventArgs.Empty);
            }
            //Set video mode
            call.SetVideoMode(VideoMode.SendReceive, error =>
            {
                if (error != null)
                {
                    Console.Write("Set video mode error : " + error.Message);
                }
                else
                {
                    Console.Write("Set video mode success");
                    //Start local video
                    StartLocalVideo();
                }
            });
        }

        /// <summary>
        /// Start local video 
        /// </summary>
        private void StartLocalVideo()
        {
            //Set default device
            if (cameraVideoSource == null)
            {
                SetCameraDevice();
            }
            //Initialize the video source
            cameraVideoSource.setPreviewVideoSink(localVideo[0]);

            // Requests 700 x 400 capture at 30 frames per second. If no camera was found,
            // selectedCamera keeps its previous value, which is null on first use.
            cameraVideoSource.Start(selectedCamera, new VideoCaptureFormat(700, 400, 0, 30), result =>
            {
                if (result == CameraVideoSourceResult.Success)
                {
                    Console.WriteLine("CameraCaptureStart Success");
                }
                else
                {
                    Console.WriteLine("Error :" + result.ToString());
                }
            });
        }

        /// <summary>
        /// Stop local video
        /// </summary>
        public void StopLocalVideo()
        {
            // Stops capture and detaches both the outgoing sink and the preview; safe to call
            // before video has ever started.
            if (cameraVideoSource != null)
            {
                //Stop video from sding to remote user
                cameraVideoSource.Stop();
                //Stop svideo sink for video 
                cameraVideoSource.setVideoSink(null);
                //Stop local video
                cameraVideoSource.setPreviewVideoSink(null);
            }
        }

        /// <summary>
        /// Stop video window if switch the window
        /// </summary>
        public void StopVideoWindow()
        {
            if (cameraVideoSource != null)
            {
                //Stop video from sending to remote user
                cameraVideoSource.Stop();
                //Stop svideo sink for video 
                cameraVideoSource.setVideoSink(null);
                //Stop local video
                cameraVideoSource.setPreviewVideoSink(null);
            }
        }

        /// <summary>
        /// Set camera device 
        /// </summary>
        public void SetCameraDevice()
        {
            //Intialize camera
            cameraVideoSource = new CameraVideoSource();

            // With no cameras the selection is left unchanged.
            if (cameraVideoSource.Cameras.Count > 0)
            {
                //set first camera
                selectedCamera = cameraVideoSource.Cameras[0]; //Chosen 1st camera
            }

        }


        /// <summary>
        /// Add local video renderer
        /// </summary>
        /// <param name="localVideoRenderer"></param>
        public void AddLocalVideoRenderer(VideoRenderer2 localVideoRenderer)
        {
            localVideo.Add(localVideoRenderer);
        }
        /// <summary>
        /// Add remote video renderer
        /// </summary>
        /// <param name="remoteVideoRenderer"></param>
        public void AddRemoteVideoRenderer(VideoRenderer2 remoteVideoRenderer)
        {
            remoteVideo.Add(remoteVideoRenderer);
        }

        /// <summary>
        /// Send DTMF
        /// </summary>
        /// <param name="tone"></param>
        public void SendDTMF(char tone)
        {
            // Zero is the fallback, so any character not listed sends a 0 tone after the console
            // message.
            Galdevia.ClientServices.DtmfTone toneToSend = Galdevia.ClientServices.DtmfTone.Zero;
            if (tone == '0')
                toneToSend = Galdevia.ClientServices.DtmfTone.Zero;
            else if (tone == '1')
                toneToSend = Galdevia.ClientServices.DtmfTone.One;
            else if (tone == '2')
                toneToSend = Galdevia.ClientServices.DtmfTone.Two;
            else if (tone == '3')
                toneToSend = Galdevia.ClientServices.DtmfTone.Three;
            else if (tone == '4')
                toneToSend = Galdevia.ClientServices.DtmfTone.Four;
            else if (tone == '5')
                toneToSend = Galdevia.ClientServices.DtmfTone.Five;
            else if (tone == '6')
                toneToSend = Galdevia.ClientServices.DtmfTone.Six;
            else if (tone == '7')
                toneToSend = Galdevia.ClientServices.DtmfTone.Seven;
            else if (tone == '8')
                toneToSend = Galdevia.ClientServices.DtmfTone.Eight;
            else if (tone == '9')
                toneToSend = Galdevia.ClientServices.DtmfTone.Nine;
            else if (tone == '*')
                toneToSend = Galdevia.ClientServices.DtmfTone.Star;
            else if (tone == 'A')
                toneToSend = Galdevia.ClientServices.DtmfTone.A;
            else if (tone == 'B')
                toneToSend = Galdevia.ClientServices.DtmfTone.B;
            else if (tone == 'C')
                toneToSend = Galdevia.ClientServices.DtmfTone.C;
            else if (tone == 'D')
                toneToSend = Galdevia.ClientServices.DtmfTone.D;
            else if (tone == '#')
                toneToSend = Galdevia.ClientServices.DtmfTone.Pound;
            else
                Console.Write("Enter Valid Character");

            // Sends on the user's active call; there is no check that one exists.
            SDKManager.GetUser().CallService.ActiveCall.SendDtmf(toneToSend);
        }

        /// <summary>
        /// Play ringing for outgoing call
        /// </summary>
        public void StartRinging()
        {
            // Loops until StopRinging, which the established and ended handlers call.
            soundPlayer.PlayLooping();
        }

        /// <summary>
        /// Stop ringing
        /// </summary>
        public void StopRinging()
        {
            soundPlayer.Stop();
        }

        #region Call Events
        /// <summary>
        /// Add call observers
        /// </summary>
        /// <param name="call"></param>
        public void AddCall(Call call)
        {
            // Every handler here must be removed in RemoveCall with the same method; adding the
            // same call twice doubles every event.
            call.Started += CallStarted;
            call.RemoteAlerting += CallRemoteAlerting;
            call.Ignored += CallIgnored;
            call.Established += CallEstablished;
            call.RemoteAddressChanged += CallRemoteAddressChanged;
            call.Ended += CallEnded;
            call.CapabilitiesChanged += CallCapabilitiesChanged;
            call.Held += CallHeld;
            call.VideoChannelsUpdated += VideoChannelsUpdated;
            call.AllowedVideoDirectionChanged += AllowedVideoDirectionChanged;

            //Conference
            call.ConferenceStatusChanged += ConferenceStatusChanged;
            // Conference events are wired for every call, so call.Conference is assumed non-null
            // even for ordinary calls.
            call.Conference.ParticipantsChanged += ParticipantsChanged;
            call.Conference.Started += ConferenceStarted;
            call.Conference.CapabilitiesChanged += ConferenceCapabilitiesChanged;
            call.Conference.EventConferenceStatusChanged += EventConferenceStatusChanged;
        }

        /// <summary>
        /// Remove call observers
        /// </summary>
        /// <param name="call"></param>
        public void RemoveCall(Call call)
        {
            //remove call
            call.Started -= CallStarted;
            call.RemoteAlerting -= CallRemoteAlerting;
            call.Ignored -= CallIgnored;
            call.Established -= CallEstablished;
            call.RemoteAddressChanged -= CallRemoteAddressChanged;
            call.Ended -= CallEnded;
            call.CapabilitiesChanged -= CallCapabilitiesChanged;
            call.Held -= CallHeld;
            call.VideoChannelsUpdated -= VideoChannelsUpdated;
            call.AllowedVideoDirectionChanged -= AllowedVideoDirectionChanged;

            //Conference
            call.ConferenceStatusChanged -= ConferenceStatusChanged;
            call.Conference.ParticipantsChanged -= ParticipantsChanged;
            call.Conference.Started -= ConferenceStarted;
            call.Conference.CapabilitiesChanged -= ConferenceCapabilitiesChanged;
            call.Conference.EventConferenceStatusChanged -= EventConferenceStatusChanged;
        }


        /// <summary>
        /// Call started event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallStarted(object sender, EventArgs e)
        {
            // CallStateChangedEvent is raised before the specific event so a general state refresh
            // happens first.
            if (CallStateChangedEvent != null)
            {
                CallStateChangedEvent(this, EventArgs.Empty);
            }

            if (CallStartedEvent != null)
            {
                CallStartedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Remote user alerting event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallRemoteAlerting(object sender, RemoteAlertingEventArgs e)
        {
            //Start Ring
            StartRinging();

            if (CallStateChangedEvent != null)
            {
                CallStateChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Call ignored event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallIgnored(object sender, EventArgs e)
        {
            if (CallStateChangedEvent != null)
            {
                CallStateChangedEvent(this, EventArgs.Empty);
            }

            if (CallIgnoredEvent != null)
            {
                CallIgnoredEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Call established event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallEstablished(object sender, EventArgs e)
        {
            //Stop ringing
            StopRinging();

            if (CallStateChangedEvent != null)
            {
                CallStateChangedEvent(this, EventArgs.Empty);
            }

            if (CallEstablishedEvent != null)
            {
                CallEstablishedEvent(this, EventArgs.Empty);
            }

            //Conference Events
            Call call = (Call)sender;
            // These handlers were already attached in AddCall, so each is removed before being
            // added to stay attached once. EventConferenceStatusChanged is not added again here.
            if (call.IsConference == true)
            {
                call.ConferenceStatusChanged -= ConferenceStatusChanged;
                call.ConferenceStatusChanged += ConferenceStatusChanged;
                call.Conference.ParticipantsChanged -= ParticipantsChanged;
                call.Conference.ParticipantsChanged += ParticipantsChanged;
                call.Conference.Started -= ConferenceStarted;
                call.Conference.Started += ConferenceStarted;
                call.Conference.CapabilitiesChanged -= ConferenceCapabilitiesChanged;
                call.Conference.CapabilitiesChanged += ConferenceCapabilitiesChanged;
            }
        }

        /// <summary>
        /// Video channels updated event
        /// </summary>
        /// <param name="sender"></param>
        /// /// <param name="e"></param>
        public void VideoChannelsUpdated(object sender, VideoChannelsEventArgs e)
        {
            //Start video sending/receiving when the first video channel is enabled
            if (e.VideoChannels != null && e.VideoChannels.Count > 0 && e.VideoChannels[0].IsEnabled)
            {
                VideoChannel videoChannel = e.VideoChannels[0];
                StartVideoTransmission(videoChannel.ChannelId);
                // The same channel id drives both the outgoing sink and the remote renderer.
                StartRemoteVideoRendering(Convert.ToInt32(videoChannel.ChannelId));
            }
            
        }

        //Start outgoing video transmission
        private void StartVideoTransmission(int channelId)
        {
            //Use the VideoInterface to get the local video sink
            VideoSink videoSink = SDKManager.VideoInterfaceInstance.getLocalVideoSink(channelId);

            //Use this video sink as the video sink (data source) for the camera.
            if (cameraVideoSource == null)
            {
                SetCameraDevice();
            }
            cameraVideoSource.setVideoSink(videoSink);
        }

        //Stop outgoing video transmission.
        private void StopVideoTransmission()
        {
            if (cameraVideoSource != null)
            {
                // Detaches only the outgoing sink; preview keeps running.
                cameraVideoSource.setVideoSink(null);
            }
        }

        //Start rendering the remote video, the video sent by the other party.
        private void StartRemoteVideoRendering(int channelId)
        {
            // get the VideoRenderer used to render incoming remote video
            VideoRenderer2 videoRenderer2 = remoteVideo[0];
            try
            {
                // get the remote video source (channel) for this remote party using channelId, to render its video
                SDKManager.VideoInterfaceInstance.getRemoteVideoSource(channelId).setVideoSink(videoRenderer2);
            }
            catch (Exception e)
            {
                Console.WriteLine("Remote rendering failed : " + e.Message);
            }
        }

        //Stop rendering the remote video.
        private void StopRemoteVideoRendering(int uniqueChannelId)
        {
            // -1 means no channel, so nothing is detached.
            if (uniqueChannelId != -1)
            {
                // A missing source is logged and skipped rather than causing a null dereference
                // below.
                if (SDKManager.VideoInterfaceInstance.getRemoteVideoSource(uniqueChannelId) == null)
                {
                    Console.WriteLine(string.Format("StopRemoteVideoRendering(): Unable to locate video source for channel id = {0}", uniqueChannelId));
                    return;
                }
                SDKManager.VideoInterfaceInstance.getRemoteVideoSource(uniqueChannelId).setVideoSink(null);
            }
        }

        /// <summary>
        /// Call remote address changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallRemoteAddressChanged(object sender, RemoteAddressChangedEventArgs e)
        {
            if (RemoteAddressChangedEvent != null)
            {
                RemoteAddressChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Call ended event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallEnded(object sender, CallEndedEventArgs e)
        {
            //Stop ringing
            StopRinging();

            // The pending incoming call and the call that ended are detached here.
            if (IncomingCall != null)
            {
                RemoveCall(IncomingCall);
            }
            RemoveCall((Call)sender);

            if (CallStateChangedEvent != null)
            {
                CallStateChangedEvent(this, EventArgs.Empty);
            }

            if (CallEndedEvent != null)
            {
                CallEndedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Call capabilities changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallCapabilitiesChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event to notify call hold
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallHeld(object sender, EventArgs e)
        {
            if (CallStateChangedEvent != null)
            {
                CallStateChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Conference status changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ConferenceStatusChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Conference started event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConferenceStarted(object sender, EventArgs e)
        {
            if (ConferenceStartedEvent != null)
            {
                ConferenceStartedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Conference capabilities changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConferenceCapabilitiesChanged(object sender, EventArgs e)
        {
            // The most recent conference to report a change becomes the target of MuteAll,
            // UnmuteAll and LockConference.
            ConferenceInstance = (Conference)sender;
            if (ConferenceCapabilitiesChangedEvent != null)
            {
                ConferenceCapabilitiesChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Event invoked when participants are added or removed from the conference in response to addParticipantsToConference, dropParticipantFromConference and other conference actions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParticipantsChanged(object sender, DataCollectionChangedEventArgs<ActiveParticipant> participants)
        {
            ConferenceInstance = (Conference)sender;
            // Stores all the conference's participants, set before subscribers are notified.
            ParticipantsList = ConferenceInstance.Participants;
            if (ParticipantsChangedEvent != null)
            {
                ParticipantsChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Event invoked when the call's allowed video direction changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllowedVideoDirectionChanged(object sender, AllowedVideoDirectionChangedEventArgs e)
        {
            Console.WriteLine(string.Format("New allowed video direction: {0}", e.VideoDirection));
        }

        /// <summary>
        /// Event invoked when conference program call is returned/removed from a non-program call, or a non-program call is converted to a program conference call.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventConferenceStatusChanged(object sender, BooleanEventArg e)
        {
            Console.WriteLine(string.Format("Conference changed status to Event Conference: {0}", e.Value));
        }

        /// <summary>
        /// Unmuteall Conference call participant
        /// </summary>
        public void UnmuteAll()
        {
            // ConferenceInstance stays null until a conference event has arrived; calling before
            // then throws.
            ConferenceInstance.UnmuteAllParticipants((Galdevia.ClientServices.CallFailureException error) =>
            {
                if (error != null)
                {
                    NotificationHelper.ShowNotification("UnmuteAll error : " + error.Message.ToString());
                }
            });
        }

        /// <summary>
        /// Mute all Conference call participant
        /// </summary>
        public void MuteAll()
        {
            ConferenceInstance.MuteAllParticipants((Galdevia.ClientServices.CallFailureException error) =>
            {
                if (error != null)
                {
                    NotificationHelper.ShowNotification("MuteAll error : " + error.Message.ToString());
                }
            });
        }

        /// <summary>
        /// Lock/UnLock conference call
        /// </summary>
        public void LockConference()
        {
            // Toggles the lock based on the current state; errors are only shown as notifications.
            if (ConferenceInstance.IsLocked)
            {
                ConferenceInstance.SetLocked(false, (Galdevia.ClientServices.CallFailureException error) =>
                {
                    if (error != null)
                    {
                        NotificationHelper.ShowNotification("Unlock error : " + error.Message.ToString());
                    }
                });
            }
            else
            {
                ConferenceInstance.SetLocked(true, (Galdevia.ClientServices.CallFailureException error) =>
                {
                    if (error != null)
                    {
                        NotificationHelper.ShowNotification("Lock error : " + error.Message.ToString());
                    }
                });
            }
        }
        #endregion

    }
}
