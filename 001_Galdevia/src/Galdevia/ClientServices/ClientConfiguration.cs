/*
 * Holds the settings for a client as managed fields, filled once from a native configuration block
 * and then changed only through the properties. Both constructors call
 * InitializeWithNativeConfiguration, which reads values at fixed byte offsets of that block. The
 * public constructor creates a native block with default values, reads from it, deletes it and
 * then replaces the data directory. Only some fields come from native memory: product name and
 * version, platform, OS version, build number, vendor, user agent name and proxy credential
 * provider stay null until a setter runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;

using clientsdk;

namespace Galdevia.ClientServices
{
    public class ClientConfiguration
    {
        // Fields
        private MediaConfiguration m_MediaConfiguration;
        private string m_ProductName;
        private string m_ProductVersion;
        private string m_Platform;
        private string m_OSVersion;
        private string m_BuildNumber;
        private string m_VendorName;
        /// <summary>
        /// Write-only: UserAgentName has a setter but no getter, so this value can be set but not
        /// read back through this class.
        /// </summary>
        private string m_sUserAgentName;
        private string m_GaldeviaModel;
        private string m_UserAgentInstanceId;
        private SecurityPolicyConfiguration m_SecurityPolicyConfiguration;
        /// <summary>
        /// DataDirectory has no setter, so after construction this keeps either the native value or
        /// the directory passed to the public constructor.
        /// </summary>
        private string m_DataDirectory;
        private bool m_AnalyticsEnabled;
        /// <summary>
        /// Copied from a 4-byte int in native memory with no range check, so a number outside the
        /// defined ProxyMode members is kept as it is.
        /// </summary>
        private ProxyMode m_ProxyMode;
        private ICredentialProvider m_ProxyCredentialProvider;
        private bool m_ProxyFallbackEnabled;
        private bool m_AudioDeviceCallControlEnabled;
        private bool m_AvLicenseInfoEnabled;

        // Methods
        internal unsafe ClientConfiguration(clientsdk.CClientConfiguration* config) {
            this.InitializeWithNativeConfiguration(config);
        }

        /// <summary>A configuration with the native defaults that keeps its data in dataDirectory.</summary>
        public unsafe ClientConfiguration(string dataDirectory) {
            // Gets a native configuration holding default values; the try/finally deletes it
            // whether or not reading from it throws.
            void* config = NativeClientSdk.NativeClients.NewConfiguration(368u);
            try {
                this.InitializeWithNativeConfiguration((clientsdk.CClientConfiguration*)config);
            }
            finally {
                // Runs on both the success and the exception path, so the temporary native block
                // is freed either way.
                NativeClientSdk.NativeClients.DeleteConfiguration(config);
            }
            // Must come after InitializeWithNativeConfiguration, which sets m_DataDirectory from
            // the native block; assigning it earlier would let the native default overwrite the
            // caller's directory.
            this.m_DataDirectory = dataDirectory;
        }

        /// <summary>
        /// Each value sits at a fixed byte offset in the native layout; the offsets must match the
        /// native structure, or these reads return unrelated bytes.
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(clientsdk.CClientConfiguration* config) {
            byte* native = (byte*)config;
            // The media and security policy wrappers are given pointers into the same block, so
            // they are constructed while that block is still allocated.
            this.m_MediaConfiguration = new MediaConfiguration((clientsdk.CMediaConfiguration*)(native + 216));
            this.m_GaldeviaModel = Module1.STLStringToString((NativeStd.NativeString*)(native + 144));
            this.m_UserAgentInstanceId = Module1.STLStringToString((NativeStd.NativeString*)(native + 192));
            this.m_SecurityPolicyConfiguration = new SecurityPolicyConfiguration((clientsdk.CSecurityPolicyConfiguration*)(native + 236));
            this.m_DataDirectory = Module1.STLStringToString((NativeStd.NativeString*)(native + 324));
            // Each flag is a single byte, and any nonzero value becomes true.
            this.m_AnalyticsEnabled = *(native + 348) != 0;
            this.m_ProxyMode = (ProxyMode)(*(int*)(native + 352));
            this.m_ProxyFallbackEnabled = *(native + 364) != 0;
            this.m_AudioDeviceCallControlEnabled = *(native + 366) != 0;
            this.m_AvLicenseInfoEnabled = *(native + 367) != 0;
            // Keeps this object reachable until all the native reads above have finished.
            GC.KeepAlive(this);
        }

        // Properties
        public bool AnalyticsEnabled {
            // U1 marshals these bools as one byte, matching the one-byte flags read from native
            // memory.
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.m_AnalyticsEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.m_AnalyticsEnabled = value;
            }
        }

        public bool AudioDeviceCallControlEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.m_AudioDeviceCallControlEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.m_AudioDeviceCallControlEnabled = value;
            }
        }

        public bool AvLicenseInfoEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.m_AvLicenseInfoEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.m_AvLicenseInfoEnabled = value;
            }
        }

        public string GaldeviaModel {
            get {
                return this.m_GaldeviaModel;
            }
            set {
                this.m_GaldeviaModel = value;
            }
        }

        public string BuildNumber {
            get {
                return this.m_BuildNumber;
            }
            set {
                this.m_BuildNumber = value;
            }
        }

        public string DataDirectory {
            get {
                return this.m_DataDirectory;
            }
        }

        public MediaConfiguration MediaConfiguration {
            get {
                return this.m_MediaConfiguration;
            }
            set {
                this.m_MediaConfiguration = value;
            }
        }

        public string OSVersion {
            get {
                return this.m_OSVersion;
            }
            set {
                this.m_OSVersion = value;
            }
        }

        public string Platform {
            get {
                return this.m_Platform;
            }
            set {
                this.m_Platform = value;
            }
        }

        public string ProductName {
            get {
                return this.m_ProductName;
            }
            set {
                this.m_ProductName = value;
            }
        }

        public string ProductVersion {
            get {
                return this.m_ProductVersion;
            }
            set {
                this.m_ProductVersion = value;
            }
        }

        public bool ProxyFallbackEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.m_ProxyFallbackEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.m_ProxyFallbackEnabled = value;
            }
        }

        public ProxyMode ProxyMode {
            get {
                return this.m_ProxyMode;
            }
            set {
                this.m_ProxyMode = value;
            }
        }

        /// <summary>
        /// Not read from the native block, so this is null until a caller sets it.
        /// </summary>
        public ICredentialProvider ProxyCredentialProvider {
            get {
                return this.m_ProxyCredentialProvider;
            }
            set {
                this.m_ProxyCredentialProvider = value;
            }
        }
        public SecurityPolicyConfiguration SecurityPolicyConfiguration {
            get {
                return this.m_SecurityPolicyConfiguration;
            }
            set {
                this.m_SecurityPolicyConfiguration = value;
            }
        }

        public string UserAgentInstanceId {
            get {
                return this.m_UserAgentInstanceId;
            }
            set {
                this.m_UserAgentInstanceId = value;
            }
        }

        public string UserAgentName {
            set {
                this.m_sUserAgentName = value;
            }
        }

        public string VendorName {
            get {
                return this.m_VendorName;
            }
            set {
                this.m_VendorName = value;
            }
        }

    }
}
