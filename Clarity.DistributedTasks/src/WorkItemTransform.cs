using System;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Outcome of a design automation work item, as reported back with the task that ran it
    /// </summary>
    public class WorkItemTransform
    {
        public string Id { get; set; }
        public string Status { get; set; }
        public DateTime? TimeQueued { get; set; }
        public DateTime? TimeFinished { get; set; }

        /// <summary>
        /// Seconds the work item took from queued to finished (0 while it is unfinished)
        /// </summary>
        public float getTimeCompleted()
        {
            if (TimeQueued == null || TimeFinished == null)
                return 0;
            return (float)(TimeFinished.Value - TimeQueued.Value).TotalSeconds;
        }
    }
}
