using System.Collections.Generic;
using NativeClientSdk;

/// <summary>
/// Native operations of the contact and the editable contact (called from EditableContact and
/// clientsdk.CContact). A native contact keeps its values, and an editable contact those the
/// managed side pushed last (EditableContact.UpdateNativeContact), in the stand-in's ContactState.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// Whether the editable contact can be saved: it must carry at least one value, a non-empty
    /// string field or a phone number, e-mail address or IM address.
    /// </summary>
    internal static bool ContactIsSavable(void* editableContact)
    {
        ContactState state = ContactState.For(editableContact);
        lock (state)
        {
            return state.HasValues;
        }
    }

    /// <summary>
    /// Whether the extended details of the contact have been fetched.
    /// </summary>
    internal static bool ContactExtendedDetailsAvailable(void* editableContact)
    {
        ContactState state = ContactState.For(editableContact);
        lock (state)
        {
            return state.ExtendedDetailsAvailable;
        }
    }

    /// <summary>
    /// Whether another IM address can be added; the native contact sets no limit on them, so any
    /// contact can.
    /// </summary>
    internal static bool ContactCanAddIMAddress(void* editableContact)
    {
        return editableContact != null;
    }

    /// <summary>
    /// Whether a phone number of the type can be added: a contact holds one number of each type.
    /// </summary>
    internal static bool ContactCanAddPhoneNumberOfType(void* editableContact, clientsdk.etContactPhoneNumberType type)
    {
        ContactState state = ContactState.For(editableContact);
        lock (state)
        {
            return NoValueOfType(state.PhoneNumbers, (int)type);
        }
    }

    /// <summary>
    /// Whether an e-mail address of the type can be added: a contact holds one address of each
    /// type.
    /// </summary>
    internal static bool ContactCanAddEmailAddressOfType(void* editableContact, clientsdk.etContactEmailAddressType type)
    {
        ContactState state = ContactState.For(editableContact);
        lock (state)
        {
            return NoValueOfType(state.EmailAddresses, (int)type);
        }
    }

    /// <summary>Whether none of the values (value, native type) has the type.</summary>
    private static bool NoValueOfType(List<KeyValuePair<string, int>> values, int type)
    {
        foreach (KeyValuePair<string, int> value in values)
        {
            if (value.Value == type)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Drops the cached picture of the contact; the next retrieval fetches it again.
    /// </summary>
    internal static void ContactRemovePictureFromCache(void* editableContact)
    {
        ContactState state = ContactState.For(editableContact);
        lock (state)
        {
            state.PictureCached = false;
        }
    }

    /// <summary>
    /// Caches the picture of the contact (or editable contact); false when it has none.
    /// </summary>
    internal static bool ContactCachePicture(void* contact)
    {
        ContactState state = ContactState.For(contact);
        lock (state)
        {
            state.PictureCached = state.Picture != null;
            return state.PictureCached;
        }
    }
}
