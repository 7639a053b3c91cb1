/*
 * Contract for Revit plugins: set up against an open document, then supply opening options per
 * task.
 */
using Autodesk.Revit.DB;
using Cohort.PluginAPI;
using Task = Cohort.PluginAPI.Task;

namespace Cohort.RevitPluginAPI
{
    public interface IRevitPlugin
    {
        void Initialize(Document doc, string artifactFolder, PluginExtraData extraData);

        OpeningOptions GetOpenOptions(Task t);
    }
}
