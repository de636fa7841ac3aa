using Galdevia.ClientServices.Media;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
  public partial class SipUserConfiguration
  {
    // Summary:
    //     Gets or sets a value that indicates whether SIP access is enabled on or disabled
    //     for the specified user.
    //
    // Returns:
    //     true if SIP access is enabled on the specified user; otherwise, false
    public bool Enabled { [return: MarshalAs(UnmanagedType.U1)] get { return enabled; } [param: MarshalAs(UnmanagedType.U1)] set { enabled = value; } }
    /// <summary>
    /// The U1 attribute passes this bool as a single byte when it crosses into native code, instead
    /// of the four-byte BOOL that bool marshals to by default. Every bool property in this class
    /// uses the same pairing, so a new one should too.
    /// </summary>
    private bool enabled = false;
    //
    // Summary:
    //     Gets or sets the mode controlling when and how network connection attempts
    //     are made.
    //
    // Returns:
    //     The mode controlling when and how network connection attempts are made.
    public ConnectionPolicy ConnectionPolicy { get { return connectionPolicy; } set { connectionPolicy = value; } }
    /// <summary>
    /// With no initializer, this field holds the enum member whose value is zero until it is set.
    /// The same applies to the other enum-typed fields in this class.
    /// </summary>
    private ConnectionPolicy connectionPolicy;
    //   Summary:
    //     Gets or sets the user ID that is used to generate the SIP username.
    //
    // Returns:
    //     The user ID.
    public string UserId { get { return userId; } set { userId = value; } }
    /// <summary>
    /// The string setters here store the value as given, with no null or empty check, and null is
    /// also the starting value.
    /// </summary>
    private string userId = null;
    // (from .Net )CredentialProvider and  (from native) IdentityProvider
    public ICredentialProvider CredentialProvider { get { return credentialProvider; } set { credentialProvider = value; } }
    private ICredentialProvider credentialProvider = null;
    // Summary:
    //     Gets or sets the domain from which the user ID is based.
    //
    // Returns:
    //     The user’s domain.
    public string Domain { get { return domain; } set { domain = value; } }
    private string domain = null;
    // Summary:
    //     Gets or sets the name of the user displayed through call displays.
    //
    // Returns:
    //     The user’s display name.
    public string DisplayName { get { return displayName; } set { displayName = value; } }
    private string displayName = null;

    // Summary:
    //     Gets or sets the language displayed through call displays.
    //
    // Returns:
    //     The user’s locale.
    public string Language { get { return language; } set { language = value; } }
    private string language = null;
    //
    // Summary:
    //     Gets or sets the array of supported media encryption types used during SIP
    //     communications. If this array is null then media encryption is not supported.
    //
    // Returns:
    //     An array of sdp security descriptors in the order of preference.
    public MediaEncryptionType[] MediaEncryptionTypeArray { get { return mediaEncryptionTypeArray; } set { mediaEncryptionTypeArray = value; } }
    /// <summary>
    /// The getter returns the stored array itself. Changing an element through it changes this
    /// configuration without passing through the setter.
    /// </summary>
    private MediaEncryptionType[] mediaEncryptionTypeArray;
    //
    // Summary:
    //     Gets support for RTCP encrypted communications. If enabled, this results in of
    //     RTCP encryption during all sessions.
    //
    // Returns:
    //     Indicates if encryption is enabled or disabled.
    public bool SrtcpEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return srtcpEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { srtcpEnabled = value; } }
    private bool srtcpEnabled = false;
    //
    // Summary:
    //     Gets or sets the SIP client configuration options.
    //
    // Returns:
    //     The user SIP client configuration options.
    public SipClientConfiguration SipClientConfiguration { get { return sipClientConfiguration_; } set { sipClientConfiguration_ = value; } }
    private SipClientConfiguration sipClientConfiguration_;
    //
    // Summary:
    //     Gets or sets the configuration options for this client if the client is running
    //     in agent mode. This configuration is never used if the client isn’t configured
    //     in agent mode.
    //
    // Returns:
    //     The user’s agent mode configuration options if the user’s profile settings
    //     specify the agent profile type.
    public SipAgentConfiguration SipAgentConfiguration { get { return sipAgentConfiguration_; } set { sipAgentConfiguration_ = value; } }
    private SipAgentConfiguration sipAgentConfiguration_;
    // Detailed parameter information about outbound SUBSCRIBE processing payload. 
    public OutboundSubscriptionConfiguration OutboundSubscriptionConfiguration
    {
      get { return outboundSubscriptionConfiguration_; }
      set { outboundSubscriptionConfiguration_ = value; }
    }
    private OutboundSubscriptionConfiguration outboundSubscriptionConfiguration_;
    // SIP client preference for placing voice-over-IP calls. If set to any value
    // other than VOIP_ERROR, SIP client automatically places voice-over-IP calls
    // if SIP protocol is registered with the call manager; otherwise, traditional
    // calls are placed.
    public MediaTransportPreference VoIPCallingPreference { get { return voIPCallingPreference; } set { voIPCallingPreference = value; } }
    private MediaTransportPreference voIPCallingPreference;
    // This parameter determines whether the Transfer Call To Voicemail feature is
    // enabled or disabled on the SIP client. Transfer calls to voicemail is disabled
    // by default.
    public bool TransferToVoicemailEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return transferToVoicemailEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { transferToVoicemailEnabled = value; } }
    private bool transferToVoicemailEnabled = false;
    //
    // Summary:
    //     Indicates whether SIPS URI should be used for connecting to the source using
    //     TLS. If the value is set to Yes, and the selected song is a remote song, and
    //     the call is routed through the Session Border Controller (SBC), the SIP messages
    //     will be sent on a TLS connection, and the Sips URI format, such as sips:user@domain.com,
    //     will be used. If the value is set to No, a SIP URI is used instead.
    public bool UseSIPSURIOverTLS { [return: MarshalAs(UnmanagedType.U1)] get { return useSIPSURIOverTLS; } [param: MarshalAs(UnmanagedType.U1)] set { useSIPSURIOverTLS = value; } }
    private bool useSIPSURIOverTLS = false;
    //
    // Summary:
    //     Gets or sets the signaling address mode of this client.
    //
    // Returns:
    //     The signaling address mode of this client.
    public SignalingAddressMode SignalingAddressMode { get { return signalingAddressMode; } set { signalingAddressMode = value; } }
    private SignalingAddressMode signalingAddressMode;
    //
    // Summary:
    //     Gets or sets the media address mode of this client.
    //
    // Returns:
    //     The preferred address mode of this client.
    public MediaAddressMode MediaAddressMode
    {
      get
      {
        return mediaAddressMode;
      }
      set
      {
        mediaAddressMode = value;
      }
    }
    private MediaAddressMode mediaAddressMode;
    // The SIP client uses the parameter defined in this dial plan to apply the correct
    // dial plan before sending a telephone number out in a SIP INVITE.
    public string DialPlan { get { return dialPlan; } set { dialPlan = value; } }
    private string dialPlan = null;
    // The SIP Client can handle multiple emergency numbers.  This collection contains the
    // numbers.
    public HashSet<string> EmergencyNumbers { get { return emergencyNumbers; } set { emergencyNumbers = value; } }
    /// <summary>
    /// A HashSet keeps no order and stores a repeated number once, so adding 911 twice leaves a
    /// single 911. Priority order is held only in EmergencyNumbersOrdered. Neither setter updates
    /// the other, so callers must set both to keep them consistent.
    /// </summary>
    private HashSet<string> emergencyNumbers;
    // emergency numbers ordered by priorities. e.g. if EmergencyNumbers contains {111, 444, 911}, EmergencyNumbersOrdered set will be { 911, 444, 111}
    public string[] EmergencyNumbersOrdered { get { return emergencyNumbersOrdered; } set { emergencyNumbersOrdered = value; } }
    /// <summary>
    /// This can still be null while EmergencyNumbers holds numbers, so a reader that needs priority
    /// order must handle null.
    /// </summary>
    private string[] emergencyNumbersOrdered = null;
    //
    // Summary:
    //     Gets or sets with what detail the SIP protocol sends its location info to the
    //     registrar or IPO server.
    //
    // Returns:
    //     this flag defines what detail the SIP protocol sends its location info to the
    //     registrar or IPO server.
    //
    // Remarks:
    //     If “TRUE”: Currently only the IP & MAC address will be sent to the Registrar/IPO.
    //     This info is needed by LocationInfo DLL's Distributed MLPP feature in a SLIC
    //     switch connected IPO.
    //
    //     If “False” : This preferences will have the following impact on SIP Protocol-
    //     1. The ‘Allow’ Header will not be sent to the registrar in SIP REGISTER message
    //     2. The ‘Supported’ Header will not be sent to the registrar in SIP REGISTER
    //     message.
    public bool EnableMacAddressInfoInSIPRegistration { [return: MarshalAs(UnmanagedType.U1)] get { return enableMacAddressInfoInSIPRegistration; } [param: MarshalAs(UnmanagedType.U1)] set { enableMacAddressInfoInSIPRegistration = value; } }
    private bool enableMacAddressInfoInSIPRegistration = false;
    public bool EnableDeskphoneModeOnStartup { [return: MarshalAs(UnmanagedType.U1)] get { return enableDeskphoneModeOnStartup; } [param: MarshalAs(UnmanagedType.U1)] set { enableDeskphoneModeOnStartup = value; } }
    private bool enableDeskphoneModeOnStartup = false;
    public bool EnableAlternateCLI { [return: MarshalAs(UnmanagedType.U1)] get { return enableAlternateCLI; } [param: MarshalAs(UnmanagedType.U1)] set { enableAlternateCLI = value; } }
    private bool enableAlternateCLI = false;
    // The SIP Client will use this value in the SIP 603 Decline Response payload for TC Busy or Do Not Disturb
    // on the remote SIP or Service Link devices. This Preference does not apply to Roaming Devices.
    public CallDenialPolicy CallDenialPolicy { get { return callDenialPolicy; } set { callDenialPolicy = value; } }
    private CallDenialPolicy callDenialPolicy;
    //
    // Summary:
    //     The number of simultaneous registrations to be maintained by default. If set
    //     to 0, the local configuration is used, otherwise that value takes precedence,
    //     and overrides the local configuration. The default value is 0.
    public uint MaxSimultaneousRegistrations { get { return maxSimultaneousRegistrations; } set { maxSimultaneousRegistrations = value; } }
    private uint maxSimultaneousRegistrations;
    public bool InitiateTCCallWhenForwardingEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return initiateTCCallWhenForwardingEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { initiateTCCallWhenForwardingEnabled = value; } }
    private bool initiateTCCallWhenForwardingEnabled = false;
    public bool BlindTransferEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return blindTransferEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { blindTransferEnabled = value; } }
    private bool blindTransferEnabled = false;
    public uint OtherPhoneModeRemoteMediaResponseTimeout { get { return otherPhoneModeRemoteMediaResponseTimeout; } set { otherPhoneModeRemoteMediaResponseTimeout = value; } }
    private uint otherPhoneModeRemoteMediaResponseTimeout;
    public bool EnableAsControlledEndpoint { [return: MarshalAs(UnmanagedType.U1)] get { return enableAsControlledEndpoint; } [param: MarshalAs(UnmanagedType.U1)] set { enableAsControlledEndpoint = value; } }
    private bool enableAsControlledEndpoint = false;
    public uint MaxNumberOfControllingEndpoints { get { return maxNumberOfControllingEndpoints; } set { maxNumberOfControllingEndpoints = value; } }
    private uint maxNumberOfControllingEndpoints;
    public bool AutomaticLineReservationEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return automaticLineReservationEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { automaticLineReservationEnabled = value; } }
    private bool automaticLineReservationEnabled = false;
    // Summary:
    //     This SIP preference enables or disables the support of RTP/RTCP Extended Reports
    //     (XR) defined by SIP.
    public bool RTCP5TracerouteCollectionEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return rTCP5TracerouteCollectionEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { rTCP5TracerouteCollectionEnabled = value; } }
    private bool rTCP5TracerouteCollectionEnabled = false;
    //
    // Summary:
    //     This SIP preference enables or disables the preservation of Dialogs when MS
    //     failure occurs and services switching to backup happens. If the PreserveDialogsOnFailover
    //     is set to “TRUE” this feature lets the MS switch automatically from primary
    //     to backup and vice versa, without affecting the end user experience.
    public bool PreserveDialogsOnFailover { [return: MarshalAs(UnmanagedType.U1)] get { return preserveDialogsOnFailover; } [param: MarshalAs(UnmanagedType.U1)] set { preserveDialogsOnFailover = value; } }
    private bool preserveDialogsOnFailover = false;
    // Summary:
    //     Enable or disable SRTP re-keying when a call is held.
    public bool SRTPRekeyingOnUnholdEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return sRTPRekeyingOnUnholdEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { sRTPRekeyingOnUnholdEnabled = value; } }
    private bool sRTPRekeyingOnUnholdEnabled = false;
    //
    // Summary:
    //     This SIP preference handles the scenario when ‘norefersub’ SIP header is not
    //     received in the ‘Supported’ SIP header from the Home System (such as an IP
    //     Office or an Aura Messaging system) and the SIP Call Transfer feature is enabled
    //     on the client side. The SIP client in that case, adds ‘norefersub’ in the Supported
    //     SIP header of the INVITE message.
    public bool PreferredContactURI { [return: MarshalAs(UnmanagedType.U1)] get { return preferredContactURI; } [param: MarshalAs(UnmanagedType.U1)] set { preferredContactURI = value; } }
    private bool preferredContactURI = false;
    // Summary:
    //     inidicates whether User to User Information Service (UUS1) is enabled or not
    public bool UserToUserInformationEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return userToUserInformationEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { userToUserInformationEnabled = value; } }
    private bool userToUserInformationEnabled = false;
    //
    // Summary:
    //     Initializes a new instance of the SipUserConfiguration class.
    //
    // Parameters:
    //   config:
    //     A native interop pointer
    internal unsafe SipUserConfiguration(clientsdk.CSIPUserConfiguration* config)
    {
      // Field initializers have already run when this line executes, so any value assigned during
      // initialization replaces the false and null defaults declared on the fields. The pointer
      // must stay valid for the whole call.
      InitializeWithNativeConfiguration(config);
    }

    /// <summary>
    /// Maps a managed encryption type to the crypto suite enum used by the native media layer.
    /// </summary>
    private clientsdk.media.etCryptoSuite GetNativeMediaEncryptionType(MediaEncryptionType type)
    {
      // This starting value never reaches the caller. Every case, including default, assigns
      // returnValue, so an unrecognised MediaEncryptionType ends as ctCryptoSuite_NULL, the same
      // suite as None, and not as an AES suite.
      clientsdk.media.etCryptoSuite returnValue = clientsdk.media.etCryptoSuite.CS_AES_128_Sha1_Hmac32;
      switch (type)
      {
        case MediaEncryptionType.None:
          returnValue = clientsdk.media.etCryptoSuite.ctCryptoSuite_NULL;
          break;
        case MediaEncryptionType.Aes128Sha1Hmac32:
          returnValue = clientsdk.media.etCryptoSuite.CS_AES_128_Sha1_Hmac32;
          break;
        case MediaEncryptionType.Aes128Sha1Hmac80:
          returnValue = clientsdk.media.etCryptoSuite.CS_AES_128_Sha1_Hmac80;
          break;
        case MediaEncryptionType.Aes256Sha1Hmac32:
          returnValue = clientsdk.media.etCryptoSuite.CS_AES_256_Sha1_Hmac32;
          break;
        case MediaEncryptionType.Aes256Sha1Hmac80:
          returnValue = clientsdk.media.etCryptoSuite.CS_AES_256_Sha1_Hmac80;
          break;


        // Any value outside the five listed members, such as an integer cast to
        // MediaEncryptionType, is passed to the media layer as the null crypto suite.
        default:
          returnValue = clientsdk.media.etCryptoSuite.ctCryptoSuite_NULL;
          break;

      }
      return returnValue;
    }

    /// <summary>
    /// Maps the managed media address mode to the native enum, one case for each of the four
    /// managed members.
    /// </summary>
    private clientsdk.etMediaAddressMode GetNativeMediaAddressMode(MediaAddressMode mediaAddressMode)
    {
      // Unlike the encryption mapping, this switch has no default case. An unrecognised
      // MediaAddressMode keeps this initial value and is passed on as eMAM_IPv4.
      clientsdk.etMediaAddressMode returnmediaAddressMode = clientsdk.etMediaAddressMode.eMAM_IPv4;
      switch (mediaAddressMode)
      {


        case MediaAddressMode.IPv4:
          returnmediaAddressMode = clientsdk.etMediaAddressMode.eMAM_IPv4;
          break;
        case MediaAddressMode.IPv6:
          returnmediaAddressMode = clientsdk.etMediaAddressMode.eMAM_IPv6;
          break;
        case MediaAddressMode.IPv4Then6:
          returnmediaAddressMode = clientsdk.etMediaAddressMode.eMAM_IPv4_THEN_IPv6;
          break;
        case MediaAddressMode.IPv6Then4:
          returnmediaAddressMode = clientsdk.etMediaAddressMode.eMAM_IPv6_THEN_IPv4;
          break;
      }
      return returnmediaAddressMode;
    }
    /// <summary>
    /// Converts a native media address mode back to the managed enum. For the four known modes it
    /// reverses GetNativeMediaAddressMode, so IPv6Then4 goes to eMAM_IPv6_THEN_IPv4 and comes back
    /// as IPv6Then4.
    /// </summary>
    private unsafe MediaAddressMode NativeMediaAddressModeFromNative(clientsdk.etMediaAddressMode* eNativeMediaAddressMode)
    {
      MediaAddressMode returnMediaAddressMode = MediaAddressMode.IPv4;
      // The pointer is dereferenced without a null check, so callers must pass the address of a
      // readable native value. Comparing as int accepts any stored number, and one that matches
      // none of the four cases leaves the result at IPv4.
      switch ((int)*eNativeMediaAddressMode)
      {
        case (int)clientsdk.etMediaAddressMode.eMAM_IPv4:
          returnMediaAddressMode = MediaAddressMode.IPv4;
          break;
        case (int)clientsdk.etMediaAddressMode.eMAM_IPv6:
          returnMediaAddressMode = MediaAddressMode.IPv6;
          break;
        case (int)clientsdk.etMediaAddressMode.eMAM_IPv4_THEN_IPv6:
          returnMediaAddressMode = MediaAddressMode.IPv4Then6;
          break;
        case (int)clientsdk.etMediaAddressMode.eMAM_IPv6_THEN_IPv4:
          returnMediaAddressMode = MediaAddressMode.IPv6Then4;
          break;
      }
      return returnMediaAddressMode;
    }



  }
}
