/*
 * A multi-valued email field backed by a list of editable addresses. Values hands out the live
 * list, and IsEmpty and Size are both computed from its current count. The concrete class takes a
 * native editable email list pointer and passes it to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class EditableContactEmailFieldListBase : ContactField, BaseContactMultiValueField<EditableContactEmailAddressField>
    {
        /// <summary>
        /// Returns the list itself, not a copy, so adding or removing through Values immediately
        /// changes Size and IsEmpty.
        /// </summary>
        public virtual List<EditableContactEmailAddressField> Values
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

        protected List<EditableContactEmailAddressField> m_Values;
    }

    public class EditableContactEmailFieldList : EditableContactEmailFieldListBase
    {
        internal unsafe EditableContactEmailFieldList(clientsdk.NativeEditableEmailFieldList* contact) : base(contact)
        {
        }
    }
}
