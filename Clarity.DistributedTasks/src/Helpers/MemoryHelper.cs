/*
 * Reports total physical memory in MiB. It first tries the Win32 GlobalMemoryStatusEx call and,
 * when that call is unavailable or reports failure, reads the MemTotal line of /proc/meminfo
 * instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Clarity.DistributedTasks.Helpers
{
    /// <summary>
    /// Physical memory of this machine, for the task server registration
    /// </summary>
    public static class MemoryHelper
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private class MEMORYSTATUSEX
        {
            /// <summary>
            /// The Win32 call requires dwLength to hold the structure's size before it is invoked,
            /// so it is set at construction.
            /// </summary>
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX lpBuffer);

        /// <summary>
        /// Total physical memory in MiB
        /// </summary>
        public static double GetTotalMemory()
        {
            try
            {
                var status = new MEMORYSTATUSEX();
                // ullTotalPhys is in bytes, so 17179869184 gives 16384 MiB; a false return falls
                // through to /proc/meminfo.
                if (GlobalMemoryStatusEx(status))
                    return status.ullTotalPhys / (1024.0 * 1024.0);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }

            // not windows: the kernel's figure (in kB)
            var line = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            // "MemTotal:       16303496 kB" trims to "16303496 kB", whose first token gives
            // 16303496 kB, or about 15921.38 MiB.
            var kb = double.Parse(line.Substring("MemTotal:".Length).Trim().Split(' ')[0]);
            return kb / 1024.0;
        }
    }
}
