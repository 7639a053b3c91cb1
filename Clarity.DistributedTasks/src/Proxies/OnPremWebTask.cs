/*
 * Adapts a service-side WebTask to the ITask interface by wrapping it and forwarding nearly every
 * property to it, so reads and writes go straight through to the wrapped object. The internal
 * constructor prepares a received task: it turns a null OutputFiles into an empty array and copies
 * the web log records into LogEntries. Scope and status enums cross between the two sides through
 * numeric casts. When the task goes back to the service, GetInternalTask first applies the current
 * output files and then returns the same WebTask instance, so it carries every change made through
 * the setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Clarity.DistributedTasks.TaskService;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Clarity.DistributedTasks.Proxies
{
    /// <summary>
    /// Implementation of an ITask much like a local OnPremTask that only converts the call communication between the server and client
    /// </summary>
    internal class OnPremWebTask : ITask
    {
        /// <summary>
        /// The single wrapped service object; every delegating property reads or writes it, and
        /// GetInternalTask returns it as is.
        /// </summary>
        private readonly WebTask _task;

        public OnPremWebTask()
        {
            _task = new WebTask();
        }

        internal OnPremWebTask(WebTask t)
        {
            _task = t;
            // A null array becomes empty here, so OutputFiles does not hand null to callers of a
            // task built from a received WebTask.
            if (_task.OutputFiles == null)
            {
                _task.OutputFiles = new String[] { };
            }

            _task.ExternalProjectId = t.ExternalProjectId;

            // LogEntries stays null when the web task has no logs or an empty array, so readers
            // see null rather than an empty list.
            if (t.Logs != null && t.Logs.Length > 0)
            {
                LogEntries = new List<TaskEventLogEntry>();
                foreach (var webLog in t.Logs)
                {
                    // Each web log becomes one entry, keeping its creation time as the timestamp
                    // and its text as the message, in the original order.
                    LogEntries.Add(new TaskEventLogEntry() { TimeStamp = webLog.DateCreated, Message = webLog.LogEntry });
                }
            }
        }

        #region Public Properties

        /// <summary>
        /// Derived from the numeric task Id, not from ExternalProjectId; an Id of 42 gives "42".
        /// </summary>
        public string ExternalId
        {
            get { return Id.ToString(); }
        }
        public string TargetType { get { return _task.TargetType; } }
        public string TypeName { get { return _task.TypeName; } }
        public string Server { get { return _task.Server; } }
        public string Project { get { return _task.Project; } }
        public string ProjectExternalDatasource { get { return _task.ProjectExternalDatasource; } }
        public string ExternalProjectId { get { return _task.ExternalProjectId; } }
        public int Priority { get { return _task.Priority; } }
        public string ProjectSystem { get { return _task.ProjectSystem; } }
        public string Processor { get { return _task.Processor; } }
        public string Password { get { return _task.Password; } set { _task.Password = value; } }
        public int Id { get { return _task.Id; } }
        public int RevitUserId { get { return _task.RevitUserId; } }


        /// <summary>
        /// StringEnumConverter makes Json.NET write the enum member name instead of its number;
        /// Scope has no setter, so it only reflects the wrapped task.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TaskManagerConsts.TaskScopeEnum Scope { get { return convertFromScope(_task.Scope); } }

        /// <summary>
        /// Both directions go through numeric casts, so a value set here reads back unchanged.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TaskManagerConsts.TaskStatusEnum Status
        {
            get { return convertFromStatus(_task.Status); }
            set { _task.Status = convertToStatus(value); }
        }

        public string ErrorMessage
        {
            get { return _task.ErrorMessage; }
            set { _task.ErrorMessage = value; }
        }

        public bool CreateActivity { get { return _task.CreateActivity; } set { _task.CreateActivity = value; } }
        public string ActivityMessage { get { return _task.ActivityMessage; } set { _task.ActivityMessage = value; } }
        public string ActivityUrl { get { return _task.ActivityURL; } set { _task.ActivityURL = value; } }
        public string ThumbnailUrl { get { return _task.ThumbnailURL; } set { _task.ThumbnailURL = value; } }
        public string Target { get { return _task.Target; } }
        public string AbsoluteTarget { get { return _task.AbsoluteTarget; } }
        public DateTime DateCreate { get { return _task.DateCreated; } }
        public int? ErrorNumber { get { return _task.ErrorNumber; } set { _task.ErrorNumber = value; } }
        public DateTime DateStarted { get { return _task.DateStarted; } set { _task.DateStarted = value; } }
        public DateTime DateCompleted { get { return _task.DateCompleted; } set { _task.DateCompleted = value; } }
        public bool HasActions { get { return _task.HasActions; } }
        public int? FileLoadTime { get { return _task.FileLoadTime; } set { _task.FileLoadTime = value; } }
        public int? TaskProcessId { get { return _task.TaskProcessId; } set { _task.TaskProcessId = value; } }
        public string LogFile { get { return _task.LogFile; } set { _task.LogFile = value; } }
        public TaskErrorType? ErrorType { get { return _task.ErrorType; } set { _task.ErrorType = value; } }

        public IList<TaskEventLogEntry> LogEntries { get; set; }


        public string UserSpecificResources { get { return _task.UserSpecificResources; } }

        public bool ProcessedPostAction
        {
            get { return _task.ProcessedPostAction; }
            set { _task.ProcessedPostAction = value; }
        }

        public bool SpecificUserCredentials { get { return _task.SpecificUserCredentials; } }
        public string Username { get { return _task.Username; } }

        /// <summary>
        /// The getter hands back the stored array itself, so Add or Remove through this IList fail
        /// as on any array; a new list goes through the setter, which copies it and ignores null.
        /// </summary>
        public IList<string> OutputFiles
        {
            get { return _task.OutputFiles; }
            set { onOutputFileSet(value); }
        }

        /// <summary>
        /// Returns a new list on each call, empty when the web task has none, so adding to it does
        /// not change the task.
        /// </summary>
        public List<int> ChildTasks { get { return _task.ChildTasks == null ? new List<int>() : _task.ChildTasks.ToList(); } }
        public int? ParentId { get { return _task.ParentId; } }

        /// <summary>
        /// Builds a fresh list on each call, wrapping each WebTaskParameter in a TaskParameter in
        /// the original order; a null array yields an empty list.
        /// </summary>
        public IList<TaskParameter> GetTaskParameters()
        {
            if (_task.TaskParameters == null)
            {
                return new List<TaskParameter>();
            }
            IList<TaskParameter> pa = new List<TaskParameter>();
            foreach (WebTaskParameter wp in _task.TaskParameters)
            {
                pa.Add(new TaskParameter(wp));
            }
            return pa;
        }
        #endregion

        /// <summary>
        /// The given output files replace the stored ones first, unless null, and then the same
        /// wrapped instance is returned, not a copy.
        /// </summary>
        internal WebTask GetInternalTask(IList<string> curOutputFiles)
        {
            onOutputFileSet(curOutputFiles);
            return _task;
        }

        #region Private Methods
        /// <summary>
        /// Copies the list into a new array; a null list leaves the current files untouched, so
        /// OutputFiles cannot be set back to null this way.
        /// </summary>
        private void onOutputFileSet(IList<string> values)
        {
            if (values != null)
            {
                _task.OutputFiles = values.ToArray();
            }
        }

        /// <summary>
        /// These casts map by underlying numeric value, not by member name, so the paired enums
        /// must keep matching numbers; a number with no matching member passes through as an
        /// unnamed value.
        /// </summary>
        private TaskManagerConsts.TaskScopeEnum convertFromScope(WebTaskScope inScope)
        {
            return (TaskManagerConsts.TaskScopeEnum)inScope;
        }

        private WebTaskScope convertToScope(TaskManagerConsts.TaskScopeEnum ourScope)
        {
            return (WebTaskScope)ourScope;
        }

        private WebTaskStatus convertToStatus(TaskManagerConsts.TaskStatusEnum ourStatus)
        {
            return (WebTaskStatus)ourStatus;
        }

        private TaskManagerConsts.TaskStatusEnum convertFromStatus(WebTaskStatus inStatus)
        {
            return (TaskManagerConsts.TaskStatusEnum)inStatus;
        }
        #endregion
    }
}
