/*
 * Shows that an IRevitPlugin built on OpeningOptions.DefaultOpeningOptions detaches the model and
 * leaves the other switches off, while the task's Worksets parameter passes through to
 * WorksetSubsetNames.
 */
using Autodesk.Revit.DB;
using Backend.Tests.PluginApi;
using Cohort.PluginAPI;
using Cohort.RevitPluginAPI;
using Xunit;
using static Backend.Tests.Accessors.AccessorFixtures;
using Task = Cohort.PluginAPI.Task;

namespace Backend.Tests.Revit
{
    public class RevitPluginTests
    {
        /// <summary>
        /// Keeps the document given to Initialize and copies the Worksets parameter, defaulting to
        /// empty, onto the default options.
        /// </summary>
        private class SheetCountPlugin : IRevitPlugin
        {
            public Document Doc;

            public void Initialize(Document doc, string artifactFolder, PluginExtraData extraData)
            {
                Doc = doc;
            }

            public OpeningOptions GetOpenOptions(Task t)
            {
                var options = OpeningOptions.DefaultOpeningOptions();
                options.WorksetSubsetNames = t.GetParameterValue("Worksets", string.Empty);
                return options;
            }
        }

        [Fact]
        public void RevitPlugin_DefaultOpenOptionsDetachAndLeaveModelUnchanged()
        {
            IRevitPlugin plugin = new SheetCountPlugin();
            plugin.Initialize(new Document { Title = "Tower" }, "out", null);

            var options = plugin.GetOpenOptions(NewTask("FILE", "/srv/Projects/Tower", "Worksets", "Shared Levels"));

            Assert.True(options.DetachModel);
            // Detaching does not imply discarding worksets, and the defaults neither change the
            // model nor audit, open standalone or activate a view.
            Assert.False(options.DetachDiscardWorksets || options.ChangesTheModel || options.Audit || options.Standalone || options.ActivateView);
            Assert.Equal("Shared Levels", options.WorksetSubsetNames);
        }
    }
}
