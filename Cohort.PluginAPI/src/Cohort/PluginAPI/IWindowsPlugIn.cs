/*
 * Declares a plugin that is initialised with an execution context and extra plugin data.
 */
namespace Cohort.PluginAPI
{
    public interface IWindowsPlugIn
    {
        void Initialize(ExecuteContext context, PluginExtraData pluginExtraData);
    }
}
