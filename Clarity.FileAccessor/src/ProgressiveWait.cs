using System;
using System.Diagnostics;
using System.Threading;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Waits for something to happen, checking less and less often the longer it takes.
    /// </summary>
    public static class ProgressiveWait
    {
        /// <summary>
        /// Waits until done returns true or the time is up. The interval between checks starts at
        /// one second and doubles after each check.
        /// </summary>
        /// <param name="ms">The most time to wait in milliseconds.</param>
        /// <param name="done">Returns true when the wait is over.</param>
        /// <param name="log">The log.</param>
        /// <param name="what">What is waited for (for the log).</param>
        /// <returns>True if done, false if the time is up.</returns>
        public static bool Wait(int ms, Func<bool> done, Action<string> log, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            int interval = 1000;
            while (!done())
            {
                int left = ms - (int)watch.ElapsedMilliseconds;
                if (left <= 0)
                {
                    log?.Invoke("Timed out waiting for " + what + " after " + watch.Elapsed.TotalSeconds.ToString("N0") + " seconds.");
                    return false;
                }
                log?.Invoke("Waiting for " + what + "...");
                Thread.Sleep(Math.Min(interval, left));
                interval *= 2;
            }
            return true;
        }
    }
}
