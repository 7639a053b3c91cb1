using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Clarity.TaskPlugInUtility
{
    public static class WindowsUtilities
    {
        /// <summary>
        /// Gets the install location of an application from its uninstall registry key
        /// </summary>
        /// <param name="uninstallKey">The name of the uninstall key</param>
        /// <returns>The install location, or null if it cannot be read</returns>
        public static string GetLocationFromUninstall(string uninstallKey)
        {
            string location = null;
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + uninstallKey))
                {
                    if (key != null)
                    {
                        location = key.GetValue("InstallLocation").ToString();
                        return location;
                    }
                }
            }
            catch { }
            return location;
        }

        /// <summary>
        /// Finds the uninstall keys whose name (or display name) contains the given text
        /// </summary>
        /// <param name="findKey">The text to search for</param>
        /// <param name="useDisplayName">Also search the DisplayName value of each key</param>
        /// <param name="log">Optional log</param>
        /// <returns>The names of the matching uninstall keys</returns>
        public static List<string> SearchLocationsFromUninstallContains(string findKey, bool useDisplayName = true, Action<string> log = null)
        {
            List<string> found = new List<string>();
            RegistryKey uninstall = null;
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    uninstall = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\");
                }
            }
            catch { }

            try
            {
                if (uninstall != null)
                {
                    foreach (string subKeyName in uninstall.GetSubKeyNames())
                    {
                        try
                        {
                            if (string.Compare(subKeyName, findKey, true) == 0 || subKeyName.ToLower().Contains(findKey.ToLower()))
                            {
                                if (!found.Contains(subKeyName))
                                    found.Add(subKeyName);
                            }

                            if (useDisplayName)
                            {
                                try
                                {
                                    using (RegistryKey subKey = uninstall.OpenSubKey(subKeyName, false))
                                    {
                                        object displayName = subKey.GetValue("DisplayName");
                                        if (displayName != null && ((string)displayName).ToUpper().Contains(findKey.ToUpper()) && !found.Contains(subKeyName))
                                            found.Add(subKeyName);
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
            uninstall?.Dispose();
            return found;
        }

        /// <summary>
        /// Gets a certian value from the Windows Regsitry
        /// </summary>
        /// <param name="key">The registy path (ex "Software\\Microsoft\\Office\\16\\Visio\\Application")</param>
        /// <param name="valueName">The specific value name</param>
        /// <param name="defaultValue">The default return value if any errors in reading</param>
        /// <returns>The value of the registry under LocalMachine or the default value given.</returns>
        public static T GetPDFRegistry<T>(string key, string valueName, T defaultValue)
        {
            try
            {
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key, false);
                if (regKey != null)
                {
                    return (T)regKey.GetValue(valueName, defaultValue);
                }
            }
            catch { }
            return defaultValue;
        }
    }
}
