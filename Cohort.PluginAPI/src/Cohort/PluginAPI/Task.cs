/*
 * Presents a distributed-task record to plugins through a wrapper type. Most properties read or
 * write straight through to the wrapped _task, so plugin changes to fields such as ErrorMessage or
 * OutputFiles land on the underlying record. Status, Scope and ErrorType are converted by member
 * name between parallel enums. The parameters are copied into a TaskParameter list once, and typed
 * lookup helpers read from that list. Log calls append to an in-memory Logs list under a lock and
 * forward to an ITaskLogger when one is present.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Dynamic;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Interfaces;
using System.Linq;
using System.Security;
using System.ComponentModel;
using System.IO;
using Clarity.DistributedTasks.Proxies;

namespace Cohort.PluginAPI
{
    /// <summary>
    /// This is a proxy in self contained form for the Task that gets passed through WCF
    /// to the task plugins
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Every pass-through property reads this field, and DeSerialize replaces it with a newly
        /// parsed task.
        /// </summary>
        private Clarity.DistributedTasks.Task _task;                //The underlying Task representing this as object
        /// <summary>
        /// Created lazily by ParseServerUrl the first time it is needed, then reused.
        /// </summary>
        private Clarity.DistributedTasks.Interfaces.ITaskManager _manager;  //Required for some operations such as parsing
        private ITaskLogger _taskLogger;
        public List<TaskLogEntry> Logs { get; set; }   // log for this task holds activity log as set by plugin/worker
        /// <summary>
        /// This is the user logon
        /// </summary>
        public UserLogon UserLogonDetails { get; set; }

        /// <summary>
        /// Throws ArgumentException for anything that is not a Clarity.DistributedTasks.Task.
        /// TaskParameters is built here once, so parameters added to the underlying task afterwards
        /// do not appear in it.
        /// </summary>
        public Task(object taskToProxy)
        {
            if (!(taskToProxy is Clarity.DistributedTasks.Task))
            {
                throw new ArgumentException("The object should only be a Clarity Task!");
            }
            _task = taskToProxy as Clarity.DistributedTasks.Task;
            TaskParameters = new List<TaskParameter>();
            foreach (Clarity.DistributedTasks.TaskParameter parameter in _task.Parameters)
            {
                TaskParameters.Add(new TaskParameter(parameter));
            }
            ShouldUploadFiles = true;
            PDFDriverName = String.Empty;
            CleanUploadFolder = false;
            ClarityWindowsUserSid = "";
            UserLogonDetails = null;
            SupportsProgress = false;
            LiveModel = false;
            // The server name is compared in lower case, so ClarityCloud or CLARITYCLOUD gives
            // Cloud and any other name gives OnPremise.
            HostServerLocation = _task.Server.ToLower() == "claritycloud" ? HostServerType.Cloud : HostServerType.OnPremise;
            // A null error number is normalised to 0. Without this, ValidateErrors would never
            // derive a code, because its check is ErrorNumber == 0 and a null int? is not equal to
            // 0.
            if (_task.ErrorNumber == null)
            {
                _task.ErrorNumber = 0;
            }
        }

        /// <summary>
        /// The taskLogger must not be null, because its Id and Prefix are set to the task's id and
        /// type name here. Only this constructor sets Environment; the one-argument form leaves it
        /// at the enum default, Revit.
        /// </summary>
        public Task(object taskToProxy, ITaskLogger taskLogger, EnvironmentType envType)
            : this(taskToProxy)
        {
            _taskLogger = taskLogger;
            _taskLogger.Id = _task.Id;
            _taskLogger.Prefix = _task.TypeName;
            SupportsProgress = false;
            LiveModel = false;
            HostServerLocation = _task.Server.ToLower() == "claritycloud" ? HostServerType.Cloud : HostServerType.OnPremise;
            Environment = envType;
        }

        public int Id { get { return _task.Id; } }

        public string TypeName { get { return _task.TypeName; } }


        public enum TargetTypeEnum
        {
            NotApplicable,
            File,
            RevitServer,
            Skyscraper,
        }

        public string Target { get { return _task.Target; } }

        //using INT to manage auto update cases
        public int RevitUserId { get { return _task.RevitUserId; } }

        public string ErrorMessage
        {
            get { return _task.ErrorMessage; }
            set { _task.ErrorMessage = value; }
        }

        public bool CreateActivity
        {
            get { return _task.CreateActivity; }
            set { _task.CreateActivity = value; }
        }

        public string ActivityMessage
        {
            get { return _task.ActivityMessage; }
            set { _task.ActivityMessage = value; }
        }
        public string ActivityURL
        {
            get { return _task.ActivityUrl; }
            set { _task.ActivityUrl = value; }
        }
        public string ThumbnailURL
        {
            get { return _task.ThumbnailUrl; }
            set { _task.ThumbnailUrl = value; }
        }

        //Admin and dev tools - use PRE and POST task action for these instances
        public string OriginalPath { get; set; }

        public string Server { get { return _task.Server; } }

        public string Processor { get { return _task.Processor; } }

        public bool HasActions { get { return _task.HasActions; } }

        public DateTime DateCreated { get { return _task.DateCreate; } }

        public enum HostServerType
        {
            OnPremise,
            Cloud
        }

        public HostServerType HostServerLocation { get; }

        public ITaskLogger TaskLogger { get { return _taskLogger;} }

        public enum TaskStatusEnum
        {
            New,

            [Description("In Progress")]
            InProgress,

            Completed,

            Error
        }


        public TaskStatusEnum Status
        {
            // Converts by member name, so each wrapper member must exist with the same name in
            // TaskManagerConsts.TaskStatusEnum, and the reverse holds for the getter. Enum.Parse
            // throws on a name it cannot find.
            get { return (TaskStatusEnum)Enum.Parse(typeof(TaskStatusEnum), _task.Status.ToString()); }
            set { _task.Status = (TaskManagerConsts.TaskStatusEnum)Enum.Parse(typeof(TaskManagerConsts.TaskStatusEnum), value.ToString()); }
        }

        public enum TaskScopeEnum
        {
            Server,
            Project,
            File
        }
        /// <summary>
        /// Read-only, and converted by name from the underlying scope in the same way as Status.
        /// </summary>
        public TaskScopeEnum Scope { get { return (TaskScopeEnum)Enum.Parse(typeof(TaskScopeEnum), _task.Scope.ToString()); } }

        internal Clarity.DistributedTasks.Task GetInternalTask() { return _task; }

        //Helper properties for end plugins to populate the relevant output that can be used for Pipelines

        public string TargetType { get { return _task.TargetType; } }
        public string AbsoluteTarget { get { return _task.AbsoluteTarget; } }
        public List<TaskParameter> TaskParameters { get; private set; }

        public IList<string> OutputFiles
        {
            get { return _task.OutputFiles; }
            set { _task.OutputFiles = value; }
        }

        public string Project { get { return _task.Project; } }

        public string ClarityProjectId { get { return _task.ClarityProjectId; } }

        public string ProjectExternalDatasource { get { return _task.ProjectExternalDatasource; } }

        public string ExternalProjectId { get { return _task.ExternalProjectId; } }




        //Isnt part of the TaskService data. Always set by the plugin if required.
        public bool SupportsProgress { get; set; }

        public int? FileLoadTime
        {
            get { return _task.FileLoadTime; }
            set { _task.FileLoadTime = value; }
        }

        public int? TaskProcessId
        {
            get { return _task.TaskProcessId; }
            set { _task.TaskProcessId = value; }
        }

        public string LogFileName
        {
            get { return _task.LogFileName; }
            set { _task.LogFileName = value; }
        }

        public enum TargetErrorType
        {
            Revit,
            System
        }

        /// <summary>
        /// A null underlying value reads as null. Assigning null is ignored, so this property
        /// cannot clear an error type that is already set.
        /// </summary>
        public TargetErrorType? ErrorType
        {
            get
            {
                return _task.ErrorType == null ? null : (TargetErrorType?)Enum.Parse(
                    typeof(TargetErrorType), _task.ErrorType.ToString());
            }
            set
            {
                if (value != null)
                {
                    _task.ErrorType =
                       (Clarity.DistributedTasks.TaskService.TaskErrorType)Enum.Parse(typeof(Clarity.DistributedTasks.TaskService.TaskErrorType), value.Value.ToString());
                }
            }
        }

        /// <summary>
        /// The constructor sets this to true, so uploads happen unless a plugin turns them off.
        /// </summary>
        public bool ShouldUploadFiles { get; set; }

        /// <summary>
        /// For Printing setting the driver from any app
        /// </summary>
        public string PDFDriverName { get; set; }

        //This is the user that will get impersonated only if Clarity Windows ID is impersonated.
        public string ClarityWindowsUserSid { get; set; }

        //This is the out put root folder as configured for the task inclusive of REVIT/WINDOWS folder.
        public string OutputFolderRoot { get; set; }

        //All temp generated files will be cleaned up prior to starting a task.
        public bool CleanUploadFolder { get; set; }


        public enum EnvironmentType
        {
            Revit,
            Windows,
            Cloud
        }

        /// <summary>
        /// Has no setter, so only the three-argument constructor can assign it.
        /// </summary>
        public EnvironmentType Environment { get; }

        //Populated by the end plugins for error codes for easier operability tracking.
        public int? ErrorNumber { get { return _task.ErrorNumber; } set { _task.ErrorNumber = value; } }

        public int? ParentId { get { return _task.ParentId; } }

        public bool LiveModel { get; set; }

        /// <summary>
        /// Serialises the wrapped task through TaskSerializer.SerializeStaticIdentityTask;
        /// GetUniqueTaskHash turns the result into its token.
        /// </summary>
        private string SerializeStaticIdentityTask()
        {
            return TaskSerializer.SerializeStaticIdentityTask(_task);
        }

        internal string Serialize()
        {
            return TaskSerializer.Serialize(_task);
        }
        /// <summary>
        /// Only _task is replaced. TaskParameters still holds the list built by the constructor.
        /// </summary>
        internal void DeSerialize(string input)
        {
            _task = TaskSerializer.DeSerialize(input);
        }

        /// <summary>
        /// Each entry is stamped in UTC when it is created. The visible flag reaches only the
        /// external logger's timestamped call; the in-memory list ignores it.
        /// </summary>
        public void LogWithTime(string msg, bool visible = true)
        {
            if( Logs == null)
            {
                Logs = new List<TaskLogEntry>();
            }
            // The lock keeps concurrent log calls from adding to the shared list at the same time.
            lock (_lockLogging) {
                Logs.Add(new TaskLogEntry(msg));
            }
            if( _taskLogger != null)
                { _taskLogger.LogWithTimeStamp(msg, visible);}
        }

        /// <summary>
        /// Works the same way as LogWithTime, but forwards to the logger's plain Log method rather
        /// than the timestamped one.
        /// </summary>
        public void AddToLog(string msg, bool visible = true)
        {
            if (Logs == null)
            {
                Logs = new List<TaskLogEntry>();
            }
            lock (_lockLogging) {
              Logs.Add( new TaskLogEntry(msg));
            }
                if (_taskLogger != null)
                { _taskLogger.Log(msg, visible); }
        }

        object _lockLogging = new Object();

        //Parses all known url patterns into a string and returns.
        public string ParseServerUrl(string pattern)
        {
            try
            {
                String parsedResult = "";
                if (_manager == null)
                {
                    _manager = DistributedTasksFactory.GetTaskManager(Server, "ClarityRevitTaskServer", (m) => AddToLog(m, false));
                }
                if (_manager != null)
                {
                    parsedResult = _manager.GetSettingsMgr()?.ParseServerUrl(_task, pattern);
                }
                return parsedResult;
            }
            catch (Exception e)
            {
                AddToLog("Error parsing Server Url: " + e.Message, visible:true);
            }

            return "";
        }


        /// <summary>
        /// Builds a token from the static identity serialization of the task, so it depends only on
        /// the fields that TaskSerializer includes.
        /// </summary>
        public string GetUniqueTaskHash()
        {
            return TaskSerializer.GenerateDASecurityToken(SerializeStaticIdentityTask());
        }


        /// <summary>
        /// Only a missing parameter or a null value gives the default. An empty string is returned
        /// as it is.
        /// </summary>
        public string GetParameterValue(string paramName, string defaultValue)
        {
            var paramVal = GetParameterValue(paramName);
            return paramVal == null ? defaultValue : paramVal;
        }

        /// <summary>
        /// Matches names without regard to case by upper-casing both sides, so outputFolder finds
        /// OUTPUTFOLDER. With duplicate names, the first entry in TaskParameters wins.
        /// </summary>
        public string GetParameterValue(string paramName)
        {
            var param = TaskParameters.Where(tp => tp.Name.ToUpper() == paramName.ToUpper()).FirstOrDefault();
            if (param == null || param.Value == null) return null;
            else return param.Value;
        }

        /// <summary>
        /// Yes or True in any case gives true, and a missing parameter gives defaultVal. Any other
        /// text, such as 1, no or an empty string, gives false.
        /// </summary>
        public bool GetParameterBool(string paramName, bool defaultVal)
        {
            var param = GetParameterValue(paramName);
            if (param == null) return defaultVal;
            if (param.ToUpper() == "YES" || param.ToUpper() == bool.TrueString.ToUpper())
                return true;
            return false; 
        }

        /// <summary>
        /// Spaces are removed before parsing, so "In Progress" becomes InProgress. Enum.TryParse in
        /// this overload is case-sensitive, and a value that fails to parse returns defaultValue.
        /// </summary>
        public TEnum GetParameterEnum<TEnum>(string paramName, TEnum defaultValue) where TEnum : struct
        {
            var param = GetParameterValue(paramName);
            if (param == null) 
                return defaultValue;
            param = param.Replace(" ", "");
            TEnum enumVal;
            if (Enum.TryParse(param, out enumVal))
                return enumVal;
            
            return defaultValue; 
        }


        /// <summary>
        /// Returns null rather than an empty list when the parameter is missing. Lines are split on
        /// LF or CRLF and empty lines are dropped, so "a\r\n\r\nb" gives two entries, a and b.
        /// </summary>
        public IList<string> GetParamStringList(string paramName)
        {
            var paramVal = GetParameterValue(paramName);
            if (paramVal == null)
                return null;
            return new List<string>(paramVal.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Null or empty text gives defaultVal. Parsing uses the invariant culture with
        /// NumberStyles.Any, so "1.5" gives 1.5 and the comma counts as a thousands separator,
        /// which makes "1,5" give 15. Text that still fails to parse throws ArgumentException
        /// naming the task id and the parameter.
        /// </summary>
        public double GetParameterDouble(string paramName, double defaultVal)
        {
            var param = GetParameterValue(paramName);
            if (String.IsNullOrEmpty(param))
                return  defaultVal;
            double doubleVal = 0;
            if(double.TryParse(param, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out doubleVal))
            {
                return doubleVal;
            }
            throw new ArgumentException("The configured value for Task: "+Id+ " Parameter: "+paramName+ " was not a valid numeric value: "+param);
        }


        #region Helper Classes

        /// <summary>
        /// Holds a user name and a SecureString password, assigned to UserLogonDetails, which the
        /// constructor sets to null.
        /// </summary>
        public class UserLogon
        {
            public string UserName { get; set; }

            public SecureString Password { get; set; }
        }

        #endregion Helper Classes


        /// <summary>
        /// Reads the id and type name from the wrapped task, for example "Task: 42: Export".
        /// </summary>
        public override string ToString()
        {
            return "Task: " + _task.Id + ": " + _task.TypeName;
        }

        /// <summary>
        /// A code is derived from the message text only when there is an error message and
        /// ErrorNumber is still 0. Any number already set by a plugin is kept.
        /// </summary>
        public void ValidateErrors()
        {
            if (!String.IsNullOrEmpty(ErrorMessage))
            {
                if( ErrorNumber == 0) //no one else specified an error number through other means
                {
                    this.ErrorNumber = TaskErrorMsgToCode.getCodeFromErrorMessage(ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Any non-empty SID counts as impersonating; null and empty strings do not.
        /// </summary>
        public bool IsImpersonating()
        {
            return String.IsNullOrEmpty(this.ClarityWindowsUserSid) ? false : true;
        }

        public string GetBIM360HubName()
        {
            return _task.GetBIM360HubName();

        }
        public string GetBIM360ProjectName()
        {
            return _task.GetBIM360ProjectName();
        }
    }
}
