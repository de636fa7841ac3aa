using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;

namespace Tests
{
    /// <summary>Runs the test thread's Dispatcher, to which the SDK's Client posts its callbacks.</summary>
    internal static class DispatcherPump
    {
        /// <summary>Pumps the thread's Dispatcher until done() holds (at most 5 s).</summary>
        public static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Idle();
                if (!done())
                {
                    Thread.Sleep(5);
                }
            }
        }

        /// <summary>Runs what the thread's Dispatcher has to run, and what that posts in turn.</summary>
        public static void Idle()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }
    }
}
