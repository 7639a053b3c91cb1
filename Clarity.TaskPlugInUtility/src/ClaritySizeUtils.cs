using System;
using System.Linq;
using Clarity.PluginAPI;
using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks;

namespace Clarity.TaskPlugInUtility
{
    //NOTE!! mantatory that this be in the TaskPluginInUtility DLL, so that the Client (ClarityConnect and ClarityCube) can
    //use it to get valid sizes for the UI to pick from. See COM-355

    public static class ClaritySizeUtils
    {
        public static string[] GetClaritySizes(string hostName, Action<string> logger, bool? useSSL)
        {
            try
            {
                if (String.IsNullOrEmpty(hostName)) return new string[] { };

                Clarity.DistributedTasks.Interfaces.ITaskManager taskManager;
                if (useSSL != null)
                {
                    taskManager = DistributedTasksFactory.GetTaskManager(hostName, useSSL);
                }
                else
                {
                    taskManager = DistributedTasksFactory.GetTaskManager(hostName, "ClarityRevitTaskServer");
                }

                var sizes = taskManager.GetAllPaperSizes();
                if (sizes != null)
                {
                    return sizes.Select(o => $"{o.Name}").ToArray();
                }
                else
                {
                    return new string[] { };
                }
            }
            catch (Exception e)
            {
                logger("Exception while retrieving PDF sizes from server: " + e.GetType().Name + ": " + e.Message);
                logger(e.StackTrace);
                return new string[] { };
            }
        }
    }
}
