/*
 * A multi-valued phone field backed by a list of editable phone entries. Values exposes the live
 * list, and IsEmpty and Size read its current count. The concrete class passes a native editable
 * phone list pointer to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class EditableContactPhoneFieldListBase : ContactField, BaseContactMultiValueField<EditableContactPhoneField>
    {
        /// <summary>
        /// Returns the list itself, so additions or removals through it change Size and IsEmpty
        /// directly.
        /// </summary>
        public virtual List<EditableContactPhoneField> Values
        {
            get
            {
                return this.m_Values;
            }
        }

        public virtual bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = this.m_Values.Count == 0;
                // Keeps this object reachable until the count has been read.
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual int Size
        {
            get
            {
                int count = this.m_Values.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        protected List<EditableContactPhoneField> m_Values;
    }

    public class EditableContactPhoneFieldList : EditableContactPhoneFieldListBase
    {
        internal unsafe EditableContactPhoneFieldList(clientsdk.NativeEditablePhoneFieldList* contact) : base(contact)
        {
        }
    }
}
