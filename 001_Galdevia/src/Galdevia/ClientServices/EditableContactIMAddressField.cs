/*
 * An IM address contact field with a settable address, type and subtype.
 */
using System;

namespace Galdevia.ClientServices
{
    public class EditableContactIMAddressField : ContactIMAddressField
    {
        /// <summary>
        /// Each setter stores the value only while the write capability allows it and otherwise
        /// ignores the write. Because the members are new, they apply only through this type.
        /// </summary>
        public new string IMAddress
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

        public new string Type
        {
            get
            {
                return this.m_sType;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sType = value;
                }
            }
        }

        public new string SubType
        {
            get
            {
                return this.m_sSubType;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sSubType = value;
                }
            }
        }
    }
}
