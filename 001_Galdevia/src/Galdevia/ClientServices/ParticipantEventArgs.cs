/*
 * Event data that hands one ActiveParticipant to handlers; the reference is stored as given, null
 * included, and exposed read-only through Participant.
 */
namespace Galdevia.ClientServices {
    using System;
    
    
    public class ParticipantEventArgs : global::System.EventArgs {
        
        private global::Galdevia.ClientServices.ActiveParticipant m_Participant;
        
        public global::Galdevia.ClientServices.ActiveParticipant Participant {
            get {
                return m_Participant;;
            }
        }
        
        public ParticipantEventArgs(global::Galdevia.ClientServices.ActiveParticipant participant) {
            this.m_Participant = participant;;
        }
    }
}
