namespace clientsdk
{
    /// <summary>Whether PPM allows button customization.</summary>
    internal enum etButtonCustomizationPolicy
    {
        constButtonCustomizationSupported,
        constButtonCustomizationNotSupported
    }

    internal enum etLDAPDirectoryType
    {
        constDirectoryTypeActiveDirectory,
        constDirectoryTypeNovell,
        constDirectoryTypeDomino,
        constDirectoryTypeUndefined
    }

    internal enum etLDAPScopeType
    {
        constScopeTypeBase,
        constScopeTypeOneLevel,
        constScopeTypeSubtree
    }

    internal enum etLocationInfoMode
    {
        LOCN_Mode_Disabled,
        LOCN_Mode_Nomadic
    }

    /// <summary>
    /// The media address mode; the eMediaAddressMode... names are the same four values under
    /// the names the HTTP user configuration uses.
    /// </summary>
    internal enum etMediaAddressMode
    {
        eMAM_IPv4,
        eMAM_IPv6,
        eMAM_IPv4_THEN_IPv6,
        eMAM_IPv6_THEN_IPv4,
        eMediaAddressModeIPv4 = eMAM_IPv4,
        eMediaAddressModeIPv6 = eMAM_IPv6,
        eMediaAddressModeIPv4Then6 = eMAM_IPv4_THEN_IPv6,
        eMediaAddressModeIPv6Then4 = eMAM_IPv6_THEN_IPv4
    }

    internal enum etSignalingAddressMode
    {
        SignalingAddressMode_IPv4,
        SignalingAddressMode_IPv6
    }

    /// <summary>
    /// The PBX signaling connection type of a connection policy; any other value is the Galdevia
    /// environment.
    /// </summary>
    internal enum etSignalingEnvironment
    {
        PBXSigConnTypeMultiDialog = 1,
        PBXSigConnTypeSingleDialog = 2
    }

    /// <summary>What an administrator changed, reported with a configuration reload request.</summary>
    internal enum etUserAdminChangeType
    {
        eAll,
        eEndpointConfiguration,
        eContacts,
        eMaintenanceData,
        eCallHistory
    }
}

namespace clientsdk.media
{
    /// <summary>
    /// SRTP crypto suites; the es... names are the same five values under the names the HTTP user
    /// configuration uses.
    /// </summary>
    internal enum etCryptoSuite
    {
        ctCryptoSuite_NULL,
        CS_AES_128_Sha1_Hmac32,
        CS_AES_128_Sha1_Hmac80,
        CS_AES_256_Sha1_Hmac32,
        CS_AES_256_Sha1_Hmac80,
        esNone = ctCryptoSuite_NULL,
        esAes128Sha1Hmac32 = CS_AES_128_Sha1_Hmac32,
        esAes128Sha1Hmac80 = CS_AES_128_Sha1_Hmac80,
        esAes256Sha1Hmac32 = CS_AES_256_Sha1_Hmac32,
        esAes256Sha1Hmac80 = CS_AES_256_Sha1_Hmac80
    }

    /// <summary>The VoIP calling preference of the HTTP user configuration.</summary>
    internal enum etMediaPreference
    {
        MPTaNoMedia,
        MPTaAllTransports,
        MPTaWifiOnly,
        MPTaCount
    }
}
