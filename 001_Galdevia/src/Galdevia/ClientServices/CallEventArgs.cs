using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Event data that carries only the call the event concerns. The call can be null, because the
    /// constructor does not check it.
    /// </summary>
    public class CallEventArgs : EventArgs
    {
        private Call m_Call;

        public CallEventArgs(Call call)
        {
            m_Call = call;
        }

        /// <devdoc>
        ///    <para>Gets the Call object of the notifying event.</para>
        /// </devdoc>
        /// <value>Returns the Call object of the notifying event.</value>
        public Call Call
        {
            get { return m_Call; }
        }
    }

    /// <summary>
    /// Event data for a request to start a call, carrying the new call together with the video mode
    /// chosen for it. Neither value can be changed after construction.
    /// </summary>
    public class StartCallRequestEventArgs : EventArgs
    {
        private Call m_Call;
        private VideoMode m_VideoMode;

        public StartCallRequestEventArgs(Call call, VideoMode videoMode)
        {
            m_Call = call;
            m_VideoMode = videoMode;
        }

        /// <devdoc>
        ///    <para>Gets the created Call object.</para>
        /// </devdoc>
        /// <value>Returns created Call object.</value>
        public Call Call
        {
            get { return m_Call; }
        }

        /// <devdoc>
        ///    <para>Gets the selected VideoMode of the Call.</para>
        /// </devdoc>
        /// <value>Returns the selected VideoMode.</value>
        public VideoMode VideoMode
        {
            get { return m_VideoMode; }
        }
    }

    /// <summary>
    /// Event data for a request to accept a call, carrying the call and the video mode it is to be
    /// accepted with.
    /// </summary>
    public class AcceptCallRequestEventArgs : EventArgs
    {
        private Call m_Call;
        private VideoMode m_VideoMode;

        public AcceptCallRequestEventArgs(Call call, VideoMode videoMode)
        {
            m_Call = call;
            m_VideoMode = videoMode;
        }

        /// <devdoc>
        ///    <para>Gets the Call object.</para>
        /// </devdoc>
        /// <value>Returns the created Call.</value>
        public Call Call
        {
            get { return m_Call; }
        }

        public VideoMode VideoMode
        {
            get { return m_VideoMode; }
        }
    }

    /// <summary>
    /// Details of one line appearance. The type derives from EventArgs, so it can be sent directly
    /// as event data. There is no constructor or setter here, so the fields keep their defaults
    /// unless set inside this class: zero, false and null.
    /// </summary>
    public class LineAppearance : EventArgs
    {
        private int m_lineId;
        private int m_buttonLocation;
        private string m_lineOwnerAddress;
        private bool m_isBridged;
        private string m_personalizedLabel;

        /// <devdoc>
        ///    <para>Address that owns this line</para>
        /// </devdoc>
        public string LineOwnerAddress
        {
            get { return m_lineOwnerAddress; }
        }

        /// <devdoc>
        ///    <para>Returns line id.</para>
        /// </devdoc>
        public int LineID
        {
            get { return m_lineId; }
        }

        /// <devdoc>
        ///    <para>Returns the button location.</para>
        /// </devdoc>
        public int ButtonLocation
        {
            get { return m_buttonLocation; }
        }

        /// <devdoc>
        ///    <para>Returns true if this is a bridged line.</para>
        /// </devdoc>
        public bool IsBridged
        {
            get { return m_isBridged; }
        }

        /// <devdoc>
        ///    <para>Returns user defined label of this line.</para>
        /// </devdoc>
        public string PersonalizedLabel
        {
            get { return m_personalizedLabel; }
        }
    }
}
