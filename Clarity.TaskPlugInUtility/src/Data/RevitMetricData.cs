using System.Collections.Generic;
using Clarity.DistributedTasks.Proxies;
using Clarity.Data;

namespace Clarity.TaskPlugInUtility.Data
{
    /// <summary>
    /// Revit Metric Data
    /// </summary>
    public class RevitMetricData : MetricData
    {
        /// <summary>
        /// Warnings Found in Revit Project
        /// </summary>
        public List<warningsFound> Warnings { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public RevitMetricData()
        {
            FileSize = -1;
            Metrics = new Dictionary<string, float>();
        }
    }

    /// <summary>
    /// Warnings
    /// </summary>
    public class warningsFound
    {
        /// <summary>
        /// Revit Warning Found
        /// </summary>
        public RevitWarning Warning { get; set; }
        /// <summary>
        /// Count of that Warning
        /// </summary>
        public int Count { get; set; }
    }
}
