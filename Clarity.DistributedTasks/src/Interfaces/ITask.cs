/*
 * Declares the contract shared by the on-premise and cloud task records that the Task wrapper
 * forwards to. It covers identity and routing fields, status and timings, error details, output
 * files, parent and child links, and credentials. Get-only members are fixed by the implementing
 * type. The setters are how status, timings and results get written back onto the same object.
 */
using System;
using System.Collections.Generic;
using Clarity.DistributedTasks.ClarityCloud.Models;
using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks.TaskService;

namespace Clarity.DistributedTasks.Interfaces
{
    public interface ITask
    {
        string TargetType { get; }
        string TypeName { get; set; }
        string Server { get; set; }
        string Project { get; set; }
        string ProjectExternalDatasource { get; }
        string ExternalProjectId { get; set; }

        /// <summary>
        /// 1 is top priority. 10 is last
        /// </summary>
        int Priority { get; set; }

        string ProjectSystem { get; }
        string Processor { get; set; }
        int Id { get; set; }
        string ExternalId { get; }
        string LogFile { get; set; }
        int RevitUserId { get; }
        TaskManagerConsts.TaskScopeEnum Scope { get; set; }
        TaskManagerConsts.TaskStatusEnum Status { get; set; }
        string ErrorMessage { get; set; }
        bool CreateActivity { get; set; }
        string ActivityMessage { get; set; }
        string ActivityUrl { get; set; }
        string ThumbnailUrl { get; set; }
        string Target { get; set; }
        string AbsoluteTarget { get; }
        DateTime DateCreate { get; set; }
        DateTime DateStarted { get; set; }
        DateTime DateCompleted { get; set; }
        IList<string> OutputFiles { get; set; }
        bool HasActions { get; set; }
        List<int> ChildTasks { get; }
        int? ParentId { get; set; }
        int? FileLoadTime { get; set; }
        int? TaskProcessId { get; set; }
        TaskErrorType? ErrorType { get; set; }
        string UserSpecificResources { get; }
        bool SpecificUserCredentials { get; }
        bool ProcessedPostAction { get; set; }
        string Username { get; }
        int? ErrorNumber { get; set; }

        void LoadFromClarityTask(CloudTask ct);
         
        /// <summary>
        /// Task's constructor reads the parameter list from this once and keeps it. Its later
        /// AddTempParam calls append to the list returned here.
        /// </summary>
        IList<TaskParameter> GetTaskParameters();

        void SetTaskParameter(string name, string value);

        /// <summary>
        /// Holds the password in encrypted form. Task.Password decrypts it and then overwrites this
        /// value with asterisks.
        /// </summary>
        string Password { get; set; }
    }
}
