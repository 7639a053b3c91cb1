/*
 * Carries the result fields of a finished or stopped task in the body of a status call to the
 * cloud. The static Get factory builds the body from a Task.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Clarity.DistributedTasks.ClarityCloud.Models
{
    /// <summary>
    /// Body of a /Status call: what the task server has to tell about the task it finished or stopped
    /// </summary>
    public class UpdateStatusRequest
    {
        public string ErrorMessage { get; set; }
        public int? ErrorNumber { get; set; }
        public List<string> OutputFiles { get; set; }
        public bool CreateActivity { get; set; }
        public string ActivityMessage { get; set; }
        public string ActivityUrl { get; set; }
        public string ThumbnailUrl { get; set; }
        public int? FileLoadTime { get; set; }
        public int? TaskProcessId { get; set; }

        /// <summary>
        /// Copies the fields one by one. OutputFiles becomes a new list, so later changes to the
        /// task's collection do not alter the request, and it stays null when the task has no
        /// output files.
        /// </summary>
        public static UpdateStatusRequest Get(Task t)
        {
            return new UpdateStatusRequest
            {
                ErrorMessage = t.ErrorMessage,
                ErrorNumber = t.ErrorNumber,
                OutputFiles = t.OutputFiles?.ToList(),
                CreateActivity = t.CreateActivity,
                ActivityMessage = t.ActivityMessage,
                ActivityUrl = t.ActivityUrl,
                ThumbnailUrl = t.ThumbnailUrl,
                FileLoadTime = t.FileLoadTime,
                TaskProcessId = t.TaskProcessId
            };
        }
    }
}
