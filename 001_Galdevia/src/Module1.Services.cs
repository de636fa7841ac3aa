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
    /// (OnRetrieveActiveSpacesCompleted with the context): InvalidState while the service is
    /// unavailable, else done.
    /// </summary>
    internal static void RetrieveActiveSpaces(void* service, void* context)
    {
        SpacesServiceState state = SpacesServiceState.For(service);
        bool available;
        lock (state)
        {
            available = state.Available;
        }
        Galdevia.ClientServices.Spaces.SpacesError error = available ? Galdevia.ClientServices.Spaces.SpacesError.None : Galdevia.ClientServices.Spaces.SpacesError.InvalidState;
        IntPtr pContext = (IntPtr)context;
        NativeDispatch.Post(service, () =>
        {
            foreach (Galdevia.ClientServices.Spaces.SpacesService wrapper in NativeListeners.TargetsOf<Galdevia.ClientServices.Spaces.SpacesService>(service))
            {
                wrapper.OnRetrieveActiveSpacesCompleted((void*)pContext, error);
                return;
            }
            DeleteContextCell((void*)pContext);
        });
    }
}
