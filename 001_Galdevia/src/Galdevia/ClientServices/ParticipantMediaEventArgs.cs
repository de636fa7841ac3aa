using System;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Events related to the event handler <see cref="ParticipantMediaEventHandler"/> that represent 
	/// the media status of a participant involved in a call.
	/// </summary>
	public class ParticipantMediaEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the media status of a participant involved in a call.
		/// </summary>
		public ParticipantMediaStatus MediaStatus
		{
			// Read-only view of the status that was passed to the constructor.
			get { return m_MediaStatus; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="mediaStatus"><see cref="ParticipantMediaStatus"/></param>
		public ParticipantMediaEventArgs(ParticipantMediaStatus mediaStatus)
		{
			m_MediaStatus = mediaStatus;
		}

		private ParticipantMediaStatus m_MediaStatus;
	}
}
