using Galdevia.ClientServices.Media;

namespace Galdevia.ClientServices
{
    public class MediaConfiguration
    {

        /// <summary>
        /// Gets and sets the configuration of the voip audio.
        /// </summary>
        /// <returns>The configuration of the client</returns>
        public  VoIPConfigurationAudio VoIPAudioConfig
        {
            get { return voipConfigAudio; }
            set { voipConfigAudio = value; }
        }
        /// <summary>
        /// Gets and sets the configuration of the  voip video.
        /// </summary>
        /// <returns>The configuration of the client</returns>
        public VoIPConfigurationVideo VoIPVideoConfig
        {
            get { return voipConfigVideo; }
            set { voipConfigVideo = value; }
        }
        VoIPConfigurationAudio voipConfigAudio;
        VoIPConfigurationVideo voipConfigVideo;
        /// <summary>
        /// Constructs a new instance of MediaConfiguration.
        /// </summary>
        internal unsafe MediaConfiguration(clientsdk.CMediaConfiguration* config)
        {
            // The native pointer is only passed through; settings are not read from it here.
            InitializeWithNativeConfiguration(config);

        }

        /// <summary>
        /// A media configuration with the native defaults.
        /// </summary>
        public unsafe MediaConfiguration()
        {
            void* config = NativeClientSdk.NativeClients.NewConfiguration(20u);
            try
            {
                InitializeWithNativeConfiguration((clientsdk.CMediaConfiguration*)config);
            }
            finally
            {
                NativeClientSdk.NativeClients.DeleteConfiguration(config);
            }
        }

        /// <summary>
        /// Both configs start as fresh default objects, ignoring the contents of config.
        /// </summary>
        private unsafe void InitializeWithNativeConfiguration(clientsdk.CMediaConfiguration* config)
        {
             // initialize audio and video configs
            voipConfigAudio = new VoIPConfigurationAudio();
            // Both properties are non-null after construction, but the setters accept null, so
            // callers cannot rely on that afterwards.
            voipConfigVideo = new VoIPConfigurationVideo();
        }
    }
}
