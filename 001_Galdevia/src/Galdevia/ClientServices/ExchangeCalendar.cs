/*
 * Copies one native calendar record, made of three native strings, into managed strings exposed
 * through read-only properties.
 */
using System;
using Galdevia.ClientSDK;
using System.Runtime.CompilerServices;
namespace Galdevia.ClientServices
{
    public class ExchangeCalendar
    {
        public String ParentFolderId
        {
            get { return m_ParentFolderId; }
        }

        public String FolderId
        {
            get { return m_FolderId; }
        }

        public String FolderName
        {
            get { return m_FolderName; }
        }

        /// <summary>
        /// The native record holds three 24-byte strings back to back: the folder id at offset 0,
        /// the folder name at 24 and the parent folder id at 48.
        /// </summary>
        unsafe internal ExchangeCalendar(clientsdk.CExchangeCalendar* nativeCalendar)
        {
            m_FolderId = Galdevia.ClientSDK.Module1.STLStringToString((std.StlString*)nativeCalendar);
            m_FolderName = Galdevia.ClientSDK.Module1.STLStringToString((std.StlString*)((byte*)nativeCalendar + 24));
            m_ParentFolderId = Galdevia.ClientSDK.Module1.STLStringToString((std.StlString*)((byte*)nativeCalendar + 48));
            // Keeps this object reachable until the copies above are done.
            GC.KeepAlive(this);
        }

        string m_FolderId;
        string m_FolderName;
        string m_ParentFolderId;

    }
}
