/*
 * Copies native configuration structs into managed configuration objects by reading each field at
 * a fixed byte offset. Flags are single bytes where any nonzero value is true, numbers and enum
 * codes are 32- or 16-bit reads, strings go through Module1.STLStringToString, and lists or
 * vectors go through Module1 helpers. Each reader of a native struct ends with GC.KeepAlive(this),
 * so the object stays reachable until every field is copied. The offsets must match the native
 * layout exactly: a shifted offset silently reads a neighboring field. The ConnectionPolicy reader
 * reads nothing native and assigns constants.
 */
using System;
using System.Collections.Generic;
using clientsdk;

namespace Galdevia.ClientServices
{
    public partial class SecurityPolicyConfiguration
    {
        /// <summary>
        /// Copies the native security policy (see CSecurityPolicyConfiguration for the layout).
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(CSecurityPolicyConfiguration* config)
        {
            byte* native = (byte*)config;
            this.continueOnTlsServerIdentityFailure = native[0] != 0;
            this.privateTrustStoreEnabled = native[1] != 0;
            this.usePrivateKeychainForIdentityCertificate = native[2] != 0;
            this.fipsModeEnabled = native[3] != 0;
            // The enum code is cast with no range check, as are the TLS version and the trust
            // store mode below.
            this.revocationCheckPolicy = (SecurityPolicy)(*(int*)(native + 4));
            this.certificateStoreDirectory = Module1.STLStringToString(native + 8);
            this.cryptographicSalt = Module1.STLStringToString(native + 32);
            this.certificateRenewalValue = *(int*)(native + 56);
            this.minimumPermittedTlsProtocolVersion = (TLSProtocolVersion)(*(int*)(native + 60));
            this.trustStoreMode = (TrustStoreMode)(*(int*)(native + 64));
            this.minimumRsaKeyLength = *(int*)(native + 68);
            // Each list element is a pointer to a native string. The values are appended to
            // blackListedCipherSuites, so entries already in it are kept.
            foreach (IntPtr suite in Module1.NativeListValues(native + 72))
            {
                this.blackListedCipherSuites.Add(Module1.STLStringToString((void*)suite));
            }
            GC.KeepAlive(this);
        }
    }

    public partial class DialingRulesConfiguration
    {
        /// <summary>
        /// Copies the native dialing rules (see CDialingRulesConfiguration for the layout).
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(CDialingRulesConfiguration* config)
        {
            byte* native = (byte*)config;
            _isEnabled = native[0] != 0;
            _outsideLineAccessCode = Module1.STLStringToString(native + 4);
            _countryCode = Module1.STLStringToString(native + 28);
            _areaCode = Module1.STLStringToString(native + 52);
            // The strings here sit 24 bytes apart (4, 28, 52), so this flag follows the third
            // string at 52 + 24 = 76.
            _isRemoveAreaCodeForLocalCalls = native[76] != 0;
            _pbxPrefix = Module1.STLStringToString(native + 80);
            _longDistanceAccessCode = Module1.STLStringToString(native + 104);
            _internationalCallAccessCode = Module1.STLStringToString(native + 128);
            // The two vectors start 12 bytes apart, at 152 and 164, and the flags resume at 164 +
            // 12 = 176.
            _internalExtensionLengths = Module1.NativeInt32Vector(native + 152);
            _nationalNumberLengths = Module1.NativeInt32Vector(native + 164);
            _isApplyARSToShortNumbers = native[176] != 0;
            _isE164PassthroughEnabled = native[177] != 0;
            _enablePoundKeyAsCallTrigger = native[178] != 0;
            _isExcludeDialingRulesFromCallRecords = native[179] != 0;
            GC.KeepAlive(this);
        }
    }

    public partial class LdapConfiguration
    {
        /// <summary>
        /// Copies the native LDAP configuration (see CLDAPConfiguration for the layout).
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(CLDAPConfiguration* config)
        {
            byte* native = (byte*)config;
            _isEnabled = native[0] != 0;
            // The server info is read in place from the struct embedded at +4. The next string
            // starts at +40, which leaves that struct 36 bytes.
            _serverInfo = new ServerInfo((CServerInfo*)(native + 4));
            _baseDistinguishName = Module1.STLStringToString(native + 40);
            _isUseIMDomain = native[64] != 0;
            _imAttribute = Module1.STLStringToString(native + 68);
            _isUseGssBind = native[92] != 0;
            // The native enum codes go through mapping helpers here instead of a plain cast.
            _ldapDirectoryType = GetLdapDirectoryTypeFromNative((etLDAPDirectoryType)(*(int*)(native + 96)));
            _ldapScopeType = GetLdapScopeTypeFromNative((etLDAPScopeType)(*(int*)(native + 100)));
            _searchTimeout = *(uint*)(native + 104);
            _maxEntries = *(uint*)(native + 108);
            _isContactResolutionEnabled = native[112] != 0;
            GC.KeepAlive(this);
        }
    }

    public partial class LocationConfiguration
    {
        /// <summary>
        /// Copies the native location configuration (see CLocationConfiguration for the layout).
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(CLocationConfiguration* config)
        {
            byte* native = (byte*)config;
            this._ServerURL = Module1.STLStringToString(native);
            // Both values are read as 16-bit unsigned numbers at 32 and 34, so neither can exceed
            // 65535.
            this._RetryIntervalInSeconds = *(ushort*)(native + 32);
            this._PeriodicTimerIntervalInMinutes = *(ushort*)(native + 34);
            // The helper receives the address of the field, not its value.
            this._LocationInfoMode = GetLocationInfoModeFromNative((etLocationInfoMode*)(native + 36));
            GC.KeepAlive(this);
        }
    }

    public partial class ConnectionPolicy
    {
        /// <summary>
        /// Sets the values of a default-constructed native connection policy: every timer and UDP
        /// port bound 0 (the native side then uses its own defaults) and the Galdevia signaling
        /// environment. The server group is left as it is.
        /// </summary>
        private void ReadDefaultsFromNativeConnectionPolicy()
        {
            // Every value is a constant; nothing native is read.
            m_PingInterval = 0;
            m_PingTimeout = 0;
            m_KeepAliveInterval = 0;
            m_KeepAliveCount = 0;
            m_InitialReconnectInterval = 0;
            m_MaxReconnectInterval = 0;
            m_LocalUdpPortMin = 0;
            m_LocalUdpPortMax = 0;
            // The signaling environment is the only field given a nonzero value.
            m_SignalingEnvironment = SignalingEnvironment.Galdevia;
            m_MaintenanceTestTimeout = 0;
        }
    }
}
