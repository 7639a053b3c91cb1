using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Clarity.DistributedTasks.Helpers;

namespace Clarity.DistributedTasks.ClarityCloud.Utilities
{
    /// <summary>
    /// Machine figures sent with the cloud task server registration
    /// </summary>
    public static class PerformanceInfo
    {
        public static double GetTotalMemoryInMiB()
        {
            return MemoryHelper.GetTotalMemory();
        }

        /// <summary>
        /// Processor identifier and number of logical processors, ie: "Intel64 Family 6 Model 85 Stepping 7, GenuineIntel (8 cores)"
        /// </summary>
        public static string GetCPUInfo()
        {
            return $"{Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER")} ({Environment.ProcessorCount} cores)".Trim();
        }

        /// <summary>
        /// First IPv4 address of this machine
        /// </summary>
        public static string GetIPAddress()
        {
            var addr = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return addr?.ToString();
        }
    }
}
