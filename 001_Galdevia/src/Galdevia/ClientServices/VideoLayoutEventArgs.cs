/*
 * Event argument carrying a single VideoLayoutType, fixed at construction and read through Value.
 */
using System;

namespace Galdevia.ClientServices
{
    public class VideoLayoutEventArgs : EventArgs
    {
        public VideoLayoutEventArgs(VideoLayoutType layout)
        {
            m_Layout = layout;
        }

        public VideoLayoutType Value
        {
            get { return m_Layout; }
        }

        private VideoLayoutType m_Layout;
    }
}
