/*
 * Event argument wrapping a list of video layouts. The list is kept by reference, and VideoLayouts
 * builds a fresh read-only view on each call, so later changes to the original list still show
 * through it. A null list passes the constructor but makes the getter throw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Galdevia.ClientServices
{
    public class VideoLayoutsEventArgs : System.EventArgs
    {
        public VideoLayoutsEventArgs( List<VideoLayoutType> videoLayouts )
        {
            m_VideoLayouts = videoLayouts;
        }

        public ReadOnlyCollection<VideoLayoutType> VideoLayouts
        {
            get
            {
                ReadOnlyCollection<VideoLayoutType> videoLayouts = m_VideoLayouts.AsReadOnly();
                GC.KeepAlive(this);
                return videoLayouts;
            }
        }

        private List<VideoLayoutType> m_VideoLayouts;
    }
}
