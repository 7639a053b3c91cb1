using System.Collections.Generic;

namespace Clarity.Data
{
    /// <summary>
    /// This class is to hold information that can be used for file metining, creating from a task chain
    /// </summary>
    public class MetricData
    {
        /// <summary>
        /// Container for storing dynamic list of metrics that can be used in calcualations. Plugins can set these on a task
        /// </summary>
        public Dictionary<string, float> Metrics { get; set; }
        
        /// <summary>
        /// The Id of the task this metric data is associated with
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// The unique id of the model this tasks is linked to
        /// </summary>
        public string ModelId { get; set; }

        /// <summary>
        /// The version of the model this task is linked to
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// The size of the file associated with this model processing
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// The type of model this task is associated with. For ex Technology name or Application XYZ
        /// </summary>
        public string Classification { get; set; }
        
        public MetricData()
        {
            FileSize = -1;
            Metrics = new Dictionary<string, float>();
        }
    }
}
