/*
 * Describes one window that can be shared: its id, short and full title, application name and
 * icon. Each value sits in a private field, and a getter-only property returns it.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using clientsdk;
using System.Windows.Threading;

namespace Galdevia.ClientServices
{
    public class SharingApplicationWindow 
    {
        /// <summary>
        /// None of these fields has a setter, and this class does not assign them, so they can only
        /// be filled from within this class.
        /// </summary>
        private ulong m_Id;
        private string m_Title;
        private string m_FullTitle;
        private string m_ApplicationName;
        private BitmapSource m_WindowIcon;

        #region Public Properties
        public ulong Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public string Title
        {
            get
            {
                return this.m_Title;
            }
        }

        public string FullTitle
        {
            get
            {
                return this.m_FullTitle;
            }
        }

        public string ApplicationName
        {
            get
            {
                return this.m_ApplicationName;
            }
        }

        /// <summary>
        /// The icon is returned as the stored BitmapSource reference, so callers receive the same
        /// image object.
        /// </summary>
        public BitmapSource WindowIcon
        {
            get
            {
                return this.m_WindowIcon;
            }
        }

        #endregion
    }
}
