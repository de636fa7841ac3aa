/*
 * Bridges logging between the media engine and the client. onLogMessage translates the engine's
 * Media.LogLevel into the client's LogLevel and forwards the tag and message unchanged to
 * Client.Log. The two static convertLogLevel overloads translate levels in each direction, and any
 * unrecognized level becomes Error.
 */
using System;
using System.Linq;
using Galdevia.ClientServices.Media;

namespace Galdevia.ClientServices
{
    class MediaEngineLogProvider : Media.LogProvider
    {
        internal MediaEngineLogProvider()
        {
        }

        public virtual void onLogMessage(String msg, Media.LogLevel level, String tag)
        {
            LogLevel lvl;

            // This is the same mapping as convertLogLevel(Media.LogLevel), so a change here should
            // be mirrored there.
            switch (level)
            {
                case Media.LogLevel.Error:
                    lvl = LogLevel.Error;
                    break;
                case Media.LogLevel.Warning:
                    lvl = LogLevel.Warning;
                    break;
                case Media.LogLevel.Info:
                    lvl = LogLevel.Info;
                    break;
                case Media.LogLevel.Debug:
                    lvl = LogLevel.Debug;
                    break;
                default:
                    lvl = LogLevel.Error;
                    break;
            }

            Client.Log(lvl, tag, msg);
        }

        internal static Media.LogLevel convertLogLevel(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Error:
                    return Media.LogLevel.Error;
                case LogLevel.Warning:
                    return Media.LogLevel.Warning;
                case LogLevel.Info:
                    return Media.LogLevel.Info;
                case LogLevel.Debug:
                    // The two overloads do not round-trip for Debug: a client Debug becomes Media
                    // Info, which converts back to client Info.
                    return Media.LogLevel.Info; //Sanitized from Debug
                // Unrecognized client levels become Error.
                default:
                    return Media.LogLevel.Error;
            }
        }
        internal static LogLevel convertLogLevel(Media.LogLevel level)
        {
            switch (level)
            {
                case Media.LogLevel.Error:
                    return LogLevel.Error;
                case Media.LogLevel.Warning:
                    return LogLevel.Warning;
                case Media.LogLevel.Info:
                    return LogLevel.Info;
                case Media.LogLevel.Debug:
                    return LogLevel.Debug;
                // Unrecognized engine levels become Error.
                default:
                    return LogLevel.Error;
            }
        }
    }
}
