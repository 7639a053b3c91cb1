/*
 * Central-server contract for a task server. It registers the server with its versions,
 * configuration and plugins, retrieves and claims tasks, and moves each task through status calls
 * such as in progress, completed, errored, killed, skipped and reset to new. It also sends task
 * logs, performance figures, model metrics, alerts and emails, and exposes server state such as
 * active uploads and recent exceptions. The settings and metadata-mapping managers it returns are
 * the IServerSettings and IMetadataMapping contracts.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Clarity.DistributedTasks.AdminService;
    using Clarity.DistributedTasks.Proxies;

    public interface ITaskManager
    {
        int ActiveUploads { get; }

        string CentralServer { get; }

        int RecentExceptions { get; }

        TaskManagerConsts.TaskServerLocation TaskServerLocation { get; }

        string ServerName { get; }

        TaskConfiguration TaskConfig { get; }

        IServerSettings GetSettingsMgr();

        IMetadataMapping GetMetadataMappingMgr();

        /// <summary>
        /// Takes the candidate tasks together with a process id and a journal file path, and
        /// returns a task collection.
        /// </summary>
        ICollection<Task> ClaimTasks2(ICollection<Task> tasksToClaim, int processId, string journalFile);

        TaskPostAction GetTaskPostAction(int id);

        /// <summary>
        /// Sends a plugin list of the same Plugin type that LookupRegistration returns.
        /// </summary>
        void Register(string clarityVersion, string updateVersion, TaskConfiguration taskConfig, System.Collections.Generic.List<Plugin> plugins);
        
        IList<Task> RetrieveMyTasks(bool allProcessorsOnServer);
        
        /// <summary>
        /// Two retrieval forms: this one filters by project system and an upgrade flag, and the
        /// next one takes a version number, an upgrade flag and a security context.
        /// </summary>
        ICollection<Task> RetrieveSuitableTasks(string projectSystemFilter, bool allowUpgrade);

        ICollection<Task> RetrieveSuitableTaskWithSecurityContext(string versionNumber, bool enableUpgradeTasks, string securityContext);

        /// <summary>
        /// The overloads differ in their sixth argument. A TimeSpan sends a duration for an
        /// operation, and a float sends a value for a named metric.
        /// </summary>
        void SendModelPerformance(string modelId,
                                  string user,
                                  string revitVersion,
                                  string operation,
                                  string accelerator,
                                  TimeSpan span,
                                  DateTime start,
                                  long fileSize, string clarityProjectId);

        void SendModelPerformance(string modelId,
                                  string user,
                                  string revitVersion,
                                  string metric,
                                  string accelerator,
                                  float val,
                                  DateTime start,
                                  long fileSize,
                                  string clarityProjectId);

        /// <summary>
        /// Sends one entry. SendTaskLogs sends a list for the same task id and takes the same
        /// trailing bool.
        /// </summary>
        void SendTaskLog(int taskId, TaskEventLogEntry entry, bool asynch);

        void SendTaskLogs(int taskId, System.Collections.Generic.List<TaskEventLogEntry> logEntries, bool asynch);

        /// <summary>
        /// Each status setter takes one task and returns a bool result.
        /// </summary>
        bool SetTaskCompleted(Task currentTask);

        bool SetTaskInErrored(Task t);

        bool SetTaskKilled(Task t);

        bool SetTaskInProgress(Task currentTask);

        bool SetTaskSkipped(Task t);

        bool ResetTaskToNew(Task t);

        void UpdateTaskServerStatus(string status);

        Task GetTaskStatusDetailed(int taskId);

        IList<string> GetDisabledPostTaskActions();

        void CleanUploadLocation(TaskManager.UploadDestinationEnum destination, string folderRelativePath);

        void SendOutputFolderRoot(int taskId, string folder);

        /// <summary>
        /// The metric dictionaries pair string keys with float values. SendModelMetric sends a
        /// single named metric instead.
        /// </summary>
        bool SendAutoCADMetrics(string modelId, string user, string revitVersion, Dictionary<string, float> metrics, DateTime start, long fileSize, string clarityProjectId);

        bool SendModelMetrics(string modelId,
                              string user,
                              string revitVersion,
                              Dictionary<string, float> metrics,
                              DateTime start,
                              long fileSize, string clarityProjectId);

        bool SendModelClassification(string modelId, string classification);

        IList<Cohort.Tasks.ProjectFileFilter> GetProjectFilters(string validProjectId);

        IList<Plugin> LookupRegistration();

        void UpdateModelViewerURN(string projectId, string path, string urn);

        bool SendEmail(string projectId, string recipients, string subject, string content, bool important);
        bool SendModelMetric(string modelId, string user, string revitVersion, string metric, float value, DateTime start, long fileSize, string clarityProjectId);
        IList<PaperSize> GetAllPaperSizes();
        void UpdateModelPriority(string projectId, string path, int priority);
        void SendTaskServerAlert(TaskServerAlert alert);
        /// <summary>
        /// Takes the same two version strings that Register receives.
        /// </summary>
        void UpdateTaskServerVersion(string clarityVersion, string updateVersion);
        WebProject[] GetProjects();
        string[] GetProjectOffices();
    }
}
