// Stand-in for the native client SDK's SIP registration (the original is not available): a user
// started in the process registers the SIP address of its SipUserConfiguration with the
// in-process call server, answering the server's challenge with the credential its credential
// provider gives. An empty credential fails the registration. Only a registered user can call or
// be called (CallServer.AddressOf). The user hears the outcome through its registration callbacks.
using System;
using System.Collections.Generic;
using Galdevia.ClientServices;

namespace NativeClientSdk
{
    internal static unsafe class SipRegistrar
    {
        private const uint SignalingServerSize = 80;
        private const uint RegistrationFailureSize = 32;

        private static readonly object s_lock = new object();
        private static readonly HashSet<ulong> s_registered = new HashSet<ulong>();

        /// <summary>Whether the native user (Identity) is registered.</summary>
        public static bool IsRegistered(void* identity)
        {
            lock (s_lock)
            {
                return s_registered.Contains((ulong)identity);
            }
        }

        /// <summary>
        /// Registers a started user that has an enabled SIP configuration with a user id; the
        /// challenge, the credential and the outcome are posted to the user's client.
        /// </summary>
        public static void Register(void* identity)
        {
            SipUserConfiguration sip = SipOf(identity);
            if (sip == null || !sip.Enabled || string.IsNullOrEmpty(sip.UserId))
            {
                return;
            }
            ICredentialProvider provider = sip.CredentialProvider;
            string host = HostOf(sip);
            NativeDispatch.Post(identity, () =>
            {
                RaiseWithServer(identity, host, (user, server) => user.OnRegistrationInProgress(server));
                if (provider == null)
                {
                    Complete(identity, host, null, null, null);
                    return;
                }
                Challenge challenge = new Challenge(sip.Domain, null);
                provider.OnAuthenticationChallenge(challenge, credential => Complete(identity, host, provider, challenge, credential));
            });
        }

        /// <summary>Drops a freed native user's registration.</summary>
        public static void Forget(void* identity)
        {
            lock (s_lock)
            {
                s_registered.Remove((ulong)identity);
            }
        }

        /// <summary>Unregisters a registered user; the user hears the unregistration.</summary>
        public static void Unregister(void* identity)
        {
            lock (s_lock)
            {
                if (!s_registered.Remove((ulong)identity))
                {
                    return;
                }
            }
            string host = HostOf(SipOf(identity));
            NativeDispatch.Post(identity, () =>
            {
                RaiseWithServer(identity, host, (user, server) => user.OnUnregistrationInProgress(server));
                RaiseWithServer(identity, host, (user, server) => user.OnUnregistrationSuccessful(server));
                foreach (User user in NativeListeners.TargetsOf<User>(identity))
                {
                    user.OnUnregistrationComplete();
                }
            });
        }

        /// <summary>A credential with a password or a token registers the user; anything else fails with an authentication failure.</summary>
        private static void Complete(void* identity, string host, ICredentialProvider provider, Challenge challenge, UserCredential credential)
        {
            bool accepted = credential != null && (!string.IsNullOrEmpty(credential.Password) || !string.IsNullOrEmpty(credential.Token));
            if (accepted)
            {
                lock (s_lock)
                {
                    s_registered.Add((ulong)identity);
                }
                provider.OnCredentialAccepted(challenge);
                RaiseWithServer(identity, host, (user, server) => user.OnRegistrationSuccessful(server));
                foreach (User user in NativeListeners.TargetsOf<User>(identity))
                {
                    user.OnAllRegistrationsSuccessful();
                }
                return;
            }
            void* failure = NativeArena.Allocate(RegistrationFailureSize);
            *(int*)failure = (int)RegistrationError.AuthenticationFailure;
            *(int*)((byte*)failure + 4) = 401;
            StdString.Write((byte*)failure + 8, "Unauthorized");
            RaiseWithServer(identity, host, (user, server) => user.OnRegistrationFailed(server, (clientsdk.IUserRegistrationListener.RegistrationFailure*)failure));
            StdString.Destroy((byte*)failure + 8);
            NativeArena.Free(failure);
            foreach (User user in NativeListeners.TargetsOf<User>(identity))
            {
                user.OnAllRegistrationsFailed(false);
            }
        }

        /// <summary>Calls each User of the native user with a native signaling server block of the host.</summary>
        private static void RaiseWithServer(void* identity, string host, ServerCallback callback)
        {
            void* server = NativeArena.Allocate(SignalingServerSize);
            StdString.Write(server, host);
            foreach (User user in NativeListeners.TargetsOf<User>(identity))
            {
                callback(user, (clientsdk.CSignalingServer*)server);
            }
            StdString.Destroy(server);
            NativeArena.Free(server);
        }

        private delegate void ServerCallback(User user, clientsdk.CSignalingServer* server);

        private static SipUserConfiguration SipOf(void* identity)
        {
            UserConfiguration configuration = NativeClients.ConfigurationOf(identity);
            return configuration == null ? null : configuration.SipUserConfiguration;
        }

        /// <summary>The host of the first signaling server of the user's connection policy, else its domain.</summary>
        private static string HostOf(SipUserConfiguration sip)
        {
            if (sip == null)
            {
                return string.Empty;
            }
            ConnectionPolicy policy = sip.ConnectionPolicy;
            SignalingServerGroup group = policy == null ? null : policy.SignalingServerGroup;
            if (group != null && group.RegistrationGroups != null)
            {
                foreach (RegistrationGroup registrationGroup in group.RegistrationGroups)
                {
                    if (registrationGroup.SignalingServers != null && registrationGroup.SignalingServers.Length > 0)
                    {
                        return registrationGroup.SignalingServers[0].HostName;
                    }
                }
            }
            return sip.Domain ?? string.Empty;
        }
    }
}
