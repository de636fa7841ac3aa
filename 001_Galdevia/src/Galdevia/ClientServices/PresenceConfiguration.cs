using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Galdevia.ClientServices
{
    #pragma warning disable 1591
    /// <summary>This class represents the configuration of the presence service</summary>
    /// <remarks> This class is dependent on the managed C++ class 
    ///           ZendeVexAPI_CPPWrapper::configCLSI.cpp 
    ///           for its implementation and therefore should not be changed
    ///           unless it is verified against that usage.
    /// </remarks> 
    public class PresenceConfiguration
    {
        [MarshalAs(UnmanagedType.U1)]
        private bool _Enabled;
        [MarshalAs(UnmanagedType.U1)]
        private bool _SendAllCallsOnDoNotDisturb;
        private string _ServerAddress;
        [MarshalAs(UnmanagedType.U1)]
        private bool _ExportWindowsImProvider;
        private uint _AutoAwayTimeout;
        #pragma warning restore 1591

        #region Constructors

        /// <summary>
        /// Values are copied once from the native struct; the pointer is not retained.
        /// </summary>
        internal unsafe PresenceConfiguration(clientsdk.CPresenceConfiguration* config)
        {
            this.InitializeWithNativeConfiguration(config);
        }

        #endregion  

        #region Public Properties  
        
        /// <summary>status of Presence Service (Enabled/Disabled)</summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._Enabled = value; }
        }

        /// <summary>status of Send All Calls feature when on Do not Disturb</summary>
        public bool SendAllCallsOnDoNotDisturb
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._SendAllCallsOnDoNotDisturb; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._SendAllCallsOnDoNotDisturb = value; }
        }
        
        /// <summary>Server address registered by the client</summary>
        public string ServerAddress
        {
            get { return this._ServerAddress; }
            set { this._ServerAddress = value; }
        }

        /// <summary>Enable/Disable window 7 Im provider</summary>
        public bool ExportWindowsImProvider
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this._ExportWindowsImProvider; }            
            [param: MarshalAs(UnmanagedType.U1)]
            set { this._ExportWindowsImProvider = value; }
        }

        /// <summary>Get or Set the auto away timeout</summary>
        public uint AutoAwayTimeout
        {
            get { return this._AutoAwayTimeout; }
            set { this._AutoAwayTimeout = value; }
        }

        #endregion

        #region Private Methods

        private unsafe void InitializeWithNativeConfiguration(clientsdk.CPresenceConfiguration* config)
        {
            this._Enabled = *((bool*)config);
            // The server address is a native string object starting at offset 4, converted to a
            // managed string; the flags that follow begin at offset 28, so that native string
            // occupies 24 bytes.
            this._ServerAddress = Module1.STLStringToString((std.StlString*)((nint)config + 4));
            this._SendAllCallsOnDoNotDisturb = *((bool*)((nint)config + 28));
            this._ExportWindowsImProvider = *((bool*)((nint)config + 29));
            // The native four-byte value is read as signed and cast to uint, so a negative native
            // value becomes a large timeout.
            this._AutoAwayTimeout = (uint)*((int*)((nint)config + 32));
            // Keeps this object reachable until all the native reads above have finished.
            GC.KeepAlive(this);   
        }
        #endregion   
    }
}
