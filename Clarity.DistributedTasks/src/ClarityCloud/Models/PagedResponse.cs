using System;

namespace Clarity.DistributedTasks.ClarityCloud.Models
{
    /// <summary>
    /// Paged answer of the cloud task lists
    /// </summary>
    public class PagedResponse<T>
    {
        public T Data { get; set; }
    }
}
