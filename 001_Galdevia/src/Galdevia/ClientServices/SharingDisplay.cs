/*
 * Describes one display that can be shared: its id, its name, and its origin and size as integers,
 * each held in a settable property with no checks on the values.
 */
using clientsdk;

namespace Galdevia.ClientServices
{
    public class SharingDisplay
    {
        private int m_displayId;
        private int m_originX;
        private int m_originY;
        private int m_width;
        private int m_height;
        private string m_name;

        public int DisplayId
        {
            get { return m_displayId; }
            set { m_displayId = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public int X
        {
            get { return m_originX; }
            set { m_originX = value; }
        }

        public int Y
        {
            get { return m_originY; }
            set { m_originY = value; }
        }

        public int Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        public int Height
        {
            get { return m_height; }
            set { m_height = value; }
        }

        /// <summary>
        /// The constructor is internal, so code outside this assembly can read and change instances
        /// but cannot create them.
        /// </summary>
        internal SharingDisplay() { }
    }
}
