/*
 * Picks the manager implementation for a central server. Task managers built from a HostConfig go
 * to the cloud or the on-premises TaskManager depending on IsClarityCloud, while the name-based
 * overloads both go to TaskManager. Security managers take their secure flag either directly or
 * from the HostConfig whose name matches the server. ConvertProcessorName maps a processor name
 * onto a server processing type.
 */
using System;
using System.Linq;
using Clarity.DistributedTasks.ClarityCloud;
using Clarity.DistributedTasks.Interfaces;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Hands out the task, security and OAuth managers for a central server
    /// </summary>
    public static class DistributedTasksFactory
    {
        public static ITaskManager GetTaskManager(HostConfig hc, string processorName)
        {
            // Only the HostConfig overload can reach CloudTaskManager; every name-based overload
            // below stays on-premises.
            if (hc.IsClarityCloud)
                return CloudTaskManager.GetTaskManager(hc, processorName);
            return TaskManager.GetTaskManager(hc, processorName);
        }

        public static ITaskManager GetTaskManager(string serverName, string processorName, Action<string> log = null)
        {
            return TaskManager.GetTaskManager(serverName, processorName, log);
        }

        /// <summary>
        /// With useSSL given the server is taken as named; without it the stored HostConfig decides.
        /// </summary>
        public static ITaskManager GetTaskManager(string serverName, bool? useSSL, Action<string> log = null)
        {
            // A null useSSL means the caller has no preference, so TaskManager looks up the stored
            // HostConfig for the server instead.
            if (useSSL != null)
                return TaskManager.GetTaskManager(serverName, (bool)useSSL, log);

            return TaskManager.GetTaskManager(serverName, log);
        }

        public static ISecurityManager GetSecurityManager(string server, bool secure, TaskManagerConsts.TaskServerProcessingTypes serverType, Action<string> log = null)
        {
            return new SecurityManager(server, secure);
        }

        /// <summary>
        /// Secure comes from the configuration's HostConfig for the server (false when there is none).
        /// </summary>
        public static ISecurityManager GetSecurityManager(TaskConfiguration config, string server, TaskManagerConsts.TaskServerProcessingTypes serverType)
        {
            // Host names match case-insensitively and the first match wins; a null config, a null
            // HostConfigs or no match leaves hc null, which makes secure false.
            var hc = config?.HostConfigs?.FirstOrDefault(h => h.HostName != null && h.HostName.ToUpper() == server.ToUpper());
            return GetSecurityManager(server, hc != null && hc.Secure, serverType);
        }

        public static IOAuthManager GetOAuthManager(string serverName, TaskManagerConsts.TaskServerProcessingTypes serverType)
        {
            return OAuthManager.GetOAuthManager(serverName, serverType);
        }

        /// <summary>
        /// The comparison ignores case, and any name that is neither the cloud nor the Windows
        /// server falls back to Revit. For example, "claritywindowstaskserver" gives
        /// ClarityWindowsTaskServer, while "SomethingElse" gives ClarityRevitTaskServer.
        /// </summary>
        public static TaskManagerConsts.TaskServerProcessingTypes ConvertProcessorName(string processorName)
        {
            if (processorName.ToLower() == TaskManagerConsts.TaskServerProcessingTypes.ClarityCloudTaskServer.ToString().ToLower()) return TaskManagerConsts.TaskServerProcessingTypes.ClarityCloudTaskServer;
            else if (processorName.ToLower() == TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer.ToString().ToLower()) return TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer;
            else return TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer;
        }
    }
}
