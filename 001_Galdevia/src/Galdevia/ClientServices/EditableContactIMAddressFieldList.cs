/*
 * A multi-valued IM address field backed by a list of editable entries. Values exposes the live
 * list, and IsEmpty and Size read its current count. The concrete class passes a native editable
 * IM list pointer to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class EditableContactIMAddressFieldListBase : ContactField, BaseContactMultiValueField<EditableContactIMAddressField>
    {
        /// <summary>
        /// Returns the list itself, so changes made through it show in Size and IsEmpty at once.
        /// </summary>
        public virtual List<EditableContactIMAddressField> Values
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

        protected List<EditableContactIMAddressField> m_Values;
    }

    public class EditableContactIMAddressFieldList : EditableContactIMAddressFieldListBase
    {
        internal unsafe EditableContactIMAddressFieldList(clientsdk.NativeEditableIMAddressFieldList* contact) : base(contact)
        {
        }
    }
}
