namespace Galdevia.ClientServices
{
    /// <summary>
    /// How subscription requests from a contact to the user's presence are answered.
    /// </summary>
    public enum AccessControlBehavior { Allow, Prompt }

    /// <summary>
    /// Type of a contact's e-mail address; cast straight to the native etContactEmailAddressType.
    /// </summary>
    public enum ContactEmailAddressType { Other }

    /// <summary>
    /// Type of a contact's phone number; cast straight to the native etContactPhoneNumberType.
    /// </summary>
    public enum ContactPhoneNumberType { Other }

    /// <summary>
    /// Reason of a contact operation failure; ContactException reads the native code straight
    /// into it.
    /// </summary>
    public enum ContactError { UnknownReason }

    /// <summary>
    /// Reason the contact service failed; cast straight from the native etContactServiceFailReason.
    /// </summary>
    public enum ContactServiceFailureReason { }

    /// <summary>
    /// Source of contacts: the SDK-managed contacts are 0, every other provider is 1 (see
    /// ContactService.OnContactsLoadingComplete).
    /// </summary>
    public enum ContactSourceType { CsdkManagedContacts = 0, CcmpContact = 1 }

    /// <summary>
    /// Reason of a directory search failure.
    /// </summary>
    public enum DirectorySearchError { }

    /// <summary>
    /// Reason of a chat failure; cast straight from the native code.
    /// </summary>
    public enum ChatError { }
}
