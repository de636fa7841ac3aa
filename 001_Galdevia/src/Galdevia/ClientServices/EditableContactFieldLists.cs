using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    // Construction of the editable multi-value fields from the native editable contact's lists.
    // An editable list starts with no values; the caller adds the values to be written, and
    // EditableContact pushes them to the native contact before each capability query.

    public partial class EditableContactPhoneFieldListBase
    {
        internal unsafe EditableContactPhoneFieldListBase(clientsdk.NativeEditablePhoneFieldList* contact)
        {
            m_Values = new List<EditableContactPhoneField>();
        }
    }

    public partial class EditableContactEmailFieldListBase
    {
        internal unsafe EditableContactEmailFieldListBase(clientsdk.NativeEditableEmailFieldList* contact)
        {
            m_Values = new List<EditableContactEmailAddressField>();
        }
    }

    public partial class EditableContactIMAddressFieldListBase
    {
        internal unsafe EditableContactIMAddressFieldListBase(clientsdk.NativeEditableIMAddressFieldList* contact)
        {
            m_Values = new List<EditableContactIMAddressField>();
        }
    }

    public partial class EditableContactStringFieldListBase
    {
        internal unsafe EditableContactStringFieldListBase(clientsdk.NativeEditableStringFieldList* contact)
        {
            m_Values = new List<EditableContactStringField>();
        }
    }
}
