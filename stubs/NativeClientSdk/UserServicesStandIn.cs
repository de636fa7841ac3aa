// Stand-in for the native client SDK (the original is not available): the state of the user's
// spaces service and of the presence service's access control list, which the wrappers reach
// through operations rather than through fields. Kept in the NativeObjects table, keyed by the
// native service block's address.
using Galdevia.ClientServices.Spaces;

namespace NativeClientSdk
{
    /// <summary>
    /// A native spaces service: available once the user's spaces account is signed in, with the
    /// user's address on the spaces server (its active spaces are the conversations that address
    /// takes part in on the messaging server, MessagingServer.WriteSpaces).
    /// </summary>
    internal sealed class SpacesServiceState
    {
        public bool Available;
        public string SelfAddress = string.Empty;

        /// <summary>The state of the service block, made on first use.</summary>
        public static unsafe SpacesServiceState For(void* service)
        {
            return NativeObjects.For<SpacesServiceState>(service);
        }

        /// <summary>
        /// Makes the service available (signed in as selfAddress) or unavailable, and reports the
        /// change to the service's wrappers.
        /// </summary>
        public static unsafe void SetAvailable(void* service, bool available, string selfAddress)
        {
            SpacesServiceState state = For(service);
            lock (state)
            {
                if (state.Available == available)
                {
                    return;
                }
                state.Available = available;
                state.SelfAddress = available ? (selfAddress ?? string.Empty) : string.Empty;
            }
            NativeDispatch.Post(service, () =>
            {
                foreach (SpacesService wrapper in NativeListeners.TargetsOf<SpacesService>(service))
                {
                    if (available)
                    {
                        wrapper.OnServiceAvailable();
                    }
                    else
                    {
                        wrapper.OnServiceUnavailable();
                    }
                }
            });
        }
    }

    /// <summary>
    /// The presence service's access control list: one 4-byte native list per presence service,
    /// made on first request and owned by the service through an 8-byte shared block.
    /// </summary>
    internal sealed class PresenceServiceState
    {
        public ulong AccessControlList;

        /// <summary>The state of the service block, made on first use.</summary>
        public static unsafe PresenceServiceState For(void* service)
        {
            return NativeObjects.For<PresenceServiceState>(service);
        }
    }
}
