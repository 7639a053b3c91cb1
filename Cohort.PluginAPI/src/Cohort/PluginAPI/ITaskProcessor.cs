/*
 * Declares a task processor: plugin option setup, checks by task type or by task, and a
 * bool-returning Execute.
 */
namespace Cohort.PluginAPI
{
    public interface ITaskProcessor
    {
        void GetPlugInOptions(PlugIn plugIn);

        bool CanProcess(string taskType);

        bool CanProcessTask(Task t, PluginExtraData pluginExtraData);

        bool Execute(Task t);
    }
}
