/*
 * Builds a list of the highest video resolutions the client supports from a native SDK capability
 * structure. The constructor walks the native resolution array and wraps each entry in a
 * VideoResolutionCapability, and the property then exposes that list read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class contains the active configuration of the client.
    /// </summary>
    public class MaxSupportedVideoResolutionsCapability : Capability
    {
        /// <summary>
        /// Internal, so code in this assembly can still change the list, and those changes show
        /// through the read-only wrapper.
        /// </summary>
        internal List<VideoResolutionCapability> m_SupportedVideoChannels;

        /// <summary>
        /// A list of supported resolution objects that represents maximum supported resolution(s) for a video call.
        /// </summary>
        public ReadOnlyCollection<VideoResolutionCapability> MaxSupportedVideoResolutions
        {
            get
            {
                // AsReadOnly returns a view over the same list, not a copy.
                ReadOnlyCollection<VideoResolutionCapability> rdColl = m_SupportedVideoChannels.AsReadOnly();
                GC.KeepAlive(this);
                return rdColl;
            }
        }

        internal unsafe MaxSupportedVideoResolutionsCapability(clientsdk.CMaxSupportedVideoResolutionsCapability* info) : base((clientsdk.CCapability*)info)
        {
            // The native vector field is read as a pair of element pointers: index 0 is the first
            // element and index 1 is one past the last.
            clientsdk.media.CVideoResolutionPreference** pVectorBounds = (clientsdk.media.CVideoResolutionPreference**)&(*info).m_MaxSupportedVideoResolutions;
            m_SupportedVideoChannels = new List<VideoResolutionCapability>();
            clientsdk.media.CVideoResolutionPreference* pVideoResMaxSupport = pVectorBounds[0];
            
            // The end pointer is exclusive, so when both pointers are equal the vector is empty
            // and the list stays empty. Three elements take three steps before the pointers meet.
            while (pVideoResMaxSupport != pVectorBounds[1])
            {
                VideoResolutionCapability videoRes = new VideoResolutionCapability(pVideoResMaxSupport);
                m_SupportedVideoChannels.Add(videoRes);
                pVideoResMaxSupport++;
            }
            // Keeps this managed object reachable until the native walk above has finished.
            GC.KeepAlive(this);
        }
    }
}
