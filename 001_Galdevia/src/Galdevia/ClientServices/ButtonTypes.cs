namespace Galdevia.ClientServices
{
    /// <summary>
    /// Type of a customized button.
    /// </summary>
    public enum ButtonType
    {
        Unspecified,
        LineAppearance,
        Feature,
        Autodial,
        Contact,
        Application
    }

    /// <summary>
    /// Result of a button customization update; the native value is kept as it is.
    /// </summary>
    public enum ButtonCustomizationError
    {
    }

    public partial class ButtonCustomizationErrorEventArgs
    {
        /// <summary>
        /// Keeps the native update error by value.
        /// </summary>
        private static ButtonCustomizationError ButtonCustomizationErrorFromButtonCustomizationUpdateError(clientsdk.ButtonCustomizationUpdateError buttonCustomizationUpdateError)
        {
            return (ButtonCustomizationError)buttonCustomizationUpdateError;
        }
    }
}
