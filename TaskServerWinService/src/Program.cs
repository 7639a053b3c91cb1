/*
 * Runs the task server as a console loop. It configures log4net, starts a TaskServer, then calls
 * Poll every ten seconds until Ctrl+C. A failed poll is logged and the loop goes on, and the stop
 * signal is only checked between polls.
 */
using System;
using System.Reflection;
using System.Threading;
using log4net;

namespace Clarity.TaskServerWinService
{
    public static class Program
    {
        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly TimeSpan POLL_INTERVAL = TimeSpan.FromSeconds(10);

        public static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();

            var stopped = new ManualResetEvent(false);
            // Cancelling the event keeps the process alive, so the loop can end after the current
            // poll.
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopped.Set(); };

            var server = new TaskServer();
            server.Start();
            _log.Info("Task server started. Press Ctrl+C to stop.");

            // The first poll runs at once; WaitOne then returns true as soon as stop is signalled,
            // or false after the interval.
            do
            {
                try
                {
                    server.Poll();
                }
                catch (Exception ex)
                {
                    _log.Error("Error polling for tasks", ex);
                }
            } while (!stopped.WaitOne(POLL_INTERVAL));

            _log.Info("Task server stopped.");
        }
    }
}
