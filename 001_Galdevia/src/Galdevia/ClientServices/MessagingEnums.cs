namespace Galdevia.ClientServices
{
    /// <summary>
    /// Status of a conversation. Read, forwarded and replied conversations report Sent; a native
    /// status with no mapping reports Undefined.
    /// </summary>
    public enum ConversationStatus { Undefined = -1, Unsent, Sending, Removing, Error, Sent, Leaving, Left }
}
