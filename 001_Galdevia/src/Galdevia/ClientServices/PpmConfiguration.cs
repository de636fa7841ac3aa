/*
 * Holds PPM server settings as a managed object filled once from a native CPPMConfiguration. The
 * internal constructor hands the pointer to InitializeWithNativeConfiguration, which turns numeric
 * flags into bools, wraps the embedded server info, maps the button policy enum, and copies the
 * timeout and group ID. After that, every field is plain state, read and replaced through the
 * public properties with no checks. The credential provider is never read from the native struct.
 * The two private policy helpers translate the button policy enum in each direction, sending
 * unknown values to NotSupported.
 */
using System;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Configuration for the PPM server.
    /// </summary>
    public class PpmConfiguration
    {
        private bool _ppmIsEnabled;
        private bool _contactsEnabled;
        private bool _callJournalingEnabled;
        private ServerInfo _serverInfo;
        /// <summary>
        /// Not set by the native constructor, so it stays null until a caller assigns
        /// CredentialProvider.
        /// </summary>
        private ICredentialProvider _credentialProvider;
        private ButtonCustomizationPolicy _buttonCustomizationPolicy;
        private bool _isPPMPersistentDataEnabled;
        /// <summary>
        /// Seconds, per the property docs; copied as-is from the native struct with no range check,
        /// so 0 passes through unchanged.
        /// </summary>
        private ushort _ppmConfigRequestTimeout;
        private uint _ppmConfigGroupId;

        /// <summary>
        /// Constructor for Native C++ Struct, <see cref="CPPMConfiguration"/>
        /// </summary>
        /// <param name="config"></param>
        unsafe internal PpmConfiguration(CPPMConfiguration* config)
        {
            // All state comes from the native struct here, so config must point to a valid
            // CPPMConfiguration for the whole call, since every field is read through it.
            InitializeWithNativeConfiguration(config);
        }

        /// <summary>
        /// Set to true to enable PPM.
        /// </summary>
        public bool Enabled
        {
            // U1 marshals the bool as a single byte when this accessor is used across the native
            // boundary; the same attribute recurs on each bool accessor below.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _ppmIsEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _ppmIsEnabled = value; }
        }

        /// <summary>
        /// Set to true to enable PPM Administered Contacts.
        /// </summary>
        public bool ContactsEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _contactsEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _contactsEnabled = value; }
        }

        /// <summary>
        /// Set to true to journal call detail records to the PPM.
        /// </summary>
        public bool CallJournalingEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _callJournalingEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _callJournalingEnabled = value; }
        }

        /// <summary>
        /// The <see cref="ServerInfo"/> that defines the details of the PPM server that will be used.
        /// </summary>
        public ServerInfo ServerInfo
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
        /// The <see cref="ButtonCustomizationPolicy"/> for the endpoint administration of button mapping.
        /// </summary>
        public ButtonCustomizationPolicy ButtonCustomizationPolicy
        {
            get { return _buttonCustomizationPolicy; }
            set { _buttonCustomizationPolicy = value; }
        }

        /// <summary>
        /// The flag to indicate PPM server supports persistent configuration change or not.
        /// </summary>
        public bool PPMPersistentDataEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return _isPPMPersistentDataEnabled; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { _isPPMPersistentDataEnabled = value; }
        }

        /// <summary>
        /// PPM configuration request timeout, unit in seconds.
        /// </summary>
        public ushort PPMConfigRequestTimeout
        {
            get { return _ppmConfigRequestTimeout; }
            set { _ppmConfigRequestTimeout = value; }
        }

        /// <summary>
        /// The user configuration group ID that was returned from PPM.
        /// </summary>
        public uint PPMConfigGroupId
        {
            get { return _ppmConfigGroupId; }
            set { _ppmConfigGroupId = value; }
        }



        /// <summary>
        /// Reads each native field once. The flags, policy, timeout and group ID are copied as
        /// values, so later changes to the native struct do not reach them.
        /// </summary>
        unsafe void InitializeWithNativeConfiguration(CPPMConfiguration* config)
        {
            // Native flags are numeric, and any non-zero value becomes true: 2 yields true, 0
            // yields false.
            _ppmIsEnabled = config->ppmIsEnabled != 0;
            _contactsEnabled = config->contactsEnabled != 0;
            // The managed CallJournalingEnabled is seeded from the native callJournalingSupported
            // field.
            _callJournalingEnabled = config->callJournalingSupported != 0;
            // ServerInfo is built from a CServerInfo pointer computed as config's address plus 4
            // bytes rather than from a named field, so this line depends on the native struct
            // layout.
            _serverInfo = new ServerInfo((CServerInfo*)((byte*)config + 4));
            ButtonCustomizationPolicy buttonCustomizationPolicy;
            // Same mapping as GetButtonCustomizationPolicyFromNative: the two known values map
            // directly, and any other native value falls back to NotSupported.
            switch (config->buttonCustomizationPolicy)
            {
                case clientsdk.etButtonCustomizationPolicy.constButtonCustomizationSupported:
                    buttonCustomizationPolicy = ButtonCustomizationPolicy.ButtonCustomizationSupported;
                    break;
                case clientsdk.etButtonCustomizationPolicy.constButtonCustomizationNotSupported:
                    buttonCustomizationPolicy = ButtonCustomizationPolicy.ButtonCustomizationNotSupported;
                    break;
                default:
                    buttonCustomizationPolicy = ButtonCustomizationPolicy.ButtonCustomizationNotSupported;
                    break;            
                
            }

            _buttonCustomizationPolicy = buttonCustomizationPolicy;
            _isPPMPersistentDataEnabled = config->isPPMPersistentDataEnabled != 0;
            _ppmConfigRequestTimeout = config->ppmConfigRequestTimeout;
            // The explicit cast converts the native group ID to uint; under default unchecked
            // conversion a negative source such as -1 would become 4294967295.
            _ppmConfigGroupId = (uint)(config->ppmConfigGroupID);
            // Keeps this instance reachable until every field above has been assigned.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Native-to-managed policy conversion; unrecognised native values map to
        /// ButtonCustomizationNotSupported rather than throwing.
        /// </summary>
        private ButtonCustomizationPolicy GetButtonCustomizationPolicyFromNative(clientsdk.etButtonCustomizationPolicy policy)
        {
            switch (policy)
            {
                case clientsdk.etButtonCustomizationPolicy.constButtonCustomizationSupported:
                    return ButtonCustomizationPolicy.ButtonCustomizationSupported;
                case clientsdk.etButtonCustomizationPolicy.constButtonCustomizationNotSupported:
                    return ButtonCustomizationPolicy.ButtonCustomizationNotSupported;
                

                default:
                    return ButtonCustomizationPolicy.ButtonCustomizationNotSupported;
            }
        }
        /// <summary>
        /// Managed-to-native conversion, the inverse of the method above. An integer cast into
        /// ButtonCustomizationPolicy that matches neither named value yields
        /// constButtonCustomizationNotSupported, so any unknown value ends at NotSupported in
        /// either direction.
        /// </summary>
        private clientsdk.etButtonCustomizationPolicy GetNativeButtonCustomizationPolicy(ButtonCustomizationPolicy policy)
        {
            switch (policy)
            {
                case ButtonCustomizationPolicy.ButtonCustomizationSupported:
                    return clientsdk.etButtonCustomizationPolicy.constButtonCustomizationSupported;
                case ButtonCustomizationPolicy.ButtonCustomizationNotSupported:
                    return clientsdk.etButtonCustomizationPolicy.constButtonCustomizationNotSupported;
                default:
                    return clientsdk.etButtonCustomizationPolicy.constButtonCustomizationNotSupported;
            }
        }
    }
}
