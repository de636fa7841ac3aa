using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NativeClientSdk;

namespace Galdevia.ClientServices.Media
{
    /// <summary>The audio codecs the media engine can offer.</summary>
    public enum AudioCodec
    {
        G711A,
        G711U,
        G722,
        G729,
        Opus
    }

    /// <summary>Outcome of starting a camera.</summary>
    public enum CameraVideoSourceResult
    {
        Success,
        CameraNotFound,
        InvalidFormat,
        AlreadyStarted
    }

    /// <summary>Called when a camera has started capturing, or could not.</summary>
    public delegate void CameraVideoSourceCompletionHandler(CameraVideoSourceResult result);

    /// <summary>A camera of the computer.</summary>
    public class CameraDevice
    {
        private readonly string m_Name;
        private readonly string m_UniqueId;

        internal CameraDevice(string name, string uniqueId)
        {
            m_Name = name;
            m_UniqueId = uniqueId;
        }

        public string Name
        {
            get { return m_Name; }
        }

        public string UniqueId
        {
            get { return m_UniqueId; }
        }

        public override string ToString()
        {
            return m_Name;
        }
    }

    /// <summary>The size and frame rate range a camera is asked to capture at.</summary>
    public class VideoCaptureFormat
    {
        private readonly int m_Width;
        private readonly int m_Height;
        private readonly int m_MinFrameRate;
        private readonly int m_MaxFrameRate;

        public VideoCaptureFormat(int width, int height, int minFrameRate, int maxFrameRate)
        {
            m_Width = width;
            m_Height = height;
            m_MinFrameRate = minFrameRate;
            m_MaxFrameRate = maxFrameRate;
        }

        public int Width
        {
            get { return m_Width; }
        }

        public int Height
        {
            get { return m_Height; }
        }

        public int MinFrameRate
        {
            get { return m_MinFrameRate; }
        }

        public int MaxFrameRate
        {
            get { return m_MaxFrameRate; }
        }
    }

    /// <summary>
    /// Receives video frames: keeps the count and the size of the last one.
    /// </summary>
    public class VideoSink
    {
        private readonly object m_Lock = new object();
        private long m_FramesReceived;
        private int m_FrameWidth;
        private int m_FrameHeight;

        /// <summary>The number of frames received so far.</summary>
        public long FramesReceived
        {
            get { lock (m_Lock) { return m_FramesReceived; } }
        }

        /// <summary>The width of the last frame received (0 before the first).</summary>
        public int FrameWidth
        {
            get { lock (m_Lock) { return m_FrameWidth; } }
        }

        /// <summary>The height of the last frame received (0 before the first).</summary>
        public int FrameHeight
        {
            get { lock (m_Lock) { return m_FrameHeight; } }
        }

        /// <summary>A frame of the given size arrives.</summary>
        internal virtual void OnVideoFrame(int width, int height)
        {
            lock (m_Lock)
            {
                m_FramesReceived++;
                m_FrameWidth = width;
                m_FrameHeight = height;
            }
        }
    }

    /// <summary>
    /// Renders the frames it receives (the view places it on screen).
    /// </summary>
    public class VideoRenderer2 : VideoSink
    {
    }

    /// <summary>
    /// The video the far end sends on a channel: hands its frames to the sink set on it.
    /// </summary>
    public class VideoSource
    {
        private readonly int m_ChannelId;

        internal VideoSource(int channelId)
        {
            m_ChannelId = channelId;
        }

        /// <summary>The channel whose received video this source delivers.</summary>
        public int ChannelId
        {
            get { return m_ChannelId; }
        }

        /// <summary>Sets the sink the received frames go to (null: they are dropped).</summary>
        public void setVideoSink(VideoSink sink)
        {
            VideoStandIn.SetRemoteSink(m_ChannelId, sink);
        }
    }

    /// <summary>
    /// The media engine's video: the local sink each channel sends from and the remote source each
    /// channel receives into.
    /// </summary>
    public class VideoInterface
    {
        /// <summary>The sink whose frames the channel sends to the far end, or null for an unknown channel.</summary>
        public VideoSink getLocalVideoSink(int channelId)
        {
            return VideoStandIn.LocalSinkOf(channelId);
        }

        /// <summary>The source of the video received on the channel, or null for an unknown channel.</summary>
        public VideoSource getRemoteVideoSource(int channelId)
        {
            return VideoStandIn.IsChannel(channelId) ? new VideoSource(channelId) : null;
        }
    }

    /// <summary>
    /// A camera as a video source: captures in the requested format once started, and hands its
    /// frames to the preview sink and to the sink of the channel it sends on.
    /// </summary>
    public class CameraVideoSource
    {
        private readonly object m_Lock = new object();
        private CameraDevice m_Camera;
        private VideoCaptureFormat m_Format;
        private VideoSink m_PreviewSink;
        private VideoSink m_VideoSink;

        /// <summary>The cameras of the computer.</summary>
        public ReadOnlyCollection<CameraDevice> Cameras
        {
            get
            {
                List<CameraDevice> cameras = new List<CameraDevice>();
                foreach (KeyValuePair<string, string> camera in CameraStandIn.Cameras())
                {
                    cameras.Add(new CameraDevice(camera.Value, camera.Key));
                }
                return cameras.AsReadOnly();
            }
        }

        /// <summary>Sets the sink that shows the local preview (null: none).</summary>
        public void setPreviewVideoSink(VideoSink sink)
        {
            lock (m_Lock)
            {
                m_PreviewSink = sink;
            }
            Deliver();
        }

        /// <summary>Sets the sink the captured video is sent through (null: none).</summary>
        public void setVideoSink(VideoSink sink)
        {
            lock (m_Lock)
            {
                m_VideoSink = sink;
            }
            Deliver();
        }

        /// <summary>
        /// Starts capturing from the camera in the format; the handler is told the outcome.
        /// </summary>
        public void Start(CameraDevice camera, VideoCaptureFormat format, CameraVideoSourceCompletionHandler completionHandler)
        {
            CameraVideoSourceResult result;
            if (camera == null || !CameraStandIn.Open(camera.UniqueId))
            {
                result = CameraVideoSourceResult.CameraNotFound;
            }
            else if (format == null || format.Width <= 0 || format.Height <= 0)
            {
                CameraStandIn.Close(camera.UniqueId);
                result = CameraVideoSourceResult.InvalidFormat;
            }
            else
            {
                lock (m_Lock)
                {
                    if (m_Camera != null)
                    {
                        CameraStandIn.Close(m_Camera.UniqueId);
                    }
                    m_Camera = camera;
                    m_Format = format;
                }
                result = CameraVideoSourceResult.Success;
            }
            if (completionHandler != null)
            {
                completionHandler(result);
            }
            Deliver();
        }

        /// <summary>Stops capturing.</summary>
        public void Stop()
        {
            lock (m_Lock)
            {
                if (m_Camera != null)
                {
                    CameraStandIn.Close(m_Camera.UniqueId);
                }
                m_Camera = null;
                m_Format = null;
            }
        }

        /// <summary>While capturing, hands a frame to each sink.</summary>
        private void Deliver()
        {
            VideoSink preview;
            VideoSink sink;
            VideoCaptureFormat format;
            lock (m_Lock)
            {
                if (m_Camera == null)
                {
                    return;
                }
                preview = m_PreviewSink;
                sink = m_VideoSink;
                format = m_Format;
            }
            if (preview != null)
            {
                preview.OnVideoFrame(format.Width, format.Height);
            }
            if (sink != null)
            {
                sink.OnVideoFrame(format.Width, format.Height);
            }
        }
    }
}
