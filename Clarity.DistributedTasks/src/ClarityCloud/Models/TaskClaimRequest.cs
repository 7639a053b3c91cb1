using System;
using System.Collections.Generic;

namespace Clarity.DistributedTasks.ClarityCloud.Models
{
    /// <summary>
    /// Body of /Task/Claim; the cloud answers with the ids it gave to this process
    /// </summary>
    public class TaskClaimRequest
    {
        public List<int> TasksIds { get; set; }
        public int ProcessId { get; set; }
    }
}
