/*
 * Reads one named value from a key under HKEY_LOCAL_MACHINE and returns it as text. It looks in
 * the 64-bit registry view first and then in the 32-bit view, and returns an empty string when
 * neither the key nor the value is found.
 */
using System;
using System.Reflection;
using System.Data;
using System.Security.Cryptography;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace AdministratorConsole.Core.Helpers
{
    public class RegistryHelper
    {
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the registry value.
        /// </summary>
        /// <param name="subkey">The subkey.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public static string GetRegistryValue(string subkey, string name)
        {
            RegistryKey rkRegHKLM = null;

            #region 64 bit OS
            // check 64 bit
            using (var baseKey = RegistryKey.OpenBaseKey(
            RegistryHive.LocalMachine,
            RegistryView.Registry64))
                rkRegHKLM = baseKey.OpenSubKey(subkey);
            #endregion

            #region 32 bit OS
            // The 32-bit view is tried only when the 64-bit view has no such subkey, so a key
            // present in both views is read from the 64-bit one.
            if (rkRegHKLM == null)
            {
                // check 32 bit
                using (var baseKey = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine,
                RegistryView.Registry32))
                    rkRegHKLM = baseKey.OpenSubKey(subkey);
            }

            #endregion

            #region Processing Subkeys
            if (rkRegHKLM != null)
            {
                // Disposes the opened subkey on both the early return and the fall-through path.
                using (rkRegHKLM)
                {
                    string[] subKeys = rkRegHKLM.GetValueNames();
                    foreach (string key in subKeys)
                    {
                        // Value names are compared without case and without surrounding spaces, so
                        // a name of " enabled " finds a value stored as "Enabled". The first match
                        // in GetValueNames order wins.
                        if (key.Trim().ToLower() == name.Trim().ToLower())
                        {
                            return rkRegHKLM.GetValue(key).ToString();
                        }
                    }
                }
                // The key exists but holds no value with that name.
                return string.Empty;
            }
            #endregion

            return string.Empty;

        }

     }
}
