namespace CommunicationSampleApp.Properties
{
    /// <summary>
    /// The application's resources, embedded in the assembly. The ringback sound is missing from
    /// the sources: ringback.wav is a quarter of a second of silence standing in for it.
    /// </summary>
    internal class Resources
    {
        /// <summary>The ringback sound (a WAV stream), played while the far end is alerted.</summary>
        internal static System.IO.UnmanagedMemoryStream ringback
        {
            get
            {
                return (System.IO.UnmanagedMemoryStream)typeof(Resources).Assembly.GetManifestResourceStream("CommunicationSampleApp.Properties.ringback.wav");
            }
        }
    }
}
