using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The event arguments for a feature whose status is on or off.
    /// </summary>
    public class ToggleFeatureEventArgs : EventArgs
    {
        private bool m_bEnabled;

        internal ToggleFeatureEventArgs(bool bEnabled)
        {
            m_bEnabled = bEnabled;
        }

        /// <summary>
        /// True if the feature is on.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_bEnabled;
            }
        }
    }

    /// <summary>
    /// The event arguments for a feature whose status is on or off for one extension.
    /// </summary>
    public class ExtensionToggleFeatureEventArgs : EventArgs
    {
        private bool m_bEnabled;
        private string m_sExtension;

        internal ExtensionToggleFeatureEventArgs(bool bEnabled, string sExtension)
        {
            m_bEnabled = bEnabled;
            m_sExtension = sExtension;
        }

        /// <summary>
        /// True if the feature is on.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_bEnabled;
            }
        }

        /// <summary>
        /// The extension the status belongs to.
        /// </summary>
        public string Extension
        {
            get
            {
                return m_sExtension;
            }
        }
    }

    /// <summary>
    /// The event arguments for the call forwarding status events.
    /// </summary>
    public class ForwardingFeatureEventArgs : EventArgs
    {
        private bool m_bEnabled;
        private string m_sExtension;
        private string m_sDestination;

        internal ForwardingFeatureEventArgs(bool bEnabled, string sExtension, string sDestination)
        {
            m_bEnabled = bEnabled;
            m_sExtension = sExtension;
            m_sDestination = sDestination;
        }

        /// <summary>
        /// True if forwarding is on.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_bEnabled;
            }
        }

        /// <summary>
        /// The extension the status belongs to.
        /// </summary>
        public string Extension
        {
            get
            {
                return m_sExtension;
            }
        }

        /// <summary>
        /// The forwarding destination.
        /// </summary>
        public string Destination
        {
            get
            {
                return m_sDestination;
            }
        }
    }

    /// <summary>
    /// The event arguments for CallFeatureService.EnhancedCallForwardingStatusChanged.
    /// </summary>
    public class EnhancedCallForwardingFeatureEventArgs : EventArgs
    {
        private string m_sExtension;
        private EnhancedCallForwardingStatus m_Status;

        internal EnhancedCallForwardingFeatureEventArgs(string sExtension, EnhancedCallForwardingStatus status)
        {
            m_sExtension = sExtension;
            m_Status = status;
        }

        /// <summary>
        /// The extension the status belongs to.
        /// </summary>
        public string Extension
        {
            get
            {
                return m_sExtension;
            }
        }

        /// <summary>
        /// The new enhanced call forwarding status.
        /// </summary>
        public EnhancedCallForwardingStatus Status
        {
            get
            {
                return m_Status;
            }
        }
    }

    /// <summary>
    /// The event arguments for CallFeatureService.SendNNStatusChanged.
    /// </summary>
    public class SendNNStatusChangedEventArgs : EventArgs
    {
        private bool m_bEnabled;
        private string m_sExtension;

        internal SendNNStatusChangedEventArgs(bool bEnabled, string sExtension)
        {
            m_bEnabled = bEnabled;
            m_sExtension = sExtension;
        }

        /// <summary>
        /// True if the feature is on.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_bEnabled;
            }
        }

        /// <summary>
        /// The extension the status belongs to.
        /// </summary>
        public string Extension
        {
            get
            {
                return m_sExtension;
            }
        }
    }

    /// <summary>
    /// The event arguments for CallFeatureService.FeatureCapabilityChanged.
    /// </summary>
    public class FeatureTypeEventArgs : EventArgs
    {
        private FeatureType m_FeatureType;

        /// <summary>
        /// The native feature type is kept by value.
        /// </summary>
        internal FeatureTypeEventArgs(etFeatureType eFeatureType)
        {
            m_FeatureType = (FeatureType)eFeatureType;
        }

        /// <summary>
        /// The feature whose capability changed.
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
    /// The event arguments for CallFeatureService.FeatureStatusChanged.
    /// </summary>
    public class FeatureStatusEventArgs : EventArgs
    {
        private FeatureStatusParameters m_FeatureStatusParameters;

        internal FeatureStatusEventArgs(FeatureStatusParameters featureStatusParameters)
        {
            m_FeatureStatusParameters = featureStatusParameters;
        }

        /// <summary>
        /// The new status of the feature.
        /// </summary>
        public FeatureStatusParameters FeatureStatusParameters
        {
            get
            {
                return m_FeatureStatusParameters;
            }
        }
    }

    /// <summary>
    /// The event arguments for CallFeatureService.AutoCallbackListChanged.
    /// </summary>
    public class StringListEventArgs : EventArgs
    {
        private List<string> m_Values;

        internal StringListEventArgs(List<string> values)
        {
            m_Values = values;
        }

        /// <summary>
        /// The strings of the list.
        /// </summary>
        public ReadOnlyCollection<string> Values
        {
            get
            {
                return m_Values.AsReadOnly();
            }
        }
    }

    /// <summary>
    /// The event arguments for CallFeatureService.CallPickupAlertStatusChanged.
    /// </summary>
    public class CallPickupAlertEventArgs : EventArgs
    {
        internal unsafe CallPickupAlertEventArgs(CFeatureStatusParams* featureStatus)
        {
        }
    }

    /// <summary>
    /// The error handed to a CallFeatureService.AutodialUpdateCompletionHandler.
    /// </summary>
    public class AutodialErrorEventArgs : EventArgs
    {
        internal unsafe AutodialErrorEventArgs(AutodialError* error)
        {
        }
    }

    /// <summary>
    /// The error handed to a CallFeatureService.FeatureLabelCompletionHandler.
    /// </summary>
    public class FeatureLabelErrorEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The service observing error handed to a ServiceObservingCompletionHandler and raised by
    /// CallFeatureService.ServiceObservingError.
    /// </summary>
    public class ServiceObservingErrorEventArgs : EventArgs
    {
        internal unsafe ServiceObservingErrorEventArgs(CServiceObservingError* serviceObservingError)
        {
        }
    }

    /// <summary>
    /// The event arguments for CallFeatureService.ServiceObservingEnabled.
    /// </summary>
    public class ServiceObservingEventArgs : EventArgs
    {
        private string m_sEntity;
        private ServiceObservingType m_eType;

        /// <summary>
        /// The native observing type is kept by value.
        /// </summary>
        internal unsafe ServiceObservingEventArgs(NativeStd.NativeString* sSOEntity, etServiceObservingType eSOType, etButtonLampState eButtonLamp)
        {
            m_sEntity = Module1.STLStringToString(sSOEntity);
            m_eType = (ServiceObservingType)eSOType;
        }

        /// <summary>
        /// The observed entity.
        /// </summary>
        public string Entity
        {
            get
            {
                return m_sEntity;
            }
        }

        /// <summary>
        /// The kind of observing.
        /// </summary>
        public ServiceObservingType ServiceObservingType
        {
            get
            {
                return m_eType;
            }
        }
    }

    /// <summary>
    /// The event arguments for the team button incoming call events.
    /// </summary>
    public class TeamButtonIncomingCallEventArgs : EventArgs
    {
    }
}
