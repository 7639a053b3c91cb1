/*
 * Finds and loads the task server configuration from the common application data folder, under a
 * folder named after this assembly's major version. It returns null when the file is missing, and
 * first sends the missing path to log if a log function was given.
 */
using Clarity.DistributedTasks;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace Clarity.TaskPlugInUtility
{
    public static class TaskManagerHelper
    {

        public delegate void LogFunction(string msg);

        [Description("ReleasedVersionUpdate")]
        public static TaskConfiguration GetTaskManagerConfig(LogFunction log=null)
        {
            // Only the major version is used, so versions 5.0 and 5.3 read the same config file.
            var version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            var appId = string.Format("Clarity Task Server {0}", version);
            var fn = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                "VelbeDor Technologies", appId, "ClarityTaskService.config");

            if (File.Exists(fn))
            {
                return TaskConfiguration.Deserialize(fn, null);
            }
            // log is optional, and nothing is reported when it is null.
            if (log != null)
            {
                log(String.Format("Unable to find Task Configuration File {0}.", fn));
            }
            return null;
        }
    }
}
