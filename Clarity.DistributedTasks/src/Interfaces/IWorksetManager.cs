/*
 * Lists the worksets of one named model in a project, found by external id.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System.Collections.Generic;
    using Proxies;

    public interface IWorksetManager
    {
        IList<Workset> GetWorksets(string projectExternalId, string modelName);
    }
}
