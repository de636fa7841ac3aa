using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    #pragma warning disable 1591
    /// <summary>This class represents the configuration of Web Collaboration Services</summary>
    /// <remarks> This class is dependent on the managed C++ class 
    ///           ZendeVexAPI_CPPWrapper::configCLSI.cpp 
    ///           for its implementation and therefore should not be changed
    ///           unless it is verified against that usage.
    /// </remarks>
    public class WcsConfiguration
    {
        [MarshalAs(UnmanagedType.U1)]
        private bool _Enabled;
        #pragma warning restore 1591

        #region Constructors

        /// <summary>
        /// The native pointer is read once here and is not kept, so later changes to the native
        /// struct are not reflected.
        /// </summary>
        internal unsafe WcsConfiguration(clientsdk.CWCSConfiguration* config)
        {
            this.InitializeWithNativeConfiguration(config);
        }

        /// <summary>
        /// Initializes with default configuration
        /// </summary>
        public WcsConfiguration()
        {
            this._Enabled = false;
        }
        #endregion
  
        #region Public Properties
        /// <summary>Status of Web Collaboration Services (Enabled/Disabled)</summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._Enabled = value; }
        }

        #endregion

        #region Internal Methods

        internal unsafe clientsdk.CWCSConfiguration* GetNativeConfiguration(clientsdk.CWCSConfiguration* config)
        {
            *(bool*)config = this._Enabled;
            return config;
        }

        #endregion

        #region Private Methods

        private unsafe void InitializeWithNativeConfiguration(clientsdk.CWCSConfiguration* config)
        {
            // Reads offset 0 of the native struct as a one-byte bool; the pointer must not be
            // null.
            this._Enabled = *((bool*)config);
        }

        #endregion
    }
}
