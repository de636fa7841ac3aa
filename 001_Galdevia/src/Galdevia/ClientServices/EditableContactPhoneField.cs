/*
 * A phone number contact field with a settable number, two labels, category, type, speed-dial flag
 * and default flag. A new field starts as type Other with speed dial and default both off. Every
 * setter except IsDefault ignores the write when the write capability disallows it. Because all
 * the members are new, this gating applies only when the field is used through this type.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public class EditableContactPhoneField : ContactPhoneField
    {
        public EditableContactPhoneField()
        {
            m_eType = ContactPhoneNumberType.Other;
            m_bSpeedDialEnabled = false;
            m_bDefault = false;
        }

        public new string PhoneNumber
        {
            get
            {
                return this.m_sPhoneNumber;
            }
            set
            {
                // A rejected write leaves the previous number in place, with no signal to the
                // caller. The label, category, type and speed-dial setters behave the same way.
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sPhoneNumber = value;
                }
            }
        }

        public new string Label1
        {
            get
            {
                return this.m_sLabel1;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sLabel1 = value;
                }
            }
        }

        public new string Label2
        {
            get
            {
                return this.m_sLabel2;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sLabel2 = value;
                }
            }
        }

        public new string Category
        {
            get
            {
                return this.m_sCategory;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_sCategory = value;
                }
            }
        }

        public new ContactPhoneNumberType Type
        {
            get
            {
                return this.m_eType;
            }
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_eType = value;
                }
            }
        }

        public new bool IsSpeedDialEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bSpeedDialEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_WriteCapability.Allowed == true)
                {
                    this.m_bSpeedDialEnabled = value;
                }
            }
        }

        public new bool IsDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bDefault;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Unlike the other setters, this one stores every value without checking the write
                // capability, so the default flag can change even on a field whose other writes
                // are refused.
                this.m_bDefault = value;
            }
        }
    }
}
