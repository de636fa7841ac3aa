// Stand-in for the native media engine's devices and video channels (the original is not
// available): one camera, and the video channels of calls. A call whose video is enabled on both
// sides gets one channel per side; the frames handed to one side's local sink arrive at the other
// side's remote source, which hands them to the sink set on it (the last one is kept for a sink
// set later). Frames carry only their size; sinks count them and drop them.
using System;
using System.Collections.Generic;
using Galdevia.ClientServices;
using Galdevia.ClientServices.Media;

namespace NativeClientSdk
{
    /// <summary>The cameras of the computer: one stand-in camera.</summary>
    internal static class CameraStandIn
    {
        private const string CameraId = "camera0";
        private const string CameraName = "Stand-in camera";

        private static readonly object s_lock = new object();
        private static int s_openCount;

        /// <summary>The cameras, unique id to name.</summary>
        public static List<KeyValuePair<string, string>> Cameras()
        {
            return new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(CameraId, CameraName) };
        }

        /// <summary>Opens the camera for capture; false for an unknown camera.</summary>
        public static bool Open(string uniqueId)
        {
            if (uniqueId != CameraId)
            {
                return false;
            }
            lock (s_lock)
            {
                s_openCount++;
            }
            return true;
        }

        /// <summary>Closes one capture of the camera.</summary>
        public static void Close(string uniqueId)
        {
            lock (s_lock)
            {
                if (uniqueId == CameraId && s_openCount > 0)
                {
                    s_openCount--;
                }
            }
        }
    }

    /// <summary>The video channels of calls, by channel id.</summary>
    internal static unsafe class VideoStandIn
    {
        private sealed class Channel
        {
            public int Peer;
            public VideoSink LocalSink;
            public VideoSink RemoteSink;
            public int LastWidth;
            public int LastHeight;
        }

        /// <summary>The sink a channel sends from: its frames go to the far end's channel.</summary>
        private sealed class ChannelSink : VideoSink
        {
            private readonly int m_ChannelId;

            public ChannelSink(int channelId)
            {
                m_ChannelId = channelId;
            }

            internal override void OnVideoFrame(int width, int height)
            {
                base.OnVideoFrame(width, height);
                Forward(m_ChannelId, width, height);
            }
        }

        private static readonly object s_lock = new object();
        private static readonly Dictionary<int, Channel> s_channels = new Dictionary<int, Channel>();
        private static int s_nextId = 1;

        /// <summary>
        /// Opens a channel on each side of an established call whose video is enabled on both
        /// sides (once), and reports each side's channels to its wrappers.
        /// </summary>
        public static void OpenChannels(void* call, void* peer)
        {
            CallState a = CallState.For(call);
            CallState b = CallState.For(peer);
            lock (s_lock)
            {
                if (a.VideoChannel != 0 || b.VideoChannel != 0)
                {
                    return;
                }
                a.VideoChannel = s_nextId++;
                b.VideoChannel = s_nextId++;
                s_channels.Add(a.VideoChannel, new Channel { Peer = b.VideoChannel, LocalSink = new ChannelSink(a.VideoChannel) });
                s_channels.Add(b.VideoChannel, new Channel { Peer = a.VideoChannel, LocalSink = new ChannelSink(b.VideoChannel) });
            }
            ReportChannels(call, a.VideoChannel, true);
            ReportChannels(peer, b.VideoChannel, true);
        }

        /// <summary>Closes the call's channel (when the call ends) and reports it disabled.</summary>
        public static void CloseChannel(void* call)
        {
            CallState state = CallState.For(call);
            int channelId;
            lock (s_lock)
            {
                channelId = state.VideoChannel;
                if (channelId == 0)
                {
                    return;
                }
                s_channels.Remove(channelId);
                state.VideoChannel = 0;
            }
            ReportChannels(call, channelId, false);
        }

        public static bool IsChannel(int channelId)
        {
            lock (s_lock)
            {
                return s_channels.ContainsKey(channelId);
            }
        }

        /// <summary>The local sink of the channel, or null.</summary>
        public static VideoSink LocalSinkOf(int channelId)
        {
            lock (s_lock)
            {
                Channel channel;
                return s_channels.TryGetValue(channelId, out channel) ? channel.LocalSink : null;
            }
        }

        /// <summary>Sets the sink of the channel's received video; it gets the last frame received.</summary>
        public static void SetRemoteSink(int channelId, VideoSink sink)
        {
            int width;
            int height;
            lock (s_lock)
            {
                Channel channel;
                if (!s_channels.TryGetValue(channelId, out channel))
                {
                    return;
                }
                channel.RemoteSink = sink;
                width = channel.LastWidth;
                height = channel.LastHeight;
            }
            if (sink != null && width > 0)
            {
                sink.OnVideoFrame(width, height);
            }
        }

        /// <summary>A frame sent on a channel arrives at the far end's channel.</summary>
        private static void Forward(int channelId, int width, int height)
        {
            VideoSink sink = null;
            lock (s_lock)
            {
                Channel channel;
                Channel peer;
                if (s_channels.TryGetValue(channelId, out channel) && s_channels.TryGetValue(channel.Peer, out peer))
                {
                    peer.LastWidth = width;
                    peer.LastHeight = height;
                    sink = peer.RemoteSink;
                }
            }
            if (sink != null)
            {
                sink.OnVideoFrame(width, height);
            }
        }

        /// <summary>
        /// Reports the call's one video channel (a native vector of one 36-byte CVideoChannel) to
        /// the call's wrappers.
        /// </summary>
        private static void ReportChannels(void* call, int channelId, bool enabled)
        {
            CallServer.Post(call, wrapper =>
            {
                byte* element = (byte*)NativeArena.Allocate(36u);
                int* vector = (int*)NativeArena.Allocate(12u);
                try
                {
                    clientsdk.media.CVideoChannel* channel = (clientsdk.media.CVideoChannel*)element;
                    channel->m_channelId = channelId;
                    channel->m_bIsDisabled = (byte)(enabled ? 0 : 1);
                    channel->m_eRequestedDirection = clientsdk.media.etMediaDirection.EMD_RECVSEND;
                    channel->m_eNegotiatedDirection = enabled ? clientsdk.media.etMediaDirection.EMD_RECVSEND : clientsdk.media.etMediaDirection.EMD_NONE;
                    vector[0] = (int)(long)element;
                    vector[1] = (int)(long)(element + 36);
                    vector[2] = (int)(long)(element + 36);
                    wrapper.OnCallVideoChannelsUpdated((NativeStd.NativeVideoChannelArray*)vector);
                }
                finally
                {
                    NativeArena.Free(vector);
                    NativeArena.Free(element);
                }
            });
        }
    }
}
