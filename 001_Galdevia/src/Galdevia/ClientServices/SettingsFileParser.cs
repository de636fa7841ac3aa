/*
 * Wraps a native filtered settings-file parser in a disposable managed object. The three-argument
 * constructor bundles the getter, setter and extra-file callbacks into a managed delegate and
 * places it in a native thunk. It then hands that thunk to the parser, so native code can call
 * back into managed code. The parameterless constructor builds the parser with no thunk. Both
 * constructors allocate a native string for the file text, and disposal, explicit or from the
 * finalizer, goes through ReleaseNativeResources.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public partial class SettingsFileParser : IDisposable
    {
        /// <summary>
        /// Native parser; left null when its allocation returned null.
        /// </summary>
        private unsafe clientsdk.ISettingsFileParser* m_pcWrapped = null;
        /// <summary>
        /// Thunk that forwards the parser's callbacks to the managed delegate; null for the
        /// parameterless constructor.
        /// </summary>
        private unsafe CSettingsFileParserDelegateThunk* m_pcUnManagedDeleg = null;
        private unsafe NativeString* m_strFileFullText;

        /// <summary>
        /// The thunk is built before the parser because the parser is constructed with the thunk's
        /// pointer.
        /// </summary>
        public unsafe SettingsFileParser(GetSettingsFileVariable getter, SetSettingsFileVariable setter, OnAdditionalSettingsFileRequested onAdditionalSettings)
        {
            clientsdk.CFilteredSettingsFileParser* parserMemory;
            CSettingsFileParserDelegateThunk* thunkMemory;
            clientsdk.CFilteredSettingsFileParser* parser;
            NativeString* fileText, fileTextMemory;
            CSettingsFileParserDelegateThunk* thunk;
            SettingsFileParserDelegate Deleg = new SettingsFileParserDelegate(getter, setter, onAdditionalSettings);

            // If allocation returns null, construction is skipped and thunk stays null.
            thunkMemory = (CSettingsFileParserDelegateThunk*)NativeModule.@new(8u);
            try
            {
                if (thunkMemory != null)
                {
                    thunk = NativeModule.ConstructDelegateThunk(thunkMemory, Deleg);
                }
                else
                {
                    thunk = null;
                }
            }
            catch
            {
                // Frees the raw 8 bytes when thunk construction throws, then rethrows the original
                // exception.
                NativeModule.delete((void*)thunkMemory, 8u);

                throw;
            }

            m_pcUnManagedDeleg = thunk;

            fileTextMemory = (NativeString*)NativeModule.@new(24u);
            if (fileTextMemory != null)
            {
                fileText = NativeModule.ConstructNativeString(fileTextMemory);
            }
            else
            {
                fileText = null;
            }

            m_strFileFullText = fileText;

            // At this point m_pcUnManagedDeleg already holds the thunk that the parser receives.
            parserMemory = (clientsdk.CFilteredSettingsFileParser*)NativeModule.@new(16u);
            try
            {
                if (parserMemory != null)
                {
                    parser = NativeModule.ConstructFilteredParser(parserMemory, (clientsdk.ISettingsFileParserDelegate*)m_pcUnManagedDeleg);
                }
                else
                {
                    parser = null;
                }
            }
            catch
            {
                // Frees the raw 16 bytes when parser construction throws, then rethrows.
                NativeModule.delete((void*)parserMemory, 16u);

                throw;
            }

            m_pcWrapped = (clientsdk.ISettingsFileParser*)parser;

            // Keeps this object reachable until construction ends, so the finalizer cannot release
            // native memory while fields are still being assigned.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Builds the parser with a null delegate, so there is nothing for the parser to call back
        /// into.
        /// </summary>
        public unsafe SettingsFileParser()
        {
            clientsdk.CFilteredSettingsFileParser* parserMemory, parser;
            NativeString* fileText, fileTextMemory;

            fileTextMemory = (NativeString*)NativeModule.@new(24u);
            if (fileTextMemory != null)
            {
                fileText = NativeModule.ConstructNativeString(fileTextMemory);
            }
            else
            {
                fileText = null;
            }

            m_strFileFullText = fileText;

            parserMemory = (clientsdk.CFilteredSettingsFileParser*)NativeModule.@new(16u);
            try
            {
                if (parserMemory != null)
                {
                    parser = NativeModule.ConstructFilteredParser(parserMemory, null);
                }
                else
                {
                    parser = null;
                }
            }
            catch
            {
                NativeModule.delete((void*)parserMemory, 16u);

                throw;
            }

            m_pcWrapped = (clientsdk.ISettingsFileParser*)parser;

            m_pcUnManagedDeleg = null;
        }

        /// <summary>
        /// Callback types wrapped by the three-argument constructor; native code reaches them
        /// through the thunk.
        /// </summary>
        public delegate void OnAdditionalSettingsFileRequested(string path);

        public delegate string GetSettingsFileVariable(string name);

        public delegate void SetSettingsFileVariable(string name, string value);

        ~SettingsFileParser()
        {
            // False marks the call as coming from the finalizer.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Native memory is already released, so finalization is suppressed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNativeResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        /// <summary>
        /// Goes through the public Dispose so finalization is also suppressed.
        /// </summary>
        private void DisposeSelf()
        {
            Dispose();
        }
    }
}
