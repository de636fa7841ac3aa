/*
 * Builds a managed copy of a native user configuration block by reading each sub-configuration
 * from a fixed byte offset from the start of that block. Both constructors lead into
 * InitializeWithNativeConfiguration. The internal constructor reads a block that the caller
 * supplies. The public constructor asks NativeClients for a fresh block of defaults, reads it, and
 * then deletes it. Each nested configuration type gets a pointer to its own region and reads its
 * fields from there, while the three trailing flags are read as single bytes. After that, the
 * results live in managed fields exposed through plain get/set properties.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    #pragma warning disable 1591
    /// <summary>This class represents the configuration of a user</summary>
    /// <remarks> This class is dependent on the managed C++ class 
    ///           ZendeVexAPI_CPPWrapper::configCLSI.cpp 
    ///           for its implementation and therefore should not be changed
    ///           unless it is verified against that usage.
    /// </remarks>
    public class UserConfiguration
    {
        private string _LocalCallLogFilePath;
        private SipUserConfiguration _SipUserConfiguration;
        private HttpUserConfiguration _HttpUserConfiguration;
        private AmmConfiguration _AmmConfiguration;
        private AcsConfiguration _AcsConfiguration;
        private GaldeviaMessagingConfiguration _GaldeviaMessagingConfiguration;
        private CesConfiguration _CesConfiguration;
        private LdapConfiguration _LdapConfiguration;
        private ConferenceConfiguration _ConferenceConfiguration;
        private DialingRulesConfiguration _DialingRulesConfiguration;
        private Ec500Configuration _Ec500Configuration;
        private PpmConfiguration _PpmConfiguration;
        private VideoUserConfiguration _VideoUserConfiguration;
        private WcsConfiguration _WcsConfiguration;
        private CalvitorConfiguration _CalvitorConfiguration;
        private IPOfficeConfiguration _IPOfficeConfiguration;
        private BfcpConfiguration _BfcpConfiguration;
        private LocalContactConfiguration _LocalContactConfiguration;
        private PresenceConfiguration _PresenceConfiguration;
        private MessagingConfiguration _MessagingConfiguration;
        private AgentConfiguration _AgentConfiguration;
        private LocationConfiguration _LocationConfiguration;
        private ExchangeConfiguration _ExchangeConfiguration;
        /// <summary>
        /// Marshalled as one byte, which matches the single-byte reads at offsets 2328, 2329 and
        /// 2330 in InitializeWithNativeConfiguration.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        private bool _ExternalAppInterfaceEnabled;
        [MarshalAs(UnmanagedType.U1)]
        private bool _BandwidthRegulationEnabled;
        [MarshalAs(UnmanagedType.U1)]
        private bool _ExportServiceEnabled;
        #pragma warning restore 1591

        /// <summary>
        /// Reads from a native block that the caller owns and does not free it, so the caller must
        /// keep the block valid for the whole call and release it afterwards.
        /// </summary>
        internal unsafe UserConfiguration(clientsdk.CUserConfiguration* config)
        {
            this.InitializeWithNativeConfiguration(config);
        }

        /// <summary>A configuration with the native defaults.</summary>
        public unsafe UserConfiguration()
        {
            // Obtains a native block that holds the SDK defaults. The last byte read from it is at
            // offset 2330, which is below the 2332 passed here.
            void* config = NativeClientSdk.NativeClients.NewConfiguration(2332u);
            // The try/finally deletes the native block even if one of the nested readers throws
            // partway through, so a failed read does not leave the block allocated.
            try
            {
                this.InitializeWithNativeConfiguration((clientsdk.CUserConfiguration*)config);
            }
            finally
            {
                // The block must not be touched after this call. The Calvitor, Exchange, local
                // contact, presence and WCS readers copy what they need into managed fields and
                // strings before this point.
                NativeClientSdk.NativeClients.DeleteConfiguration(config);
            }
        }

        /// <summary>Provides the local call log path on the client's computer</summary>
        /// <remarks>The local call log path on the client's computer</remarks>
        public string LocalCallLogFilePath
        {
            get { return this._LocalCallLogFilePath; }
            set { this._LocalCallLogFilePath = value; }
        }
        /// <summary>Local user's SIP configuration information.</summary>
        public SipUserConfiguration SipUserConfiguration
        {
            set { this._SipUserConfiguration = value; }
            get { return this._SipUserConfiguration; }
        }

        /// <summary>Local user's HTTP configuration information.</summary>
        public HttpUserConfiguration HttpUserConfiguration
        {
            set { this._HttpUserConfiguration = value; }
            get { return this._HttpUserConfiguration; }
        }

        /// <summary>Local user's Galdevia Messaging Network Management configuration information.</summary>
        public AmmConfiguration AmmConfiguration
        {
            set { this._AmmConfiguration = value; }
            get { return this._AmmConfiguration; }
        }

        /// <summary>Local user's Aura Conferencing configuration information.</summary>
        public AcsConfiguration AcsConfiguration
        {
            set { this._AcsConfiguration = value; }
            get { return this._AcsConfiguration; }
        }

        /// <summary>Local user's Galdevia Messaging Compatibility Service configuration information.</summary>
        public GaldeviaMessagingConfiguration GaldeviaMessagingConfiguration
        {
            set { this._GaldeviaMessagingConfiguration = value; }
            get { return this._GaldeviaMessagingConfiguration; }
        }

        /// <summary>Local user's CES configuration information.</summary>
        public CesConfiguration CesConfiguration
        {
            set { this._CesConfiguration = value; }
            get { return this._CesConfiguration; }
        }

        /// <summary>Local user's LDAP configuration information.</summary>
        public LdapConfiguration LdapConfiguration
        {
            set { this._LdapConfiguration = value; }
            get { return this._LdapConfiguration; }
        }

        /// <summary>Local user's Video Conferencing configuration information.</summary>
        public ConferenceConfiguration ConferenceConfiguration
        {
            set { this._ConferenceConfiguration = value; }
            get { return this._ConferenceConfiguration; }
        }

        /// <summary>Local user's Dialing rules configuration information.</summary>
        public DialingRulesConfiguration DialingRulesConfiguration
        {
            set { this._DialingRulesConfiguration = value; }
            get { return this._DialingRulesConfiguration; }
        }

        /// <summary>Local user's EC500 configuration information.</summary>
        public Ec500Configuration Ec500Configuration
        {
            set { this._Ec500Configuration = value; }
            get { return this._Ec500Configuration; }
        }
       
        /// <summary>Local user's Ppm configuration information.</summary>
        public PpmConfiguration PpmConfiguration
        {
            set { this._PpmConfiguration = value; }
            get { return this._PpmConfiguration; }
        }
        
        /// <summary>Local user's Video Conferencing configuration information.</summary>
        public VideoUserConfiguration VideoUserConfiguration
        {
            set { this._VideoUserConfiguration = value; }
            get { return this._VideoUserConfiguration; }
        }

        /// <summary>Local user's Web Collaboration Services configuration information.</summary>
        public WcsConfiguration WcsConfiguration
        {
            // Replacing this with a new WcsConfiguration() gives Enabled false instead of the
            // native default read from the block.
            set { this._WcsConfiguration = value; }
            get { return this._WcsConfiguration; }
        }

        /// <summary>Local user's Calvitor configuration information.</summary>
        public CalvitorConfiguration CalvitorConfiguration
        {
            // Replaces the whole sub-configuration object. CalvitorConfiguration also has a public
            // constructor that loads its own native defaults, so a replacement does not have to
            // come from this user block.
            set { this._CalvitorConfiguration = value; }
            get { return this._CalvitorConfiguration; }
        }

        /// <summary>Local user's IPOffice configuration information.</summary>
        public IPOfficeConfiguration IPOfficeConfiguration
        {
            set { this._IPOfficeConfiguration = value; }
            get { return this._IPOfficeConfiguration; }
        }

        /// <summary>Local user's BFCP configuration information.</summary>
        public BfcpConfiguration BfcpConfiguration
        {
            set { this._BfcpConfiguration = value; }
            get { return this._BfcpConfiguration; }
        }

        /// <summary>Local user's Local Contact Service configuration information.</summary>
        public LocalContactConfiguration LocalContactConfiguration
        {
            set { this._LocalContactConfiguration = value; }
            get { return this._LocalContactConfiguration; }
        }

        /// <summary>Local user's Presence configuration information.</summary>
        public PresenceConfiguration PresenceConfiguration
        {
            set { this._PresenceConfiguration = value; }
            get { return this._PresenceConfiguration; }
        }

        /// <summary>Local user's Instant Messaging configuration information.</summary>
        public MessagingConfiguration MessagingConfiguration
        {
            set { this._MessagingConfiguration = value; }
            get { return this._MessagingConfiguration; }
        }

        /// <summary>Local user's Agent Log configuration information.</summary>
        public AgentConfiguration AgentConfiguration
        {
            set { this._AgentConfiguration = value; }
            get { return this._AgentConfiguration; }
        }

        /// <summary>Local user's Location configuration information.</summary>
        public LocationConfiguration LocationConfiguration
        {
            set { this._LocationConfiguration = value; }
            get { return this._LocationConfiguration; }
        }

        /// <summary>Local user's Exchange configuration information.</summary>
        public ExchangeConfiguration ExchangeConfiguration
        {
            set { this._ExchangeConfiguration = value; }
            get { return this._ExchangeConfiguration; }
        }

        /// <summary>Status of External Application Interface</summary>
        public bool ExternalAppInterfaceEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._ExternalAppInterfaceEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._ExternalAppInterfaceEnabled = value; }
        }

        /// <summary>Status of Bandwidth Regulation (Enabled/Disabled)</summary>
        public bool BandwidthRegulationEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._BandwidthRegulationEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._BandwidthRegulationEnabled = value; }
        }

        /// <summary>Status of Export service (Enabled/Disabled)</summary>
        public bool ExportServiceEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._ExportServiceEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._ExportServiceEnabled = value; }
        }

        /// <summary>
        /// The order of the assignments below does not follow memory order. Each nested reader is
        /// given config plus its own offset, so reordering the lines changes nothing, but changing
        /// an offset reads a different region. For example, dialing rules at 1100 is read after
        /// conference at 1280, and IPOffice at 740 sits between Galdevia messaging at 700 and CES
        /// at 920.
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(clientsdk.CUserConfiguration* config)
        {
            // Offset 0 holds an STL string. Presence's own layout shows such a string taking 24
            // bytes (its offsets 4 to 28), which agrees with the SIP region starting at 24.
            this._LocalCallLogFilePath = Module1.STLStringToString((std.StlString*)config);
            this._SipUserConfiguration = new SipUserConfiguration((clientsdk.CSIPUserConfiguration*)((nint)config + 24));
            this._AmmConfiguration = new AmmConfiguration((clientsdk.CAMMConfiguration*)((nint)config + 508));
            this._AcsConfiguration = new AcsConfiguration((clientsdk.CACSConfiguration*)((nint)config + 620));
            this._GaldeviaMessagingConfiguration = new GaldeviaMessagingConfiguration((clientsdk.CGaldeviaMessagingConfiguration*)((nint)config + 700));
            this._CesConfiguration = new CesConfiguration((clientsdk.CCESConfiguration*)((nint)config + 920));
            this._LdapConfiguration = new LdapConfiguration((clientsdk.CLDAPConfiguration*)((nint)config + 984));
            this._ConferenceConfiguration = new ConferenceConfiguration((clientsdk.CConferenceConfiguration*)((nint)config + 1280));
            this._DialingRulesConfiguration = new DialingRulesConfiguration((clientsdk.CDialingRulesConfiguration*)((nint)config + 1100));
            this._Ec500Configuration = new Ec500Configuration((clientsdk.CEC500Configuration*)((nint)config + 1624));
            this._PpmConfiguration = new PpmConfiguration((clientsdk.CPPMConfiguration*)((nint)config + 1456));
            this._VideoUserConfiguration = new VideoUserConfiguration((clientsdk.CVideoUserConfiguration*)((nint)config + 1868));
            // WCS reads a single bool at 1852, and the video region starts at 1868, so the byte
            // read here lies clear of the video region.
            this._WcsConfiguration = new WcsConfiguration((clientsdk.CWCSConfiguration*)((nint)config + 1852));
            // Calvitor at 2000 lies beyond presence at 1880, which is read up to offset 1915 (1880
            // plus 35).
            this._CalvitorConfiguration = new CalvitorConfiguration((clientsdk.CCalvitorProviderConfiguration*)((nint)config + 2000));
            this._IPOfficeConfiguration = new IPOfficeConfiguration((clientsdk.CIPOConfiguration*)((nint)config + 740));
            // Local contact reads a bool at its offset 0, a ushort at 2 and a bool at 4. That
            // covers bytes 1872 to 1876, before presence begins at 1880.
            this._LocalContactConfiguration = new LocalContactConfiguration((clientsdk.CLocalContactConfiguration*)((nint)config + 1872));
            this._PresenceConfiguration = new PresenceConfiguration((clientsdk.CPresenceConfiguration*)((nint)config + 1880));
            // Messaging starts at 2196, which is Calvitor's offset of 2000 plus the 196 that
            // CalvitorConfiguration's default constructor passes to NewConfiguration.
            this._MessagingConfiguration = new MessagingConfiguration((clientsdk.CMessagingConfiguration*)((nint)config + 2196));
            this._AgentConfiguration = new AgentConfiguration((clientsdk.CAgentConfiguration*)((nint)config + 2204));
            this._LocationConfiguration = new LocationConfiguration((clientsdk.CLocationConfiguration*)((nint)config + 2212));
            // Exchange reads up to its four-byte int at its offset 52, ending at byte 2307 (2252
            // plus 55). That is well before the trailing flags at 2328.
            this._ExchangeConfiguration = new ExchangeConfiguration((clientsdk.CExchangeConfiguration*)((nint)config + 2252));
            // The three flags are read straight from consecutive single bytes at the end of the
            // block, and each is stored without any conversion.
            this._ExternalAppInterfaceEnabled = *((bool*)((nint)config + 2328));
            this._BandwidthRegulationEnabled = *((bool*)((nint)config + 2329));
            this._ExportServiceEnabled = *((bool*)((nint)config + 2330));
            // Keeps this object reachable until every read above has finished.
            GC.KeepAlive(this);   
        }
    }
}
