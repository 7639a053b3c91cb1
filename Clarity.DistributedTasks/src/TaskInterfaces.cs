namespace Clarity.DistributedTasks
{
	using System;
	using System.Collections.Generic;

	using Clarity.DistributedTasks.Proxies;
	using Clarity.DistributedTasks.TaskService;

	using Cohort.Tasks;

	using Status = TaskManagerConsts.TaskStatusEnum;
	using Scope = TaskManagerConsts.TaskScopeEnum;

	public static class ParameterConsts
	{
		public const string CLARITY_PROJECT = "CLARITY.PROJECTEXTERNALID";
        public const string EXTERNAL_DS_PROJECT = "CLARITY.EXTERNALPROJECTID";
        public const string USE_WORKING_COPY_OBSOLETE = "USE WORKING COPY IN BIM360";
        public const string OPEN_LIVE_MODEL = "OPEN LIVE MODEL";

        public const string CLARITY_PROJECT_PREFIX = "CLARITYPROJECT:";
    }

	/// <summary>
	/// This is the interface instance created for each task obtained.
	/// The interface is then queued for processing in the task system
	/// The interface is forwarded to the task manager for each task
	/// </summary>
	public interface ITask
	{
		int Id { get; }
		string ExternalId { get; }
		string TypeName { get; }

		/// <summary>
		/// Usually a path or file, relative, etc. Can also be used
		/// to store arbitrary data for a task processor
		/// </summary>
		string Target { get; }

		string Server { get; }
		string Processor { get; }

		/// <summary>
		/// Always a path
		/// </summary>
		string AbsoluteTarget { get; }
		string TargetType { get; }
		int Priority { get; }

		/// <summary>
		/// Which project system is this task run against
		/// </summary>
		string ProjectSystem { get; }
		
		/// <summary>
		/// This is the BIM 360 GUID identifying the project, NOT THE NAME of the project
		/// </summary>
		string ExternalProjectId { get; }
		
		/// <summary>
		/// This is the current user's name according to the project system (which could be BIM 360, Local File System, Vault, Clarity, etc. as well as any we may have in the future)
		/// </summary>
		string Username { get; }
		
		/// <summary>
		/// Call once to determine if child tasks remain
		/// </summary>
		bool HasActions { get; }
		int RevitUserId { get; }

		Status Status { get; set; }
		Scope Scope { get; }
		bool SpecificUserCredentials { get; }

		/// <summary>
		/// The length of time in milliseconds it took to access the target data of the task - typically a load on the local (offline) file system or the cloud (i.e. via Forge WebFile APIs).
		/// </summary>
		int? FileLoadTime { get; set; }

		IList<TaskEventLogEntry> LogEntries { get; set; }
		string UserSpecificResources { get; }
		int? TaskProcessId { get; set; }

		TaskErrorType? ErrorType { get; set; }
		int? ErrorNumber { get; set; }
		string ErrorMessage { get; set; }

		/// <summary>
		/// Allow the creation of a child task that can be looked for by the status engine. Start null
		/// </summary>
		int? ParentId { get; }

		string ProjectExternalDatasource { get; }
		string Project { get; }

		bool CreateActivity { get; set; }
		string ActivityMessage { get; set; }
		string ActivityUrl { get; set; }
		string ThumbnailUrl { get; set; }
		DateTime DateCreate { get; }
		DateTime DateCompleted { get; set; }
        DateTime DateStarted { get; set; }
		string LogFile { get; set; }
		string Password { get; set; }

		IList<TaskParameter> GetTaskParameters();
		List<int> ChildTasks { get; }

		/// <summary>
		/// Set to Yes to allow an implemented task executor
		/// to run a post completion action.
		/// </summary>
		bool ProcessedPostAction { get; set; }

		IList<string> OutputFiles { get; set; }
	}

	public delegate void CancelDownloadHandler(object sender, EventArgs e);
	public delegate void UploadCompleteHandler(string sessionId, EventArgs e);
	public delegate void FailedUploadHandler(string sessionId, EventArgs e);
}
