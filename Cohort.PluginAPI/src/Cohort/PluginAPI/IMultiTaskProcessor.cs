using System.Collections.Generic;

namespace Cohort.PluginAPI
{
    public interface IMultiTaskProcessor
    {
        IList<PlugIn> GetMultiplePlugInOptions(PlugIn sample);

        /// <summary>
        /// This should "flatten" out the plugin
        /// by sub type.
        /// </summary>
        PlugIn GetPluginByType(PlugIn sample, string typeName);
    }
}
