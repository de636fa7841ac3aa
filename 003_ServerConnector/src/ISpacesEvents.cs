using System;
using System.Runtime.InteropServices;


namespace ServerConnector
{
    /// <summary>
    /// Callback interface the client implements and registers through ISpacesAdapter.AddListener.
    /// </summary>
    [Guid("5B0E6C2A-3F4D-4C8E-9A71-2D6B8F4E1C37"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
      ComVisible(true)]
    public interface ISpacesEvents
    {
        void OnInstantMessageReceived(String email, String msg, String receivedDate);

        void OnInitializationComplete(bool success, int errorCode);

        void OnMessagingServiceUnavailable();
    }
}
