using Microsoft.Win32;

namespace Clarity.SysUtils
{
	public static class RegistryUtils
	{
		/// <summary>
		/// An improved version of the one from Microsoft. The default one errors when value is not found.
		/// </summary>
		/// <param name="rk"></param>
		/// <param name="subKey"></param>
		/// <returns></returns>
		public static object ReadKeyDefault(RegistryKey rk, string subKey)
		{
			try
			{
				return rk.OpenSubKey(subKey).GetValue(null);
			}
			catch
			{
				
			}
			return null;
		}

		/// <summary>
		/// Returns a registry value from HKey_Local_Machine\Software\Microsoft\Windows\CurrentVersion\Uninstall\{uninstallKey}
		/// </summary>
		/// <param name="uninstallKey"></param>
		/// <param name="valueName"></param>
		/// <returns></returns>
		public static string GetValueFromUninstall(string uninstallKey, string valueName)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + uninstallKey))
			{
				if (key == null)
					return null;

				object value = key.GetValue(valueName);
				if (value == null)
					return null;
				return value.ToString();
			}
		}

	}
}
