/*
 * Returns one project's settings as a string dictionary, chosen by project type and id.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System.Collections.Generic;

    public interface IProjectPluginSettings
    {
        Dictionary<string, string> GetProjectSettings(string projectType, string projectId);
    }
}
