using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    #pragma warning disable 1591
    /// <summary>This class represents the configuration of the local contact service</summary>
    /// <remarks> This class is dependent on the managed C++ class 
    ///           ZendeVexAPI_CPPWrapper::configCLSI.cpp 
    ///           for its implementation and therefore should not be changed
    ///           unless it is verified against that usage.
    /// </remarks>
    public class LocalContactConfiguration
    {
        [MarshalAs(UnmanagedType.U1)]
        private bool _Enabled;
        [MarshalAs(UnmanagedType.U1)]
        private bool _SkypeForBusinessContactsEnabled;
        /// <summary>
        /// Kept as ushort to match the two-byte native field read at offset 2.
        /// </summary>
        private ushort _ContactMatchingMinDigits;
        #pragma warning restore 1591

        #region Constructors

        /// <summary>
        /// Copies the native values once; setters change only this managed copy.
        /// </summary>
        internal unsafe LocalContactConfiguration(clientsdk.CLocalContactConfiguration* config)
        {
            this.InitializeWithNativeConfiguration(config);
        }

        #endregion

        #region Public Properties

        /// <summary>Status of Local Contact Service (Enabled/Disabled)</summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._Enabled = value; }
        }
   
        /// <summary>Status of Skype for Business contacts digit matching (Enabled/Disabled)</summary>
        public bool SkypeForBusinessContactsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._SkypeForBusinessContactsEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._SkypeForBusinessContactsEnabled = value; }
        }

        /// <summary>Local contact matching minimum digits that must match to user latest call log</summary>
        public ushort ContactMatchingMinDigits
        {
            get { return this._ContactMatchingMinDigits; }
            set { this._ContactMatchingMinDigits = value; }
        }

        #endregion  

        #region Private Methods

        private unsafe void InitializeWithNativeConfiguration(clientsdk.CLocalContactConfiguration* config)
        {
            this._Enabled = *((bool*)config);
            // Offset 4 is read before offset 2, but the order does not matter since each read is
            // independent; both offsets must match the native layout.
            this._SkypeForBusinessContactsEnabled = *((bool*)((nint)config + 4));
            // The minimum-digits value sits at offset 2, between the two flags, as a two-byte
            // unsigned value.
            this._ContactMatchingMinDigits = *((ushort*)((nint)config + 2));
        }

        #endregion
    }
}
