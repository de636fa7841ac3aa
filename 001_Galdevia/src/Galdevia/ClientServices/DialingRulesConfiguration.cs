using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Configuration for dialing rules processing.
    /// </summary>
    public partial class DialingRulesConfiguration
    {
        private bool _isEnabled;
        private string _outsideLineAccessCode;
        private string _countryCode;
        private string _areaCode;
        private bool _isRemoveAreaCodeForLocalCalls;
        private string _pbxPrefix;
        private string _longDistanceAccessCode;
        private string _internationalCallAccessCode;
        /// <summary>
        /// Arrays are stored by reference; a caller that changes the array after setting it also
        /// changes this configuration.
        /// </summary>
        private int[] _internalExtensionLengths;
        private int[] _nationalNumberLengths;
        private bool _isApplyARSToShortNumbers;
        private bool _isE164PassthroughEnabled;
        private bool _enablePoundKeyAsCallTrigger;
        /// <summary>
        /// The comment marks this as the exclusion flag; true leaves digit-manipulation results out
        /// of call records.
        /// </summary>
        private bool _isExcludeDialingRulesFromCallRecords; // True to exclude digit manipulation results
        

        /// <summary>
        /// Constructor for Native C++ Struct, <see cref="CDialingRulesConfiguration"/>
        /// </summary>
        /// <param name="config"></param>
        unsafe internal DialingRulesConfiguration(CDialingRulesConfiguration* config)
        {
            // InitializeWithNativeConfiguration is defined in another part of this partial class;
            // values are fixed at construction and afterwards change only through the setters.
            InitializeWithNativeConfiguration(config);
        }

        /// <summary>
        /// True to enable dialing rules manipulation on all outbound calls.
        /// </summary>
        public bool Enabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isEnabled = value; }
        }

        /// <summary>
        /// The outside line access code used to reach the originating area code and/or to reach an external number.
        /// </summary>
        public string OutsideLineAccessCode
        {
            get { return _outsideLineAccessCode; }
            set { _outsideLineAccessCode = value; }
        }

        /// <summary>
        /// The country code for the origination phone contact.
        /// </summary>
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        /// <summary>
        /// The default area code where the client is located, i.e. where all outbound calls will originate.
        /// </summary>
        public string AreaCode
        {
            get { return _areaCode; }
            set { _areaCode = value; }
        }

        /// <summary>
        /// True to remove the area code for local (same area code) calls.
        /// </summary>
        /// <remarks>
        /// This will only remove the area code of the destination number if it matches the caller's area code
        /// Calls to a different area code will not have the area code removed in any case.
        /// </remarks>
        public bool IsRemoveAreaCodeForLocalCalls
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isRemoveAreaCodeForLocalCalls; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isRemoveAreaCodeForLocalCalls = value; }
        }

        /// <summary>
        /// The PBX Prefix for the client system's PBX.
        /// </summary>
        public string PBXPrefix
        {
            get { return _pbxPrefix; }
            set { _pbxPrefix = value; }
        }

        /// <summary>
        /// The long distance access code to enable callers with a PBX Prefix to access long distance calling.
        /// </summary>
        public string LongDistanceAccessCode
        {
            get { return _longDistanceAccessCode; }
            set { _longDistanceAccessCode = value; }
        }

        /// <summary>
        /// The international call access code to enable callers with a PBX Prefix to access international calling.
        /// </summary>
        public string InternationalCallAccessCode
        {
            get { return _internationalCallAccessCode; }
            set { _internationalCallAccessCode = value; }
        }

        /// <summary>
        /// The lengths of the internal dialing extensions, or internal numbers that do not require a PBX Prefix dial off.
        /// </summary>
        /// <remarks>
        /// This setting also determines the range of numbers that will be extended to use the PBX prefix.
        /// For example:
        /// <list type="bullet">
        /// <item>If InternalExtensionLengths contains the numbers 2 and 4 and if the client is in area code 214, a dial
        /// string like "33 3333" will be outdialed as "9-214-3333-33-3333".</item>
        /// <item>However, if InternalExtensionLengths contains the numbers 3 and 4 and if
        /// the client is in area code 214, the same dial string "33 3333" will be outdialed as "3333-33-3333-33-3333".</item>
        /// </list>
        /// the second example shows how in the second case "33" is too short to be prepended with the PBX prefix and area code.
        /// either add 2 or 3 chars to the number like "330" to get in the accepted range or change the InternalExtensionLengths to 2 or so
        /// </remarks>
        public int[] InternalExtensionLengths
        {
            get { return _internalExtensionLengths; }
            set { _internalExtensionLengths = value; }
        }

        /// <summary>
        /// The number of digits in a national number.
        /// </summary>
        public int[] NationalNumberLengths
        {
            get { return _nationalNumberLengths; }
            set { _nationalNumberLengths = value; }
        }

        /// <summary>
        /// Determines if we should use ARS information when validating short numbers or if it is only to be used when detecting emergency numbers.
        /// Some systems have more than one area code and we need to know which subscriber is making the call. The ARS prefix is one way of determining the subscriber number.
        /// <para>Note that the ARS information is still used to determine emergency numbers.</para>
        /// </summary>
        public bool IsApplyARSToShortNumbers
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isApplyARSToShortNumbers; }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isApplyARSToShortNumbers = value; }
        }

        /// <summary>
        /// True if passing E.164 numbers should be used without any dialing manipulation.
        /// </summary>
        public bool IsE164PassthroughEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isE164PassthroughEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isE164PassthroughEnabled = value; }
        }

        /// <summary>
        /// Determines if the client should process a PBX access code as call trigger.
        /// </summary>
        public bool enablePoundKeyAsCallTrigger
        {
            // The property name starts with a lower-case letter; callers bind to that exact
            // spelling, so renaming it breaks the public API.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _enablePoundKeyAsCallTrigger; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _enablePoundKeyAsCallTrigger = value; }
        }

        /// <summary>
        /// True to enable the exclusion of digit manipulation results.
        /// </summary>
        public bool ExcludeDialingRulesFromCallRecordsEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isExcludeDialingRulesFromCallRecords; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isExcludeDialingRulesFromCallRecords = value; }
        }
    }
}
