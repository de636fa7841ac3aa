/*
 * A boolean contact field that accepts writes only while its write capability allows them. It
 * records whether a value has ever been stored.
 */
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public class EditableContactBoolField : ContactBoolField
    {
        /// <summary>
        /// A new field starts as false and empty.
        /// </summary>
        public EditableContactBoolField()
        {
            m_bValue = false;
            m_bEmpty = true;
        }

        public bool Value
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // A rejected write changes nothing, so IsEmpty stays true. An accepted write
                // clears IsEmpty even when the value is false.
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_bValue = value;
                    this.m_bEmpty = false;
                }
            }
        }

        public bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bEmpty;
            }
        }
    }
}
