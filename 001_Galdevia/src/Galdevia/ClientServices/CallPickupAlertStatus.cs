/*
 * Holds the details of a call pickup alert: flags for the enhanced alert and the ringer, the ring
 * pattern and type, and the calling and called party names and numbers.
 */
namespace Galdevia.ClientServices
{
    public class CallPickupAlertStatus
    {
        /// <summary>
        /// Private fields sit behind getter-only properties, so code outside the class can read
        /// these values but not change them.
        /// </summary>
        private bool m_bEnhancedPickupAlertOn;
        private RingPattern m_ePickupRingPattern;
        private RingType m_ePickupRingType;
        private string m_sCallingName;
        private string m_sCallingNum;
        private string m_sCalledName;
        private string m_sCalledNum;
        private bool m_bPickupRingerOn;

        public bool EnhancedPickupAlertOn{get{return m_bEnhancedPickupAlertOn;}}
        public RingPattern PickupRingPattern{get{return m_ePickupRingPattern;}}
        public RingType PickupRingType{get{return m_ePickupRingType;}}
        public string CallingName{get{return m_sCallingName;}}
        public string CallingNum{get{return m_sCallingNum;}}
        public string CalledName{get{return m_sCalledName;}}
        public string CalledNum{get{return m_sCalledNum;}}
        public bool PickupRingerOn{get{return m_bPickupRingerOn;}}
    }
}
