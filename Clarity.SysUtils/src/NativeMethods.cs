/*
 * Maps a local device name, such as a drive letter, to its remote network name through the Windows
 * WNetGetConnection API, and throws on any failure.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Clarity.SysUtils
{
	// P/Invoke declarations , see http://www.pinvoke.net/default.aspx/mpr/WNetGetConnection.html
	public static class NativeMethods
	{
		[DllImport("mpr.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
		private static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)] string localName, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName, ref int length);

		public static string GetConnection(string local)
		{
			// Pinvoke magic.
			StringBuilder sb = new StringBuilder(512);
			int len = sb.Capacity;
			// len passes in the 512-character buffer size; a return of zero means success, and any
			// other value is the error code put into the exception.
			int ret = WNetGetConnection(local, sb, ref len);
			if (ret == 0)
			{
				return sb.ToString();
			}

			throw new SystemException("Exception with WNetGetConnection: " + ret);
		}
	}
}
