using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// EC500 configuration.
    /// </summary>
    public class Ec500Configuration
    {
        private bool _isEnabled;
        private string _voiceMailNumber;
        private string _fneSimRingEnableNo;
        private string _fneSimRingDisableNo;
        private string _fneCallForwardEnableNo;
        private string _fneCallForwardCancelNo;
        private string _fneActiveAppearanceSelectNo;
        private string _fneIdleAppearanceSelectNo;
        private string _fneSendAllCallsEnableNo;
        private string _fneSendAllCallsCancelNo;
        /// <summary>
        /// Seconds are held as a signed int, so a negative delay can be stored; no range check is
        /// made here or in the setter.
        /// </summary>
        private int _fneSetupDelay;
        private bool _isStationSecurityEnabled;

        /// <summary>
        /// Constructor for Native C++ Struct, <see cref="CEC500Configuration"/>
        /// </summary>
        /// <param name="config"></param>
        unsafe internal Ec500Configuration(CEC500Configuration* config)
        {
            InitializeWithNativeConfiguration(config);
        }

        /// <summary>
        /// True to enable EC500 feature.
        /// </summary>
        public bool Enabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isEnabled = value; }
        }

        /// <summary>
        /// The voicemail number.
        /// </summary>
        public string VoicemailNumber
        {
            get { return _voiceMailNumber; }
            set { _voiceMailNumber = value; }
        }

        /// <summary>
        /// The simring enable number.
        /// </summary>
        public string FNESimRingEnableNumber
        {
            get { return _fneSimRingEnableNo; }
            set { _fneSimRingEnableNo = value; }
        }

        /// <summary>
        /// The simring disable number.
        /// </summary>
        public string FNESimRingDisableNumber
        {
            get { return _fneSimRingDisableNo; }
            set { _fneSimRingDisableNo = value; }
        }

        /// <summary>
        /// The FNE callfoward enable number.
        /// </summary>
        public string FNECallForwardEnableNumber
        {
            get { return _fneCallForwardEnableNo; }
            set { _fneCallForwardEnableNo = value; }
        }

        /// <summary>
        /// The FNE callfoward cancel number.
        /// </summary>
        public string FNECallForwardCancelNumber
        {
            get { return _fneCallForwardCancelNo; }
            set { _fneCallForwardCancelNo = value; }
        }

        /// <summary>
        /// The FNE active appearance select number.
        /// </summary>
        public string FNEActiveAppearanceSelectNumber
        {
            get { return _fneActiveAppearanceSelectNo; }
            set { _fneActiveAppearanceSelectNo = value; }
        }

        /// <summary>
        /// The FNE idle appearance select number.
        /// </summary>
        public string FNEIdleAppearanceSelectNumber
        {
            get { return _fneIdleAppearanceSelectNo; }
            set { _fneIdleAppearanceSelectNo = value; }
        }

        /// <summary>
        /// The FNE send all calls enable number.
        /// </summary>
        public string FNESendAllCallsEnableNumber
        {
            get { return _fneSendAllCallsEnableNo; }
            set { _fneSendAllCallsEnableNo = value; }
        }

        /// <summary>
        /// The FNE send all calls cancel number.
        /// </summary>
        public string FNESendAllCallsCancelNumber
        {
            get { return _fneSendAllCallsCancelNo; }
            set { _fneSendAllCallsCancelNo = value; }
        }

        /// <summary>
        /// The timeout in seconds to provide the additional digits for sigle-step transfer.
        /// </summary>
        public int FNESetupDelayInSeconds
        {
            get { return _fneSetupDelay; }
            set { _fneSetupDelay = value; }
        }

        /// <summary>
        /// Tells the client if station security is enabled
        /// </summary>
        public bool StationSecurityEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isStationSecurityEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isStationSecurityEnabled = value; }
        }

        /// <summary>
        /// Copies the ten number strings one-to-one; each native name differs from the managed one,
        /// for example CallFwdNumber feeds the call-forward enable number.
        /// </summary>
        unsafe private void InitializeWithNativeConfiguration(CEC500Configuration* config)
        {
            // Any non-zero native byte counts as enabled.
            _isEnabled = config->enabled != 0;
            _voiceMailNumber = config->voicemailNumber.STLStringToString();
            _fneSimRingEnableNo = config->fneServiceSimulRingEnabledNumber.STLStringToString();
            _fneSimRingDisableNo = config->fneServiceSimulRingDisabledNumber.STLStringToString();
            _fneCallForwardEnableNo = config->fneServiceCallFwdNumber.STLStringToString();
            _fneCallForwardCancelNo = config->fneServiceCallFwdCancelNumber.STLStringToString();
            _fneActiveAppearanceSelectNo = config->fneServiceActiveAppearanceSelectNumber.STLStringToString();
            _fneIdleAppearanceSelectNo = config->fneServiceIdleAppearanceSelectNumber.STLStringToString();
            _fneSendAllCallsEnableNo = config->fneServiceSendAllCallsEnabledNumber.STLStringToString();
            _fneSendAllCallsCancelNo = config->fneServiceSendAllCallsDisabledNumber.STLStringToString();
            // Copied as-is from the native setup delay with no conversion of units.
            _fneSetupDelay = config->fneServiceSetupDelay;
            _isStationSecurityEnabled = config->stationSecurityEnabled != 0;
            // Keeps this object reachable until all native fields have been copied.
            GC.KeepAlive(this);
        }
    }
}
