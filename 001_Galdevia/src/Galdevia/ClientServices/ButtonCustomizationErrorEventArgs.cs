using System;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// <seealso cref="ButtonCustomizationErrorEventArgs" /> contains information about a <see cref="ButtonCustomizationStatusChangedEventArgs"/> update failure.
    /// </summary>

    public partial class ButtonCustomizationErrorEventArgs : System.EventArgs
    {
        /// <summary>
        /// The error is assigned once in the constructor and has no setter, so every handler sees
        /// the same error.
        /// </summary>
        private ButtonCustomizationError m_Error;
        /// <summary>
        /// Error associated with the failure.
        /// </summary>
        /// <value>Error describing the failure.</value>
        public ButtonCustomizationError Error
        {
            get
            {
                return this.m_Error;
            }
        }

        /// <summary>
        /// The native update error is converted while the args are built. The args keep no
        /// reference to the native value.
        /// </summary>
        internal ButtonCustomizationErrorEventArgs(clientsdk.ButtonCustomizationUpdateError buttonCustomizationUpdateError)
        {
            this.m_Error = ButtonCustomizationErrorFromButtonCustomizationUpdateError(buttonCustomizationUpdateError);
        }
    }
}
