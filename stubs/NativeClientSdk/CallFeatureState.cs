// Stand-in for the native client SDK (the original is not available): the state of native call
// feature services and of native calls that the wrapper reaches through operations rather than
// through fields. Kept in the NativeObjects table, keyed by the native block's address.
using System.Collections.Generic;

namespace NativeClientSdk
{
    /// <summary>
    /// A native call feature service (clientsdk.ICallFeatureService block): the status of each
    /// feature per extension ("" is the primary extension), the enhanced call forwarding status
    /// per extension (a 172-byte native CEnhancedCallForwardingStatus block), the features the
    /// service does not offer, and the number of team buttons configured. Feature types are the
    /// native etFeatureType values (the values of FeatureType).
    /// </summary>
    internal sealed class CallFeatureServiceState
    {
        internal sealed class Feature
        {
            public bool Enabled;
            public string Destination = string.Empty;
        }

        private readonly Dictionary<string, Dictionary<int, Feature>> m_features = new Dictionary<string, Dictionary<int, Feature>>();

        public readonly HashSet<int> DeniedFeatures = new HashSet<int>();
        public readonly Dictionary<string, ulong> EnhancedCallForwarding = new Dictionary<string, ulong>();
        public int TeamButtonCount;

        /// <summary>The status of a feature on an extension, made (off) on first use.</summary>
        public Feature FeatureOf(string extension, int featureType)
        {
            string key = extension ?? string.Empty;
            Dictionary<int, Feature> features;
            if (!m_features.TryGetValue(key, out features))
            {
                features = new Dictionary<int, Feature>();
                m_features.Add(key, features);
            }
            Feature feature;
            if (!features.TryGetValue(featureType, out feature))
            {
                feature = new Feature();
                features.Add(featureType, feature);
            }
            return feature;
        }

        /// <summary>The state of the service block, made on first use.</summary>
        public static unsafe CallFeatureServiceState For(void* service)
        {
            lock (typeof(CallFeatureServiceState))
            {
                CallFeatureServiceState state = NativeObjects.Get<CallFeatureServiceState>(service);
                if (state == null)
                {
                    state = new CallFeatureServiceState();
                    if (CallServer.SendAllCallsDenied(service))
                    {
                        state.DeniedFeatures.Add((int)Galdevia.ClientServices.FeatureType.SendAllCalls);
                    }
                    NativeObjects.Register(service, state);
                }
                return state;
            }
        }
    }

    /// <summary>A native call (clientsdk.ICall block): its state is the call server's (CallServer.cs).</summary>
    internal sealed partial class CallState
    {
        /// <summary>The state of the call block, made on first use.</summary>
        public static unsafe CallState For(void* call)
        {
            return NativeObjects.For<CallState>(call);
        }
    }
}
