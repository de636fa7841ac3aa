namespace Galdevia.ClientServices.Media
{
    /// <summary>Severity of a media engine log message.</summary>
    public enum LogLevel
    {
        Error,
        Warning,
        Info,
        Debug
    }

    /// <summary>Receives the log messages of the media engine.</summary>
    public interface LogProvider
    {
        void onLogMessage(string msg, LogLevel level, string tag);
    }

    /// <summary>VoIP audio settings of the media engine.</summary>
    public class VoIPConfigurationAudio
    {
        public VoIPConfigurationAudio()
        {
        }
    }

    /// <summary>VoIP video settings of the media engine.</summary>
    public class VoIPConfigurationVideo
    {
        public VoIPConfigurationVideo()
        {
        }
    }
}
