/*
 * One named measurement, carried as a single-precision float in a MetricsCollection's Metrics
 * list.
 */
using System;

namespace Clarity.DistributedTasks.Proxies
{
    public class NewMetricModel
    {
        public string Name { get; set; }
        public Single Value { get; set; }
    }
}
