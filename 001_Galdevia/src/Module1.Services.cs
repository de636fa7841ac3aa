using System;
using NativeClientSdk;

/// <summary>
/// The native operations of the user's spaces service and the presence service's access control
/// list that the built code calls (stand-in side, see stubs/NativeClientSdk/UserServicesStandIn.cs).
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// The access control list of the presence service, with one more use of its control block
    /// for the caller (written to controlBlock).
    /// </summary>
    internal static clientsdk.CPresenceAccessControlList* GetPresenceAccessControlList(clientsdk.IPresenceService* service, uint* controlBlock)
    {
        PresenceServiceState state = PresenceServiceState.For(service);
        void* owned;
        lock (state)
        {
            if (state.AccessControlList == 0)
            {
                void* list = NativeArena.Allocate(4u);
                NativeDispatch.Attach(list, service);
                state.AccessControlList = (ulong)NativeShared.NewBlock(list, block =>
                {
                    NativeDispatch.Detach((void*)block);
                    NativeArena.Free((void*)block);
                });
            }
            owned = (void*)state.AccessControlList;
        }
        uint ctrl = *(uint*)((byte*)owned + 4);
        NativeShared.AddRef(ctrl);
        *controlBlock = ctrl;
        return (clientsdk.CPresenceAccessControlList*)(ulong)*(uint*)owned;
    }

    internal static bool IsSpacesServiceAvailable(void* service)
    {
        SpacesServiceState state = SpacesServiceState.For(service);
        lock (state)
        {
            return state.Available;
        }
    }

    internal static string GetSpacesSelfAddress(void* service)
    {
        SpacesServiceState state = SpacesServiceState.For(service);
        lock (state)
        {
            return state.SelfAddress;
        }
    }

    /// <summary>
    /// Retrieves the user's active spaces and completes through the service's wrappers
    /// (OnRetrieveActiveSpacesCompleted with the context and a vector of native spaces):
    /// InvalidState while the service is unavailable, else done with the spaces of the user's
    /// address on the messaging server.
    /// </summary>
    internal static void RetrieveActiveSpaces(void* service, void* context)
    {
        SpacesServiceState state = SpacesServiceState.For(service);
        bool available;
        string address;
        lock (state)
        {
            available = state.Available;
            address = state.SelfAddress;
        }
        Galdevia.ClientServices.Spaces.SpacesError error = available ? Galdevia.ClientServices.Spaces.SpacesError.None : Galdevia.ClientServices.Spaces.SpacesError.InvalidState;
        IntPtr pContext = (IntPtr)context;
        NativeDispatch.Post(service, () =>
        {
            void* spaces = NativeArena.Allocate(12u);
            MessagingServer.WriteSpaces(spaces, available ? address : null);
            try
            {
                foreach (Galdevia.ClientServices.Spaces.SpacesService wrapper in NativeListeners.TargetsOf<Galdevia.ClientServices.Spaces.SpacesService>(service))
                {
                    wrapper.OnRetrieveActiveSpacesCompleted((void*)pContext, (Galdevia.ClientServices.Spaces.NativeSpaceArray*)spaces, error);
                    return;
                }
                DeleteContextCell((void*)pContext);
            }
            finally
            {
                MessagingServer.DestroySpaces(spaces);
                NativeArena.Free(spaces);
            }
        });
    }
}
