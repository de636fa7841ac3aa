using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The in-conference chat of a conference (Conference.InConferenceChat).
    /// </summary>
    public class Chat
    {
    }

    /// <summary>
    /// The meeting minutes of a conference (Conference.MeetingMinutes).
    /// </summary>
    public class MeetingMinutes
    {
    }

    /// <summary>
    /// The content slider of a conference (Conference.ContentSlideViewer). The caller displays
    /// the bitmap data.
    /// </summary>
    public class ConferenceSlideViewer
    {
    }

    /// <summary>
    /// A conference room system found by a ConferenceMobileLinkDiscoveryWatcher.
    /// </summary>
    public class ConferenceRoomSystemInformation
    {
    }

    /// <summary>
    /// Arguments of ConferenceMobileLink.Connected.
    /// </summary>
    public class ConferenceMobileLinkConnectedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Base of the video statistics containers (VideoTransmitStatistics).
    /// </summary>
    public class VideoStatistics
    {
    }
}
