/*
 * Models one task as the Clarity cloud sends it; Newtonsoft.Json fills it, and it is used wherever
 * an ITask is expected. Scope and Status are read and written as enum member names rather than
 * numbers. Task parameters arrive as a name-to-value map, and GetTaskParameters turns them into
 * the TaskParameter list the rest of the task code takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks.TaskService;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Clarity.DistributedTasks.ClarityCloud.Models
{
    /// <summary>
    /// A task as the Clarity cloud hands it out (/Task/Available, /Task/Assigned), read straight from the JSON
    /// </summary>
    public class CloudTask : ITask
    {
        #region Public Properties

        public int Id { get; set; }
        public string ExternalId { get; set; }
        public string TargetType { get; set; }
        public string TypeName { get; set; }
        public string Server { get; set; }
        public string Project { get; set; }
        public string ProjectExternalDatasource { get; set; }
        public string ExternalProjectId { get; set; }
        public int Priority { get; set; }
        public string ProjectSystem { get; set; }
        public string Processor { get; set; }
        public string Password { get; set; }
        public int RevitUserId { get; set; }

        /// <summary>
        /// A JSON string that names no member of the enum makes deserialization throw.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TaskManagerConsts.TaskScopeEnum Scope { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public TaskManagerConsts.TaskStatusEnum Status { get; set; }

        public string ErrorMessage { get; set; }
        public int? ErrorNumber { get; set; }
        public TaskErrorType? ErrorType { get; set; }
        public bool CreateActivity { get; set; }
        public string ActivityMessage { get; set; }
        public string ActivityUrl { get; set; }
        public string ThumbnailUrl { get; set; }
        public string Target { get; set; }
        public string AbsoluteTarget { get; set; }
        /// <summary>
        /// Dates missing from the JSON keep DateTime's default value.
        /// </summary>
        public DateTime DateCreate { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime DateCompleted { get; set; }
        public IList<string> OutputFiles { get; set; }
        public bool HasActions { get; set; }
        public List<int> ChildTasks { get; set; }
        public int? ParentId { get; set; }
        public int? FileLoadTime { get; set; }
        public int? TaskProcessId { get; set; }
        public string LogFile { get; set; }
        public string UserSpecificResources { get; set; }
        public bool SpecificUserCredentials { get; set; }
        public bool ProcessedPostAction { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays null unless the JSON carries it.
        /// </summary>
        public IList<TaskEventLogEntry> LogEntries { get; set; }

        /// <summary>
        /// Task parameters by name
        /// </summary>
        public Dictionary<string, string> TaskParameters { get; set; }

        #endregion

        /// <summary>
        /// Collections start empty, so a task built in code or from JSON that lacks these fields
        /// has no null lists. JSON that carries an explicit null still sets them to null, which
        /// GetTaskParameters guards against for the parameter map.
        /// </summary>
        public CloudTask()
        {
            OutputFiles = new List<string>();
            ChildTasks = new List<int>();
            TaskParameters = new Dictionary<string, string>();
        }

        public IList<TaskParameter> GetTaskParameters()
        {
            if (TaskParameters == null)
            {
                return new List<TaskParameter>();
            }
            // Each dictionary entry becomes one TaskParameter; for example, {"Format":"PDF"} gives
            // a single TaskParameter("Format", "PDF"). Keys are unique, so no duplicate names
            // reach the list, and the order follows the dictionary's enumeration.
            return TaskParameters.Select(p => new TaskParameter(p.Key, p.Value)).ToList();
        }
    }
}
