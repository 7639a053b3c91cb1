/*
 * Contract for recording a design-automation task's final outcome, either completed or errored,
 * from the task and its work-item transform; each call reports a bool result.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System.IO.Compression;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Serialization;
    using Clarity.DistributedTasks.Proxies;
    using RestSharp;
    
    public interface IDesignAutomationTaskManager
    {
        bool SetDesignAutomationTaskCompleted(Task dTask, WorkItemTransform workItemTransform);
        bool SetDesignAutomationTaskErrored(Task dTask, WorkItemTransform workItemTransform);
    }    
}
