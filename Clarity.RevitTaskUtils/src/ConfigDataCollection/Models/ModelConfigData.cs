using System;
using System.Collections.Generic;

namespace Clarity.RevitTaskUtils.ConfigDataCollection.Models
{

    /// <summary>
    /// MP Model config data is what the model client gathers for our software 
    /// so that we are aware how users are configuring and using models of their own, allowing for more pin pointed support.
    /// Currently things such as worksets, sheet sets and sheet parameters
    /// are being collected for this data.
    /// </summary>
    [Serializable]
    public class ModelConfigData
    {
        public ModelConfigData()
        {
            ConfigData = null;
            MetricsReported = null;
            Version = 1;
        }

        public string ModelName { get; set; }

        public string ModelId { get; set; }

        public string ClarityProject { get; set; }

        public string LastUpdated { get; set; }

        public double Version { get; set; }

        public IList<ConfigData> ConfigData { get; set; }

        public IList<MetricsReported> MetricsReported { get; set; }
    }

    public class ConfigData
    {
        public ConfigData()
        {

        }

        public string Type { get; set; }

        public string Name { get; set; }

        public string OtherInfo { get; set; }
    }

    public class MetricsReported
    {

        public MetricsReported()
        {

        }

        public string MetricName { get; set; }

        public int Value { get; set; }
    }
}
