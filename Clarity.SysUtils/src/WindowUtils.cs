/*
 * Returns the current process's main window handle, or IntPtr.Zero if it has none.
 */
namespace Clarity.SysUtils
{
    using System;
    using System.Diagnostics;

    public static class WindowUtils
    {
        public static IntPtr GetMainWindowHandle()
        {
            return Process.GetCurrentProcess().MainWindowHandle;
        }
    }
}
