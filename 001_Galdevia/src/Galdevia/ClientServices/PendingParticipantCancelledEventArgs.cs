namespace Galdevia.ClientServices
{
    //-----------------------------------------------------------------
    /// <summary>
    /// The pending participant cancelled event args.
    /// </summary>
    public class PendingParticipantCancelledEventArgs : Galdevia.ClientServices.ProtocolEventArgs
    {
        /// <summary>
        /// Both fields have no setters in this class. They keep their default values unless
        /// assigned elsewhere.
        /// </summary>
        private Galdevia.ClientServices.PendingParticipantAdmissionCancellationReasonCode m_ReasonCode;
        private string m_AnotherModeratorName;

        //-----------------------------------------------------------------
        /// <summary>
        /// Gets the reason code.
        /// </summary>
        public Galdevia.ClientServices.PendingParticipantAdmissionCancellationReasonCode ReasonCode
        {
            get
            {
                return this.m_ReasonCode;
            }
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// Gets the name of another moderator.
        /// </summary>
        public string AnotherModeratorName
        {
            get
            {
                return this.m_AnotherModeratorName;
            }
        }
        //-----------------------------------------------------------------
        /// <summary>
        /// Returns the protocol reason.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string ToString()
        {
            // Returns the base ProtocolReason text, not ReasonCode or the moderator name. Logging
            // this object shows only the protocol text.
            return this.ProtocolReason;
        }
    }
}
