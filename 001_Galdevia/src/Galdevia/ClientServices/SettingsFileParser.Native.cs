using System;
using System.Runtime.InteropServices;
using NativeClientSdk;

namespace Galdevia.ClientServices
{
    public partial class SettingsFileParser
    {
        /// <summary>
        /// Frees the native parser (16 bytes), the file text (a 24-byte std::string) and the
        /// delegate thunk (8 bytes, with its GCHandle), once.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            clientsdk.ISettingsFileParser* parser = m_pcWrapped;
            m_pcWrapped = null;
            if (parser != null)
            {
                NativeModule.delete(parser, 16u);
            }
            NativeString* fileText = m_strFileFullText;
            m_strFileFullText = null;
            if (fileText != null)
            {
                StdString.Destroy(fileText);
                NativeModule.delete(fileText, 24u);
            }
            CSettingsFileParserDelegateThunk* thunk = m_pcUnManagedDeleg;
            m_pcUnManagedDeleg = null;
            if (thunk != null)
            {
                NativeModule.DestroyDelegateThunk(thunk);
                NativeModule.delete(thunk, 8u);
            }
        }
    }

    /// <summary>
    /// The managed side of a settings-file parser's callbacks: reads and writes settings
    /// variables and is told about additional settings files, through the application's
    /// delegates. The native parser reaches it through a CSettingsFileParserDelegateThunk.
    /// </summary>
    internal class SettingsFileParserDelegate
    {
        private readonly SettingsFileParser.GetSettingsFileVariable m_Getter;
        private readonly SettingsFileParser.SetSettingsFileVariable m_Setter;
        private readonly SettingsFileParser.OnAdditionalSettingsFileRequested m_OnAdditionalSettings;

        internal SettingsFileParserDelegate(SettingsFileParser.GetSettingsFileVariable getter, SettingsFileParser.SetSettingsFileVariable setter, SettingsFileParser.OnAdditionalSettingsFileRequested onAdditionalSettings)
        {
            m_Getter = getter;
            m_Setter = setter;
            m_OnAdditionalSettings = onAdditionalSettings;
        }

        /// <summary>The value of a settings variable, or null without a getter.</summary>
        internal string GetVariable(string name)
        {
            return m_Getter != null ? m_Getter(name) : null;
        }

        internal void SetVariable(string name, string value)
        {
            if (m_Setter != null)
            {
                m_Setter(name, value);
            }
        }

        internal void OnAdditionalSettingsFileRequested(string path)
        {
            if (m_OnAdditionalSettings != null)
            {
                m_OnAdditionalSettings(path);
            }
        }
    }

    /// <summary>
    /// The native object through which the parser calls a SettingsFileParserDelegate: +0 the
    /// vtable word, +4 a GCHandle (32-bit) to the delegate; 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CSettingsFileParserDelegateThunk
    {
    }
}
