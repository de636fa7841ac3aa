/*
 * Carries optional settings for a data transfer, holding only an ETag string that stays null until
 * set and is returned unchanged.
 */
namespace Galdevia.ClientServices
{
    public class DataTransferOptionalParameters
    {
        // Fields
        private string m_ETag;

        // Methods
        public DataTransferOptionalParameters()
        {
        }

        // Properties
        public string ETag
        {
            get
            {
                return this.m_ETag;
            }
            set
            {
                this.m_ETag = value;
            }
        }
    }
}
