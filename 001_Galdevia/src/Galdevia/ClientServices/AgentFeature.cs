using System.ComponentModel;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Represents a button feature that is set for an Agent.
    /// </summary>
    /// <remarks>
    /// This class cannot be instantiated directly.
    /// </remarks>
    public class AgentFeature
    {
        /// <summary>
        /// The reason code is not set (with the associated <see cref="AgentFeature.AuxiliaryWorkModeReasonCode"/> property).
        /// </summary>
        public int AuxiliaryWorkModeReasonCodeNotSet = -1;

        /// <summary>
        /// Every field is written only by the constructor and exposed through a getter-only
        /// property, so an instance never changes after creation.
        /// </summary>
        private int m_nButtonNumber = 0;
        private AgentFeatureType m_AgentFeatureType;
        private string m_sLabel = null;
        /// <summary>
        /// Compare against AuxiliaryWorkModeReasonCodeNotSet (-1) to tell whether a reason code was
        /// given.
        /// </summary>
        private int m_nAuxiliaryWorkModeReasonCode;
        private int m_nSkillId;
        private int m_nFormatNumber;
        private string m_sResourceId = null;

        /// <summary>
        /// Gets the numeric location of the feature on the administered agent work station (AWS).
        /// </summary>
        [Category("Indication")]
        [Description("The location of the feature")]
        public int ButtonLocation { get { return m_nButtonNumber; } }

        /// <summary>
        /// Gets the type of the feature.
        /// </summary>
        [Category("Indication")]
        [Description("The feature type")]
        public AgentFeatureType FeatureType { get { return m_AgentFeatureType; } }

        /// <summary>
        /// Gets the label of the feature.
        /// </summary>
        [Category("Indication")]
        [Description("The label of the feature")]
        public string Label { get { return m_sLabel; } }

        /// <summary>
        /// Gets a reason code for the API_AGENT_FEATURES_AVAILABLE.
        /// </summary>
        [Category("Indication")]
        [Description("A reason code for the API_AGENT_FEATURES_AVAILABLE")]
        public int AuxiliaryWorkModeReasonCode { get { return m_nAuxiliaryWorkModeReasonCode; } }

        /// <summary>
        /// Gets the attribute that identifies the skill number.
        /// This number is the Administratively-defined skill identifier (SID) from the Communication Manager Diagnostic Terminal Interface (DTI).
        /// </summary>
        [Category("Indication")]
        [Description("The Administratively-defined skill identifier from the Communication Manager Diagnostic Terminal Interface")]
        public int SkillId { get { return m_nSkillId; } }

        /// <summary>
        /// Gets the attribute that identifies the Administratively-defined formats from the Communication Manager Diagnostic Terminal Interface (DTI)
        /// </summary>
        [Category("Indication")]
        [Description("The attribute that identifies the administration format")]
        public int FormatNumber { get { return m_nFormatNumber; } }

        /// <summary>
        /// Gets the identifiers in the select the loss plans based on implied or specified routing. 
        /// If NONE is specified, the feature buttons Mode Code is administered here. 
        /// If the button should administer Mode Codes, the available options allow for the button to be administered to MODE-CODE-TABLE or DIRECT-AGENT-USAGE.
        /// </summary>
        [Category("Indication")]
        [Description("Resource identifier")]
        public string ResourceId { get { return m_sResourceId; } }
        /// <summary>
        /// Copies every field out of the native struct at construction, so the managed object no
        /// longer reads the native memory afterwards. The pointer must be non-null and valid for
        /// the whole call, and the constructor is internal, so only this library creates instances.
        /// </summary>
        internal unsafe AgentFeature(clientsdk.CAgentFeature* agentFeature)
        {
            this.m_nButtonNumber = agentFeature->buttonNumber;
            // The native value is cast straight to the enum without a range check, so an unknown
            // code gives an enum value with no named member.
            this.m_AgentFeatureType = (AgentFeatureType)agentFeature->feature_type;
            // Label and resource id are converted from native strings through
            // Module1.STLStringToString, while the numeric fields are plain value copies.
            this.m_sLabel = Module1.STLStringToString((std.StlString*)&agentFeature->label);
            this.m_nAuxiliaryWorkModeReasonCode = agentFeature->auxiliaryWorkModeReasonCode;
            this.m_nSkillId = agentFeature->skillId;
            this.m_nFormatNumber = agentFeature->formatNumber;
            this.m_sResourceId = Module1.STLStringToString((std.StlString*)&agentFeature->resourceId);
        }
    }
}
