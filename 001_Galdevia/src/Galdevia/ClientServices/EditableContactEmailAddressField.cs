/*
 * An email address contact field with a settable address, label and type. A new field's type is
 * Other.
 */
using System;

namespace Galdevia.ClientServices
{
    public class EditableContactEmailAddressField : ContactEmailAddressField
    {
        public EditableContactEmailAddressField() : base()
        {
            m_eEmailAddressType = ContactEmailAddressType.Other;
        }

        /// <summary>
        /// Each setter here silently drops the write when the write capability disallows it.
        /// Because the members are declared new, the gating applies only when the object is reached
        /// through this type.
        /// </summary>
        public new string Address
        {
            get
            {
                return this.m_sAddress;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sAddress = value;
                }
            }
        }

        public new string Label
        {
            get
            {
                return this.m_sLabel;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sLabel = value;
                }
            }
        }

        public new ContactEmailAddressType Type
        {
            get
            {
                return this.m_eEmailAddressType;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_eEmailAddressType = value;
                }
            }
        }
    }
}
