using System;
using System.Collections.Generic;

namespace Clarity.DistributedTasks.ClarityCloud.Models
{
    /// <summary>
    /// One plugin as the cloud keeps it for a registered task server
    /// </summary>
    public class TaskDefinitions
    {
        public string taskType { get; set; }
        public string taskDisplayName { get; set; }
        public string category { get; set; }
        public string configHeader { get; set; }
        public List<string> platforms { get; set; }
        public List<string> scope { get; set; }
        public List<string> extensions { get; set; }

        /// <summary>
        /// The plugin's task parameters (see TaskHelper.TaskParametersAsJSON)
        /// </summary>
        public object configuration { get; set; }
        public string engine { get; set; }
    }
}
