/*
 * Reads one value from a config file that sits next to this assembly, and returns the caller's
 * default when the file or the value is missing. All three overloads follow the same steps:
 * remember DllConfig's current file, point DllConfig at the requested file, read the value, and in
 * finally point it back at the remembered file, so other code reading through DllConfig keeps its
 * own settings. The earlier file is restored only if it had a name and still exists; otherwise
 * DllConfig stays on the file just read.
 */
using Cohort;
using System;
using System.IO;
using System.Reflection;

namespace Clarity.TaskPlugInUtility
{
    public static class ReadTaskConfig
    {
        /// <summary>
        /// A value that is not an integer makes Convert.ToInt32 throw FormatException, and the
        /// finally block still restores the earlier file. For example, "12" returns 12.
        /// </summary>
        public static int Read(string cfgFileName, string property, int propertyDefault)
        {
            var last = DllConfig.FileName;
            try
            {
                // cfgFileName is resolved against the folder of the assembly holding this code,
                // not against the working directory.
                string strConfig = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), cfgFileName);
                if (!File.Exists(strConfig))
                {
                    return propertyDefault;
                }
                DllConfig.SetFile(strConfig);
                var s = DllConfig.GetValue(property);
                if (String.IsNullOrEmpty(s))
                {
                    return propertyDefault;
                }
                return Convert.ToInt32(s);
            }
            finally 
            {
                if (!String.IsNullOrEmpty(last) && File.Exists(last))
                {
                    DllConfig.SetFile(last);
                }
            }
        }
        public static bool Read(string cfgFileName, string property, bool propertyDefault)
        {
            var last = DllConfig.FileName;
            try
            {
                string strConfig = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), cfgFileName);
                if (!File.Exists(strConfig))
                {
                    return propertyDefault;
                }
                DllConfig.SetFile(strConfig);
                // Missing or unreadable values are not checked here; the default is passed
                // straight to DllConfig.GetValueBool.
                return DllConfig.GetValueBool(property, propertyDefault);
            }
            finally
            {
                if (!String.IsNullOrEmpty(last) && File.Exists(last))
                {
                    DllConfig.SetFile(last);
                }
            }
        }

        /// <summary>
        /// An empty value counts as missing and returns propertyDefault, just as a missing file
        /// does.
        /// </summary>
        public static string Read(string cfgFileName, string property, string propertyDefault)
        {
            var last = DllConfig.FileName;
            try
            {
                string strConfig = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), cfgFileName);
                if (!File.Exists(strConfig))
                {
                    return propertyDefault;
                }
                DllConfig.SetFile(strConfig);
                var s = DllConfig.GetValue(property);
                if (String.IsNullOrEmpty(s))
                {
                    return propertyDefault;
                }
                return s;
            }
            finally
            {
                if (!String.IsNullOrEmpty(last) && File.Exists(last))
                {
                    DllConfig.SetFile(last);
                }
            }
        }
    }
}
