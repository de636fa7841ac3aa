using System;

namespace CommunicationSampleApp.Classes
{
    /// <summary>
    /// Shows notifications to the user: the console application writes them on a line of their
    /// own. Called from SDK callbacks as well as from commands.
    /// </summary>
    static class NotificationHelper
    {
        private static readonly object s_Lock = new object();

        public static void ShowNotification(string message)
        {
            lock (s_Lock)
            {
                Console.WriteLine("[notification] " + message);
            }
        }
    }
}
