/*
 * Wraps a change in the video channel's allowed direction for event handlers. The constructor
 * converts the SDK's direction value into the public AllowedVideoDirection once, and the getter
 * returns that stored result.
 */
using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event argument class for an AllowedVideoDirectionChanged event, indicating a change in the direction of the video channel
    /// </summary>
    public class AllowedVideoDirectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Set only in the constructor, so every read of VideoDirection returns the same converted
        /// value.
        /// </summary>
        private AllowedVideoDirection m_AllowedVideoDirection;

        public AllowedVideoDirectionChangedEventArgs(clientsdk.etAllowedVideoDirection eAllowedVideoDirection)
        {
            // The SDK enum is translated here, so handlers never see clientsdk types; for example,
            // ALLOWED_VIDEO_DIRECTION_RECEIVE_ONLY is stored as ReceiveOnly.
            m_AllowedVideoDirection = AllowedVideoDirectionForInternalAllowedVideoDirection(eAllowedVideoDirection);
        }
        /// <summary>
        /// The direction of the video channel
        /// </summary>
        public AllowedVideoDirection VideoDirection
        {
            get
            {
                return m_AllowedVideoDirection;
            }
        }
        /// <summary>
        /// Maps each of the four known SDK directions to the public value with the matching
        /// meaning.
        /// </summary>
        private AllowedVideoDirection AllowedVideoDirectionForInternalAllowedVideoDirection(clientsdk.etAllowedVideoDirection eAllowedVideoDirection)
        {
            switch (eAllowedVideoDirection)
            {
                case clientsdk.etAllowedVideoDirection.ALLOWED_VIDEO_DIRECTION_SEND_RECEIVE:
                    return AllowedVideoDirection.SendReceive;

                case clientsdk.etAllowedVideoDirection.ALLOWED_VIDEO_DIRECTION_RECEIVE_ONLY:
                    return AllowedVideoDirection.ReceiveOnly;

                case clientsdk.etAllowedVideoDirection.ALLOWED_VIDEO_DIRECTION_SEND_ONLY:
                    return AllowedVideoDirection.SendOnly;

                case clientsdk.etAllowedVideoDirection.ALLOWED_VIDEO_DIRECTION_NONE:
                    return AllowedVideoDirection.None;
            }
            // Any SDK value outside the four cases above falls through to None, so an unrecognised
            // direction is reported as no video.
            return AllowedVideoDirection.None;
        }
    }
}
