/*
 * Managed snapshot of a native video channel. The internal constructor and Update copy the
 * channel's id, disabled flag, disabled reason, both directions, overload status and content type
 * into private fields, so later reads never touch native memory. The public properties translate
 * the stored native enum values into public enums on each read. Equals and GetHashCode compare by
 * value over the translated fields but leave out the presentation flag. Because Update changes
 * fields in place, it can change an instance's hash.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices {
    public class VideoChannel 
    {
        public int ChannelId {
            get { return m_nChannelId; }
        }

        /// <summary>
        /// Native values that are not listed leave the None default in place rather than throwing.
        /// </summary>
        public MediaDirection RequestedDirection 
        {
            get { 
                MediaDirection eMediaDirection = MediaDirection.None;
                switch(m_eRequestedMediaDirection)
                {
                    case clientsdk.media.etMediaDirection.EMD_NONE:
                        eMediaDirection = MediaDirection.None;
                        break;
                    case clientsdk.media.etMediaDirection.EMD_RECVONLY:
                        eMediaDirection = MediaDirection.ReceiveOnly;
                        break;
                    case clientsdk.media.etMediaDirection.EMD_RECVSEND:
                        eMediaDirection = MediaDirection.ReceiveSend;
                        break;
                    case clientsdk.media.etMediaDirection.EMD_SENDONLY:
                        eMediaDirection = MediaDirection.SendOnly;
                        break;
                }

                GC.KeepAlive( this );
                return eMediaDirection;
            }
        }

        /// <summary>
        /// Uses the same mapping as RequestedDirection, applied to the stored negotiated direction.
        /// </summary>
        public MediaDirection NegotiatedDirection
        {
            get
            {
                MediaDirection eMediaDirection = MediaDirection.None;
                switch(m_eNegotiatedMediaDirection)
                {
                    case clientsdk.media.etMediaDirection.EMD_NONE:
                        eMediaDirection = MediaDirection.None;
                        break;
                    case clientsdk.media.etMediaDirection.EMD_RECVONLY:
                        eMediaDirection = MediaDirection.ReceiveOnly;
                        break;
                    case clientsdk.media.etMediaDirection.EMD_RECVSEND:
                        eMediaDirection = MediaDirection.ReceiveSend;
                        break;
                    case clientsdk.media.etMediaDirection.EMD_SENDONLY:
                        eMediaDirection = MediaDirection.SendOnly;
                        break;
                }

                GC.KeepAlive( this );
                return eMediaDirection;
            }
        }

        /// <summary>
        /// Translated on every read through GetOverloadStatus, so the raw native value stays in the
        /// field.
        /// </summary>
        public OverloadStatus OverloadVideoStatus { 
            get { return GetOverloadStatus(m_eOverloadStatus); }
        }

        /// <summary>
        /// True when the native m_bIsDisabled was zero at the last construction or Update.
        /// </summary>
        public bool IsEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bEnabled; }
        }

        public VideoDisabledReason DisabledReason {
            get { return GetDisabledReason(m_eDisabledReason); }
        }

        /// <summary>
        /// Set only from the content type. It is not compared by Equals or mixed into GetHashCode.
        /// </summary>
        public bool IsPresentationVideoChannel { 
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bIsPresentationVideoChannel; } 
        }
       
        /// <summary>
        /// Requires exactly the same runtime type, so a derived instance never equals a base one.
        /// After that check, the as cast cannot yield null, and Equals compares the id, both
        /// directions, the enabled flag, the disabled reason and the overload status.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            VideoChannel channel = obj as VideoChannel;

            if(m_nChannelId != channel.m_nChannelId) return false;

            MediaDirection eDirectionA;
            MediaDirection eDirectionB;

            // Compares the translated public values rather than the raw fields. For example, an
            // unlisted native direction and EMD_NONE both read as None and count as equal.
            eDirectionA = RequestedDirection;
            eDirectionB = channel.RequestedDirection;
            if(eDirectionA != eDirectionB) return false;

            eDirectionA = NegotiatedDirection;
            eDirectionB = channel.NegotiatedDirection;
            if(eDirectionA != eDirectionB) return false;

            if(m_bEnabled != channel.m_bEnabled) return false;
            if(DisabledReason != channel.DisabledReason) return false;
            if(OverloadVideoStatus != channel.OverloadVideoStatus) return false;

            GC.KeepAlive( this );

            return true;
        }

        /// <summary>
        /// XORs the hashes of the same six values Equals compares, so equal channels always hash
        /// alike. For example, with id 5 and the channel enabled, those two parts contribute 5 ^ 1
        /// = 4, because an int hashes to itself and true hashes to 1.
        /// </summary>
        public override int GetHashCode()
        {
            MediaDirection eRequestedDirection = RequestedDirection;
            GC.KeepAlive( this );
            MediaDirection eNegotiatedDirection = NegotiatedDirection;
            GC.KeepAlive( this );

            int nStatusReasonHash = OverloadVideoStatus.GetHashCode() ^ DisabledReason.GetHashCode();
            int nDirectionHash = eNegotiatedDirection.GetHashCode() ^ nStatusReasonHash;
            int nRequestedDirectionHash = eRequestedDirection.GetHashCode() ^ nDirectionHash;
            int nEnabledHash = m_bEnabled.GetHashCode() ^ nRequestedDirectionHash;
            int nChannelIdHash = m_nChannelId.GetHashCode() ^ nEnabledHash;

            GC.KeepAlive( this );
            return nChannelIdHash;
        }

        /// <summary>
        /// Copies every field from channel and keeps no reference to it, so the pointer only needs
        /// to be valid during the call. Enabled inverts the native flag: an m_bIsDisabled of 0
        /// gives true, and any non-zero value gives false.
        /// </summary>
        internal unsafe VideoChannel(clientsdk.media.CVideoChannel* channel)
        {
            m_nChannelId = channel->m_channelId;
            m_bEnabled = channel->m_bIsDisabled == 0;
            m_eDisabledReason = channel->m_eDisabledReason;
            m_eRequestedMediaDirection = channel->m_eRequestedDirection;
            m_eNegotiatedMediaDirection = channel->m_eNegotiatedDirection;
            m_eOverloadStatus = channel->m_eOverloadStatus;
            // Only EVCT_PRESENTATION marks a presentation channel; every other content type gives
            // false.
            bool isPresentationVideoChannel = (channel->m_eContentType == clientsdk.media.etVideoContentType.EVCT_PRESENTATION) ? true : false;
            m_bIsPresentationVideoChannel = isPresentationVideoChannel;
        }

        /// <summary>
        /// Overwrites all fields with the same copies the constructor makes. Anyone already holding
        /// this instance sees the new values, and its Equals and GetHashCode results can change.
        /// </summary>
        internal unsafe void Update(clientsdk.media.CVideoChannel* channel)
        {
            m_nChannelId = channel->m_channelId;
            m_bEnabled = channel->m_bIsDisabled == 0;
            m_eDisabledReason = channel->m_eDisabledReason;
            m_eRequestedMediaDirection = channel->m_eRequestedDirection;
            m_eNegotiatedMediaDirection = channel->m_eNegotiatedDirection;
            m_eOverloadStatus = channel->m_eOverloadStatus;
            bool isPresentationVideoChannel = (channel->m_eContentType == clientsdk.media.etVideoContentType.EVCT_PRESENTATION) ? true : false;
            m_bIsPresentationVideoChannel = isPresentationVideoChannel;
        }

        /// <summary>
        /// EOS_OVERLOAD and any unlisted value both give Normal. EOS_RESOLUTION_REDUCED and
        /// EOS_DEACTIVATION_REQUESTED map one to one.
        /// </summary>
        private OverloadStatus GetOverloadStatus(clientsdk.media.etOverloadVideoStatus status) 
        {
            switch (status)
            {
                case clientsdk.media.etOverloadVideoStatus.EOS_OVERLOAD:
                    return OverloadStatus.Normal;
                case clientsdk.media.etOverloadVideoStatus.EOS_RESOLUTION_REDUCED:
                    return OverloadStatus.ResolutionReduced;
                case clientsdk.media.etOverloadVideoStatus.EOS_DEACTIVATION_REQUESTED:
                    return OverloadStatus.DeactivationRequested;
                default:
                    return OverloadStatus.Normal;
            }

        }

        /// <summary>
        /// The six named native reasons map by name. Unlisted values read as None, the same as
        /// EDR_NONE.
        /// </summary>
        private VideoDisabledReason GetDisabledReason(clientsdk.media.CChannel.etDisabledReason reason) 
        {
            switch (reason) 
            {
                case clientsdk.media.CChannel.etDisabledReason.EDR_NONE:
                    return VideoDisabledReason.None;
                case clientsdk.media.CChannel.etDisabledReason.EDR_LOCAL_USER:
                    return VideoDisabledReason.LocalUser;
                case clientsdk.media.CChannel.etDisabledReason.EDR_REMOTE_USER:
                    return VideoDisabledReason.RemoteUser;
                case clientsdk.media.CChannel.etDisabledReason.EDR_INSUFFICIENT_BANDWIDTH:
                    return VideoDisabledReason.InsufficientBandwidth;
                case clientsdk.media.CChannel.etDisabledReason.EDR_LOCAL_PLATFORM_LIMITATIONS:
                    return VideoDisabledReason.LocalPlatformLimitations;
                case clientsdk.media.CChannel.etDisabledReason.EDR_LAYOUT_SELECTION:
                    return VideoDisabledReason.LayoutSelection;
                default:
                    return VideoDisabledReason.None;
            }
        }

        /// <summary>
        /// Inverse of GetOverloadStatus. Normal and any unlisted value give EOS_OVERLOAD, so
        /// EOS_OVERLOAD survives a round trip through both methods.
        /// </summary>
        private clientsdk.media.etOverloadVideoStatus GetNativeOverloadStatus(OverloadStatus status) 
        {
            switch( status )
            {
                case OverloadStatus.Normal:
                    return clientsdk.media.etOverloadVideoStatus.EOS_OVERLOAD;
                case OverloadStatus.ResolutionReduced:
                    return clientsdk.media.etOverloadVideoStatus.EOS_RESOLUTION_REDUCED;
                case OverloadStatus.DeactivationRequested:
                    return clientsdk.media.etOverloadVideoStatus.EOS_DEACTIVATION_REQUESTED;
                default:
                    return clientsdk.media.etOverloadVideoStatus.EOS_OVERLOAD;
            }
        }

        private int m_nChannelId;
        private bool m_bEnabled;
        /// <summary>
        /// These fields hold raw native enum values; the properties translate them only when read.
        /// </summary>
        private clientsdk.media.CChannel.etDisabledReason m_eDisabledReason;
        private clientsdk.media.etMediaDirection m_eRequestedMediaDirection;
        private clientsdk.media.etMediaDirection m_eNegotiatedMediaDirection;
        private clientsdk.media.etOverloadVideoStatus m_eOverloadStatus;
        private bool m_bIsPresentationVideoChannel;
    }
}
