using Microsoft.Win32;

namespace AdministratorConsole.Core.Helpers
{
    internal class RegistryHelper
    {
        /// <summary>Returns the value of the item in the registry or an empty string</summary>
        /// <param name="Subkey">The registry subkey (w/o the root of the item) (e.g. Software\Company\Product\V1.0.0\) Do not include the trailing 
        /// back slash </param>
        /// <param name="Name">The name of the value in the sub key</param>
        /// <returns>The value or empty string</returns>
        public static string GetRegistryValue(string subkey, string name)
        {
            RegistryKey Key;
            using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                Key = baseKey.OpenSubKey(subkey);
            if (Key == null)  {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                    Key = baseKey.OpenSubKey(subkey);
            }

            if (Key != null)  {
                using (Key) {
                    foreach (string s in Key.GetValueNames()) {
                        if (s.Trim().ToLower() == name.Trim().ToLower())  {
                            return Key.GetValue(s).ToString();
                        }
                    }
                }
                return string.Empty;
            }

            return string.Empty;
        }
    }

}
