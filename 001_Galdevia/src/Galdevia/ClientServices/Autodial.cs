using System.Linq;
using System.Runtime.InteropServices;
using clientsdk;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// This class represents an autodial entry
    /// </summary>
    public class Autodial
    {
        /// <summary>
        /// Read-only once constructed; only the label and extension can change afterwards.
        /// </summary>
        private int m_nButtonLocation;

        private string m_sDestinationLabel;
        private string m_sDestinationExtension;
        private bool m_bIsDestinationExtensionEditable;

        /// <summary>
        /// Instantiates a Autodial object with data from the underlying C++ Autodial
        /// object.
        /// </summary>
        /// <param name="nButtonLocation">The integer autodial button 
        /// location of the autodial</param>
        /// <param name="sDestinationLabel">The string destination label of the autodial</param>
        /// <param name="sDestinationExtension">The string destination extension of the autodial</param>
        /// <param name="bIsDestinationExtensionEditable">Bool on whether the destination of the 
        /// autodial entry is editable</param>
        public Autodial(int nButtonLocation, string sDestinationLabel, 
                       string sDestinationExtension, [MarshalAs(UnmanagedType.U1)] bool bIsDestinationExtensionEditable)
        {
            m_nButtonLocation = nButtonLocation;
            m_sDestinationLabel = sDestinationLabel;
            m_sDestinationExtension = sDestinationExtension;
            m_bIsDestinationExtensionEditable = bIsDestinationExtensionEditable;
        }

        /// <summary>
        /// Gets the button location of the autodial entry
        /// </summary>
        public int ButtonLocation
        {
            get { return m_nButtonLocation; }
        }

        /// <summary>
        /// Gets or sets the destination label of the autodial entry
        /// </summary>
        public string DestinationLabel
        {
            get { return m_sDestinationLabel; }
            set { m_sDestinationLabel = value; }
        }

        /// <summary>
        /// Gets or sets the destination extension of the autodial entry
        /// </summary>
        public string DestinationExtension
        {
            get { return m_sDestinationExtension; }
            // This setter does not check IsDestinationExtensionEditable; any value is stored as
            // given.
            set { m_sDestinationExtension = value; }
        }

        /// <summary>
        /// Gets a bool on whether the IsDestinationExtensionEditable of the 
        /// autodial entry is editable
        /// </summary>
        public bool IsDestinationExtensionEditable
        {
            // Returned as a one-byte bool, the same width the constructor takes it in.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bIsDestinationExtensionEditable; }
        }
        
    }
}
