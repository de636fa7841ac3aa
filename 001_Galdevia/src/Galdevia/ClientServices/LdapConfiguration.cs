using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Defines the parameters for LDAPConfiguration.
    /// </summary>
    public partial class LdapConfiguration
    {
        /// <summary>
        /// Plain CLR field backing Enabled; the U1 marshalling attributes sit only on the property
        /// accessors, so the native one-byte bool form applies at the property boundary, not here.
        /// </summary>
        private bool _isEnabled;
        private ServerInfo _serverInfo;
        private ICredentialProvider _credentialProvider;
        private string _baseDistinguishName;
        private bool _isUseIMDomain;
        private string _imAttribute;
        private bool _isUseGssBind;
        private LdapDirectoryType _ldapDirectoryType;
        private LdapScopeType _ldapScopeType;
        /// <summary>
        /// Range is the full uint span; no upper bound is enforced here, so any value set by the
        /// application is stored unchanged.
        /// </summary>
        private uint _searchTimeout; // 0 indicates that the search should wait until the server is done.
        private uint _maxEntries;
        private bool _isContactResolutionEnabled;

        /// <summary>
        /// Constructor for Native C++ Struct, <see cref="CLDAPConfiguration"/>
        /// </summary>
        /// <param name="config"></param>
        unsafe internal LdapConfiguration(CLDAPConfiguration* config)
        {
            // All field values come from the native struct at construction; later property sets
            // change only this managed copy.
            InitializeWithNativeConfiguration(config);
        }

        /// <summary>
        /// Set to true to enable the LDAP features.
        /// </summary>
        public bool Enabled
        {
            // U1 marshals the bool as a single byte, matching a one-byte native bool; removing it
            // would fall back to the four-byte default form wherever the accessor is marshalled.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isEnabled = value; }
        }

        /// <summary>
        /// The <see cref="ServerInfo"/> that defines the details of the LDAP server that will be used.
        /// </summary>
        public ServerInfo Server
        {
            get { return _serverInfo; }
            set { _serverInfo = value; }
        }

        /// <summary>
        /// The <see cref="ICredentialProvider"/> used to supply the user authentication credentials.
        /// </summary>
        public ICredentialProvider CredentialProvider
        {
            get { return _credentialProvider; }
            set { _credentialProvider = value; }
        }

        /// <summary>
        /// The Base Distinguished Name that will be prepended to search criteria when querying the user directory.
        /// (Java Client SDK calls this LDAPBaseINTDomainName)
        /// <list type="bullet">
        /// <item><description>Active Directory servers often begin with "DC=".</description></item>
        /// <item><description>Domino servers often begin with "O=".</description></item>
        /// <item><description>Novell servers often begin with "CN=".</description></item>
        /// </list>
        /// </summary>
        public string BaseDistinguishName
        {
            get { return _baseDistinguishName; }
            set { _baseDistinguishName = value; }
        }

        /// <summary>
        /// True to use the user's instant messaging domain for their LDAP domain
        /// </summary>
        public bool UseIMDomain
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isUseIMDomain; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isUseIMDomain = value; }
        }

        /// <summary>
        /// The directory service schema attribue used for Instant Messaging. If the client system administrator does not 
        /// specify a default instant messaging attribute, the directory resolves userid before the "@" character in 
        /// the login field.  This field should only be set if a value is required, otherwise it will be set to String.Empty.
        /// </summary>
        public string IMAttribute
        {
            get { return _imAttribute; }
            set { _imAttribute = value; }
        }

        /// <summary>
        /// True to enable GSS bind for LDAP authentication.
        /// </summary>
        public bool UseGssBind
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isUseGssBind; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isUseGssBind = value; }
        }

        /// <summary>
        /// Type of LDAP directory that the client is connecting to.
        /// </summary>
        public LdapDirectoryType DirectoryType
        {
            get { return _ldapDirectoryType; }
            set { _ldapDirectoryType = value; }
        }

        /// <summary>
        /// Scope of searches that will be performed.
        /// </summary>
        public LdapScopeType SearchScope
        {
            get { return _ldapScopeType; }
            set { _ldapScopeType = value; }
        }

        /// <summary>
        /// The number of seconds to wait for results to be returned by the search before failing.
        /// </summary>
        /// <remarks>
        /// Specify a value of 0 for the search to wait indefinitely for the server to return results.
        /// </remarks>
        public uint SearchTimeoutInSeconds
        {
            get { return _searchTimeout; }
            set { _searchTimeout = value; }
        }

        /// <summary>
        /// The maximum number of entries that should be returned by the server.
        /// </summary>
        public uint MaxEntries
        {
            get { return _maxEntries; }
            set { _maxEntries = value; }
        }

        /// <summary>
        /// Specifies if the contact resolution should be done on this configuration.
        /// </summary>
        public bool ContactResolutionEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isContactResolutionEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isContactResolutionEnabled = value; }
        }

        /// <summary>
        /// Maps the native directory type to the managed enum; any native value not listed,
        /// including future additions, collapses to Undefined rather than throwing.
        /// </summary>
        private LdapDirectoryType
            GetLdapDirectoryTypeFromNative(clientsdk.etLDAPDirectoryType eScopeType)
        {
            // The parameter is named eScopeType but holds a directory type; the name does not
            // change behaviour.
            switch (eScopeType)
            {
                case clientsdk.etLDAPDirectoryType.constDirectoryTypeActiveDirectory:
                    return LdapDirectoryType.ActiveDirectory;
                case clientsdk.etLDAPDirectoryType.constDirectoryTypeNovell:
                    return LdapDirectoryType.Novell;
                case clientsdk.etLDAPDirectoryType.constDirectoryTypeDomino:
                    return LdapDirectoryType.Domino;
                case clientsdk.etLDAPDirectoryType.constDirectoryTypeUndefined:
                default:
                    return LdapDirectoryType.Undefined;
            }
        }
        /// <summary>
        /// Inverse of GetLdapDirectoryTypeFromNative for the current field; an out-of-range managed
        /// value is sent as Undefined, so a round trip of an unknown value yields Undefined.
        /// </summary>
        private etLDAPDirectoryType GetNativeLdapDirectoryType()
        {
            switch (_ldapDirectoryType)
            {
                case LdapDirectoryType.ActiveDirectory:
                    return clientsdk.etLDAPDirectoryType.constDirectoryTypeActiveDirectory;
                case LdapDirectoryType.Novell:
                    return clientsdk.etLDAPDirectoryType.constDirectoryTypeNovell;
                case LdapDirectoryType.Domino:
                    return clientsdk.etLDAPDirectoryType.constDirectoryTypeDomino;
                case LdapDirectoryType.Undefined:
                default:
                    return clientsdk.etLDAPDirectoryType.constDirectoryTypeUndefined;
            }
        }
        /// <summary>
        /// Unknown native scope values default to Subtree, the widest search, rather than Base or
        /// OneLevel.
        /// </summary>
        private LdapScopeType GetLdapScopeTypeFromNative(clientsdk.etLDAPScopeType eScopeType)
        {
            switch (eScopeType)
            {
                case clientsdk.etLDAPScopeType.constScopeTypeBase:
                    return LdapScopeType.Base;
                case clientsdk.etLDAPScopeType.constScopeTypeOneLevel:
                    return LdapScopeType.OneLevel;
                // Subtree shares its branch with default, so removing this case label leaves the
                // mapping unchanged.
                case clientsdk.etLDAPScopeType.constScopeTypeSubtree:
                default:
                    return LdapScopeType.Subtree;
            }
        }
        /// <summary>
        /// Inverse of GetLdapScopeTypeFromNative; an unlisted managed scope is sent as Subtree, so
        /// Base and OneLevel round-trip exactly and anything else becomes Subtree.
        /// </summary>
        private etLDAPScopeType GetNativeLdapScopeType()
        {
            switch (_ldapScopeType)
            {
                case LdapScopeType.Base:
                    return clientsdk.etLDAPScopeType.constScopeTypeBase;
                case LdapScopeType.OneLevel:
                    return clientsdk.etLDAPScopeType.constScopeTypeOneLevel;
                case LdapScopeType.Subtree:
                default:
                    return clientsdk.etLDAPScopeType.constScopeTypeSubtree;
            }
        }
    }
}
