namespace Clarity.SysUtils
{
    using System;
    using System.Diagnostics;

    public static class WindowUtils
    {
        public static IntPtr GetMainWindowHandle()
        {
            var handle = Process.GetCurrentProcess().MainWindowHandle;
            return handle;
        }
    }
}
