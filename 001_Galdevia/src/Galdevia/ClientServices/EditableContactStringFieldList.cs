/*
 * A multi-valued string field backed by a list of editable string fields. Values exposes the live
 * list, and IsEmpty and Size read its current count. The concrete class passes a native editable
 * string list pointer to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class EditableContactStringFieldListBase : ContactField, BaseContactMultiValueField<EditableContactStringField>
    {
        /// <summary>
        /// Returns the list itself, so changes made through it show in Size and IsEmpty at once.
        /// </summary>
        public virtual List<EditableContactStringField> Values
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

        protected List<EditableContactStringField> m_Values;
    }

    public class EditableContactStringFieldList : EditableContactStringFieldListBase
    {
        internal unsafe EditableContactStringFieldList(clientsdk.NativeEditableStringFieldList* contact) : base(contact)
        {
        }
    }
}
