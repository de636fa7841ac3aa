/*
 * Holds the parsed parts of user-to-user information, namely Ucid, Asai, InVdnTime,
 * CollectedDigits and VdnName, together with the full unparsed text and a flag showing whether
 * parsing succeeded.
 */
namespace Galdevia.ClientServices
{
    public class UserToUserInformation
    {
        /// <summary>
        /// Every field starts as null, and the flag starts as false. Until values are assigned,
        /// each string property returns null and IsParsedSuccessfully returns false.
        /// </summary>
        private string m_sUCID = null;
        private string m_sASAI = null;
        private string m_sInVDNTime = null;
        private string m_CollectedDigits = null;
        private string m_sVDNName = null;
        private string m_sFullUUI = null;
        private bool m_bIsParsedSuccessfully = false;

        public string Ucid
        {
            get
            {
                return m_sUCID;
            }
        }
        public string Asai
        {
            get
            {
                return m_sASAI;
            }
        }

        public string InVdnTime
        {
            get
            {
                return m_sInVDNTime;
            }
        }
        
        public string CollectedDigits
        {
            get
            {
                return m_CollectedDigits;
            }
        }

        public string VdnName
        {
            get
            {
                return m_sVDNName;
            }
        }

        /// <summary>
        /// Returns the whole stored text, kept separately from the parsed fields above.
        /// </summary>
        public string FullUserToUserInformation
        {
            get
            {
                return m_sFullUUI;
            }
        }

        /// <summary>
        /// When this is false, the parsed string properties may still be null even if
        /// FullUserToUserInformation holds text.
        /// </summary>
        public bool IsParsedSuccessfully
        {
            get
            {
                return m_bIsParsedSuccessfully;
            }
        }
    }
}
