using System;

namespace Cohort.PluginAPI
{
    /// <summary>
    /// A task log entry with a timestamp and a message
    /// </summary>
    public class TaskLogEntry
    {
        /// <summary>
        /// The time stamp of the message
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// The message
        /// </summary>
        public string Message { get; set; }

        public TaskLogEntry(string msg)
        {
            this.TimeStamp = DateTime.UtcNow;
            this.Message = msg;
        }

        public override string ToString()
        {
            return this.TimeStamp.ToString()+": "+this.Message;
        }
    }
}
