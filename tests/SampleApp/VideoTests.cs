/*
 * Drives the sample application's video path end to end. The session logs the app user in and sets
 * up a call to the second user that the second user answers. The test registers local and remote
 * renderers with CallManager, then wires the far end's camera and renderer to its video channel
 * once that channel is enabled. Adding video through CallManager brings the channel up, and the
 * test pumps the Dispatcher until frames flow both ways.
 */
using System;
using CommunicationSampleApp.Classes;
using Galdevia.ClientServices;
using Galdevia.ClientServices.Media;
using Xunit;

namespace Tests.SampleApp
{
    /// <summary>Adding video to a call through CallManager, with the far end sending video too.</summary>
    public class VideoTests
    {
        [Fact]
        public void VideoIsPreviewedSentAndRenderedWhenTheChannelComesUp()
        {
            using (SampleAppSession session = new SampleAppSession())
            {
                CallManager calls = CallManager.GetInstance();
                VideoRenderer2 local = new VideoRenderer2();
                VideoRenderer2 remote = new VideoRenderer2();
                // Both renderers are registered before the call exists, so they are in place
                // before AddVideo is called.
                calls.AddLocalVideoRenderer(local);
                calls.AddRemoteVideoRenderer(remote);
                Call far = session.AppCallsSecondAndIsAnswered();

                // The far end sends its camera's video on its channel and renders what it receives.
                VideoInterface farVideo = new VideoInterface();
                CameraVideoSource farCamera = new CameraVideoSource();
                VideoRenderer2 farRenderer = new VideoRenderer2();
                farCamera.Start(farCamera.Cameras[0], new VideoCaptureFormat(320, 240, 0, 15), result => Assert.Equal(CameraVideoSourceResult.Success, result));
                far.VideoChannelsUpdated += (s, e) =>
                {
                    // Sinks are wired only for an enabled first channel; an empty or disabled
                    // update leaves the far end unconnected.
                    if (e.VideoChannels.Count > 0 && e.VideoChannels[0].IsEnabled)
                    {
                        farCamera.setVideoSink(farVideo.getLocalVideoSink(e.VideoChannels[0].ChannelId));
                        farVideo.getRemoteVideoSource(e.VideoChannels[0].ChannelId).setVideoSink(farRenderer);
                    }
                };
                // The far end asks for send-and-receive before the app adds video. The pump that
                // follows shows that no frame reaches the app's remote renderer until AddVideo
                // runs.
                far.SetVideoMode(VideoMode.SendReceive, error => Assert.Null(error));
                SampleAppSession.Pump();
                Assert.Equal(0, remote.FramesReceived);

                calls.AddVideo(CallManager.CurrentCall);
                // Waits for both directions: the app's remote renderer gets the far camera's
                // frames, and the far renderer gets the app's frames.
                SampleAppSession.PumpUntil(() => remote.FramesReceived > 0 && farRenderer.FramesReceived > 0);

                Assert.Equal(700, local.FrameWidth);
                // The remote width of 320 is the width of the far camera's capture format.
                Assert.Equal(320, remote.FrameWidth);
                Assert.Equal(400, farRenderer.FrameHeight);
                // Both capture sides are stopped before the session's Dispose ends the calls and
                // logs out.
                farCamera.Stop();
                calls.StopLocalVideo();
            }
        }
    }
}
