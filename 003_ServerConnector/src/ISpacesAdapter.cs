/*
 * Declares a COM interface, based on IUnknown, for starting up with an access token and email
 * addresses, validating emails, sending messages, registering listeners and shutting down.
 */
using System;
using System.Runtime.InteropServices;


namespace ServerConnector
{
    [Guid("2684D6B7-C82C-46DE-8F45-E110245B1A99"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
      ComVisible(true)]
    public interface ISpacesAdapter
    {
        void Initialize(String accessToken, String selfEmail, String[] emailsToValidate);

        void SendMessage(String email, String msg);

        void ValidateEmailAddresses(String[] email);

        bool IsEmailAddressValid(String email);

        void AddListener(ISpacesEvents evt);

        void Deintialize();
    }
}
