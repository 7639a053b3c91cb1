using System;
using System.Collections.Generic;

namespace Clarity.DistributedTasks.ClarityCloud.Models
{
    /// <summary>
    /// Used when registering a task server with the Clarity cloud (/TaskServer)
    /// </summary>
    public class CloudTaskServerRegistration
    {
        public enum TaskServerType
        {
            Revit,
            Windows
        }

        /// <summary>
        /// Given by the cloud when the task server is first registered
        /// </summary>
        public string externalId { get; set; }
        public string serverName { get; set; }
        public TaskServerType serverType { get; set; }
        public string version { get; set; }
        public string office { get; set; }
        public int maxNumberOfProcesses { get; set; }
        public int maxMemoryConsumption { get; set; }
        public int memorySize { get; set; }
        public bool allowMultipleWindowsSessions { get; set; }
        public string autodeskUser { get; set; }
        public string autodeskUserExpiration { get; set; }
        public string cpuInfo { get; set; }
        public string timeZone { get; set; }
        public string windowsUser { get; set; }
        public List<string> CadVersionsSupported { get; set; }
        public string ExternalIPAddress { get; set; }
        public IList<TaskDefinitions> TaskDefinitions { get; set; }
    }
}
