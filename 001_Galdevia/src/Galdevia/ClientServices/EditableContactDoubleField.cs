/*
 * A double-valued contact field that starts at 0.0 and stores new values only while its write
 * capability allows them.
 */
namespace Galdevia.ClientServices
{
    public class EditableContactDoubleField : ContactDoubleField
    {
        public EditableContactDoubleField()
        {
            m_lfValue = 0.0;
        }

        /// <summary>
        /// new hides the base Value, so the gated setter applies only through this type.
        /// </summary>
        public new double Value
        {
            get
            {
                return this.m_lfValue;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_lfValue = value;
                }
            }
        }
    }
}
