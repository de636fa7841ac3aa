/*
 * A string contact field whose Value setter stores only while the write capability allows it.
 * Because Value is declared new, this applies only through this type.
 */
namespace Galdevia.ClientServices
{
    public class EditableContactStringField : ContactStringField
    {
        public new string Value
        {
            get
            {
                return this.m_sValue;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sValue = value;
                }
            }
        }
    }
}
