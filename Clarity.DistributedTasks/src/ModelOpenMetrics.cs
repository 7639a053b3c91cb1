/*
 * Defines the JSON record of model-open metrics. A base class carries a version and an external
 * id, and a subclass adds open time and size, with -1 marking values not yet measured.
 */
using Newtonsoft.Json;
using System;

namespace Clarity.DistributedTasks
{
    [Serializable()]
    public class ModelOpenMetricsBase
    {
        public const string MODEL_OPEN_METRIC_JSON_FILENAME = "taskGeneralMetrics.json";

        public ModelOpenMetricsBase()
        {
            // Version is a double, so Json.NET writes it as 1.0.
            Version = 1;
            ExternalId = "";
        }

        public double Version { get; set; }
        public string ExternalId { get; set; }

        /// <summary>
        /// Serializes this ModeOpenMetrics into JSON that can be easily parsed by Revit.
        /// </summary>
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    [Serializable()]
    public class ModelOpenMetrics : ModelOpenMetricsBase
    {
        public ModelOpenMetrics(): base()
        {
            this.OpenTime = -1;
            this.Size = -1;
        }

        //Version, from base
        public int OpenTime { get; set; }
        public long Size { get; set; }

        /// <summary>
        /// Serializes this ModeOpenMetrics into JSON that can be easily parsed by Revit.
        /// </summary>
        public new string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
