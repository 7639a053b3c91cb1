/*
 * Imports the Windows StrCmpLogicalW string comparison for use inside this assembly.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Clarity.TaskPlugInUtility
{
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Compares digit runs by numeric value, so "file2" orders before "file10".
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(String psz1, String psz2);
    }
}
