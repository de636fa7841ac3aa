namespace Galdevia.ClientServices
{
    public partial class Participant
    {
        private string m_Id;

        /// <summary>
        /// For the derived participants (active, pending, dropped), whose native object the
        /// derived class holds.
        /// </summary>
        internal Participant()
        {
        }

        /// <summary>
        /// For the derived participants whose id the native conference reports with them.
        /// </summary>
        internal Participant(string id)
        {
            m_Id = id;
        }

        /// <summary>
        /// A participant read from a native participant record; the id is the string at offset 0.
        /// </summary>
        internal unsafe Participant(clientsdk.CParticipantData* data)
        {
            m_Id = NativeClientSdk.StdString.Read(data);
        }

        /// <summary>
        /// The participant's id within the conference.
        /// </summary>
        public string Id
        {
            get { return m_Id; }
        }
    }
}
