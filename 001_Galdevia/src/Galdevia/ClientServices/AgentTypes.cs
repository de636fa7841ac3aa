using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Agent feature failure. AgentService casts the native failure code to it by value.
    /// </summary>
    public enum AgentError
    {
    }

    /// <summary>
    /// Type of an agent feature. AgentFeature casts the native feature type to it by value.
    /// </summary>
    public enum AgentFeatureType
    {
    }

    /// <summary>
    /// State of the agent, as AgentService.AgentStateFromNative maps it.
    /// </summary>
    public enum AgentState
    {
        None,
        Available,
        OnCall,
        AfterCallWork,
        Auxiliary
    }

    /// <summary>
    /// Exception handed to agent service completion handlers when an agent operation fails.
    /// </summary>
    public class AgentException : Exception
    {
        private AgentError m_Error;

        public AgentException(AgentError error)
        {
            m_Error = error;
        }

        /// <summary>
        /// The failure code.
        /// </summary>
        public AgentError Error
        {
            get
            {
                return m_Error;
            }
        }
    }

    /// <summary>
    /// The event arguments for the agent auto login and auto logout failures.
    /// </summary>
    public class AgentErrorEventArgs : EventArgs
    {
        private AgentError m_Error;

        /// <summary>
        /// The native failure code is kept by value, as AgentService does for AgentException.
        /// </summary>
        internal AgentErrorEventArgs(etAgentFeatureInvocationFailure failure)
        {
            m_Error = (AgentError)failure;
        }

        /// <summary>
        /// The failure code.
        /// </summary>
        public AgentError Error
        {
            get
            {
                return m_Error;
            }
        }
    }

    /// <summary>
    /// Result of an agent feature invocation that reports a button lamp state. Error is null on
    /// success.
    /// </summary>
    public class AgentFeatureInvocationResultWithButtonLampState
    {
        private etButtonLampState m_eButtonLampState;
        private AgentException m_Error;

        internal AgentFeatureInvocationResultWithButtonLampState(etButtonLampState eButtonLampState)
        {
            m_eButtonLampState = eButtonLampState;
        }

        internal AgentFeatureInvocationResultWithButtonLampState(etButtonLampState eButtonLampState, etAgentFeatureInvocationFailure eFailure)
        {
            m_eButtonLampState = eButtonLampState;
            m_Error = new AgentException((AgentError)eFailure);
        }

        /// <summary>
        /// The failure, or null when the invocation succeeded.
        /// </summary>
        public AgentException Error
        {
            get
            {
                return m_Error;
            }
        }
    }

    /// <summary>
    /// The event arguments for AgentService.AgentInformationUpdated.
    /// </summary>
    public class AgentInformationEventArgs : EventArgs
    {
        internal unsafe AgentInformationEventArgs(CAgentInformation* agentInformation)
        {
        }
    }

    /// <summary>
    /// The event arguments for AgentService.AgentStateChanged.
    /// </summary>
    public class AgentStateEventArgs : EventArgs
    {
        private AgentState m_AgentState;

        internal AgentStateEventArgs(etAgentState eAgentState)
        {
            m_AgentState = AgentService.AgentStateFromNative(eAgentState);
        }

        /// <summary>
        /// The new agent state.
        /// </summary>
        public AgentState AgentState
        {
            get
            {
                return m_AgentState;
            }
        }
    }

    /// <summary>
    /// The event arguments for AgentService.AgentWorkModeChanged.
    /// </summary>
    public class AgentWorkModeEventArgs : EventArgs
    {
        private etAgentWorkMode m_eAgentWorkMode;
        private int m_nReasonCode;

        internal AgentWorkModeEventArgs(etAgentWorkMode eAgentWorkMode, int nReasonCode)
        {
            m_eAgentWorkMode = eAgentWorkMode;
            m_nReasonCode = nReasonCode;
        }

        /// <summary>
        /// The reason code given with the work mode.
        /// </summary>
        public int ReasonCode
        {
            get
            {
                return m_nReasonCode;
            }
        }
    }

    /// <summary>
    /// Statistics of one agent queue, listed by AgentService.QueueStatisticsList.
    /// </summary>
    public class QueueStatistics
    {
    }

    /// <summary>
    /// The event arguments for AgentService.StatisticsDataReceived.
    /// </summary>
    public class StatisticsDataEventArgs : EventArgs
    {
    }
}
