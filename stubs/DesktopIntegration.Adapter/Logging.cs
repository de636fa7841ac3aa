// Stand-in for the adapter library's logging: each logger appends its lines to <name>.log in the
// application's folder.
using System;
using System.IO;

namespace DesktopIntegration.Adapter
{
    public interface ILogger
    {
        void LogError(string source, params string[] messages);
    }

    public static class LoggingService
    {
        private static readonly object Sync = new object();

        public static ILogger GetLogger(Type type, string name)
        {
            return new FileLogger(type.Name, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".log"));
        }

        private class FileLogger : ILogger
        {
            private readonly string _typeName;
            private readonly string _path;

            public FileLogger(string typeName, string path)
            {
                _typeName = typeName;
                _path = path;
            }

            public void LogError(string source, params string[] messages)
            {
                string line = String.Format("{0:O} {1} {2}: {3}{4}", DateTime.Now, _typeName, source, String.Join(" ", messages), Environment.NewLine);
                lock (Sync)
                {
                    File.AppendAllText(_path, line);
                }
            }
        }
    }
}
