/*
 * Finds which processes hold a file by opening a Windows Restart Manager session, registering the
 * one path, and reading the affected-process list in two passes: a sizing call with no buffer,
 * then a call into an array of that size. The private structs mirror the native records the
 * P/Invoke signatures marshal. Every failure, including a platform without rstrtmgr.dll, ends in
 * an empty string, so callers can treat the result as optional detail.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Clarity.SysUtils
{
    /// <summary>
    /// Asks the Windows Restart Manager which processes hold a file.
    /// </summary>
    public static class FileLocking
    {
        private const int ERROR_MORE_DATA = 234;

        [StructLayout(LayoutKind.Sequential)]
        private struct RM_UNIQUE_PROCESS
        {
            public int dwProcessId;
            public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
        }

        /// <summary>
        /// The Unicode charset makes the fixed name buffers wide-character arrays of 256 and 64
        /// elements, matching the native record size so that arrays of it marshal with the right
        /// stride.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct RM_PROCESS_INFO
        {
            public RM_UNIQUE_PROCESS Process;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strAppName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string strServiceShortName;
            public int ApplicationType;
            public uint AppStatus;
            public uint TSSessionId;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bRestartable;
        }

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, string strSessionKey);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmEndSession(uint pSessionHandle);

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames, uint nApplications, RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo, [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

        /// <summary>
        /// The name(s) of the process(es) holding a lock on the file, empty when none is known.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string FindLockerAppName(string path)
        {
            try
            {
                uint handle;
                // Each call uses a fresh GUID as the session key, so concurrent lookups never
                // share a session; a nonzero return is a Win32 error code and means no session was
                // opened.
                if (RmStartSession(out handle, 0, Guid.NewGuid().ToString()) != 0)
                    return "";

                try
                {
                    if (RmRegisterResources(handle, 1, new[] { path }, 0, null, 0, null) != 0)
                        return "";

                    uint needed = 0;
                    uint count = 0;
                    uint reasons = 0;
                    // With a zero-length buffer the call returns ERROR_MORE_DATA and sets needed
                    // when some process holds the file; a plain success means nobody does.
                    if (RmGetList(handle, out needed, ref count, null, ref reasons) != ERROR_MORE_DATA || needed == 0)
                        return "";

                    var infos = new RM_PROCESS_INFO[needed];
                    count = needed;
                    // count goes in as the buffer length and comes back as the number filled; if
                    // more holders appeared since the sizing call, this returns ERROR_MORE_DATA
                    // and the method gives an empty string.
                    if (RmGetList(handle, out needed, ref count, infos, ref reasons) != 0)
                        return "";

                    var names = new List<string>();
                    for (int i = 0; i < count; i++)
                        names.Add(infos[i].strAppName);
                    return string.Join(", ", names);
                }
                finally
                {
                    RmEndSession(handle);
                }
            }
            catch
            {
                // no Restart Manager (not Windows)
            }
            return "";
        }
    }
}
