using System;
using System.Collections.Generic;

namespace Clarity.DistributedTasks.Proxies
{
    /// <summary>
    /// Used when sending metrics to the server
    /// </summary>
    public class MetricsCollection
    {
        public MetricsCollection()
        {
            SourceApplication = "Revit";
        }

        public String SourceApplication { get; set; }
        public String RevitUsername { get; set; }
        public String ModelIdentifier { get; set; }
        public String RevitVersion { get; set; }
        public List<NewMetricModel> Metrics { get; set; }
        public String FromMachine { get; set; }
        public String Accelerator { get; set; }
        /// <summary>
        /// File size of document being opened (in bytes)
        /// </summary>
        public Int64 FileSize { get; set; }
        public DateTime DateCreated { get; set; }
        public string ClarityProjectExternalId { get; set; }
    }
}
