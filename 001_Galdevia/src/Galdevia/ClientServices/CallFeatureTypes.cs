using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Exception handed to a CallFeatureService.FeatureCompletionHandler when a feature
    /// operation fails.
    /// </summary>
    public class FeatureException : Exception
    {
        internal unsafe FeatureException(CFeatureInvocationFailure* failure)
        {
        }
    }

    /// <summary>
    /// Status of the enhanced call forwarding feature. It is a copy of the native status: the
    /// feature status and the three forwarding entries (enabled flag and destination each).
    /// </summary>
    public class EnhancedCallForwardingStatus
    {
        private FeatureStatus m_eStatus;
        private readonly bool[] m_bEnabled = new bool[3];
        private readonly string[] m_sDestination = new string[3];
        private readonly bool[] m_bSecondFlag = new bool[3];
        private readonly string[] m_sSecondString = new string[3];

        /// <summary>
        /// Copies the native status: the int at +0, then the 56-byte entries at +4, +60 and +116
        /// (byte at +0, std::string at +4, byte at +28, std::string at +32 of each entry).
        /// </summary>
        internal unsafe EnhancedCallForwardingStatus(CEnhancedCallForwardingStatus* status)
        {
            m_eStatus = (FeatureStatus)(*(int*)status);
            for (int i = 0; i < 3; i++)
            {
                byte* entry = (byte*)status + 4 + 56 * i;
                m_bEnabled[i] = *entry != 0;
                m_sDestination[i] = Module1.STLStringToString((NativeStd.NativeString*)(entry + 4));
                m_bSecondFlag[i] = *(entry + 28) != 0;
                m_sSecondString[i] = Module1.STLStringToString((NativeStd.NativeString*)(entry + 32));
            }
        }

        /// <summary>
        /// The feature status.
        /// </summary>
        public FeatureStatus Status
        {
            get
            {
                return m_eStatus;
            }
        }

        /// <summary>
        /// Writes this status into a zero-filled native block of 172 bytes, in the layout the
        /// constructor reads.
        /// </summary>
        internal unsafe void CopyToNative(CEnhancedCallForwardingStatus* status)
        {
            *(int*)status = (int)m_eStatus;
            for (int i = 0; i < 3; i++)
            {
                byte* entry = (byte*)status + 4 + 56 * i;
                *entry = (byte)(m_bEnabled[i] ? 1 : 0);
                NativeClientSdk.StdString.Write(entry + 4, m_sDestination[i] ?? "");
                *(entry + 28) = (byte)(m_bSecondFlag[i] ? 1 : 0);
                NativeClientSdk.StdString.Write(entry + 32, m_sSecondString[i] ?? "");
            }
        }
    }

    /// <summary>
    /// Status of one feature, as reported by CallFeatureService.FeatureStatusChanged.
    /// </summary>
    public class FeatureStatusParameters
    {
        private FeatureType m_FeatureType;

        /// <summary>
        /// The native feature type is kept by value.
        /// </summary>
        internal unsafe FeatureStatusParameters(CFeatureStatusParams* featureStatus)
        {
            m_FeatureType = (FeatureType)featureStatus->FeatureType_;
        }

        /// <summary>
        /// The feature the status belongs to.
        /// </summary>
        public FeatureType FeatureType
        {
            get
            {
                return m_FeatureType;
            }
        }
    }

    /// <summary>
    /// Status of the service observing feature, raised by
    /// CallFeatureService.ServiceObservingStatusChanged.
    /// </summary>
    public class ServiceObservingStatusParameters : EventArgs
    {
        internal unsafe ServiceObservingStatusParameters(CServiceObservingFeatureStatusParameters* parameters)
        {
        }
    }

    /// <summary>
    /// Busy indication of a contact, raised by CallFeatureService.BusyIndicatorChanged.
    /// </summary>
    public class BusyIndicator : EventArgs
    {
        internal unsafe BusyIndicator(CBusyIndicator* busyIndicator)
        {
        }
    }

    /// <summary>
    /// A team button configured for the user's primary extension.
    /// </summary>
    public class TeamButton : EventArgs
    {
    }
}
