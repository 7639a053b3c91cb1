/*
 * Checks TaskFiltering.FilterByProjectSystemVersion against a fixed list of five offered tasks.
 * Each case passes a version filter, a server processing type and an upgrade flag. It then asserts
 * both the returned FilterResult and which task ids remain in the list that the method rewrites
 * through ref.
 */
using System.Collections.Generic;
using System.Linq;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Helpers;
using Xunit;
using Types = Clarity.DistributedTasks.TaskManagerConsts.TaskServerProcessingTypes;

namespace Backend.Tests.Core
{
    public class TaskFilteringTests
    {
        /// <summary>
        /// Built fresh on every call so that one case's filtering of the ref list cannot leak into
        /// another case. Ids 1 to 5 mix Revit versions, File and Server scopes, and an empty
        /// project system.
        /// </summary>
        private static List<TaskFiltering.ProjectSystemTask> offered() => new List<TaskFiltering.ProjectSystemTask>
        {
            new TaskFiltering.ProjectSystemTask(1, "File", "Revit 2019", "REVITSERVER", "Export"),
            new TaskFiltering.ProjectSystemTask(2, "File", "Revit 2021", "FILE", "Export"),
            new TaskFiltering.ProjectSystemTask(3, "File", "Revit 2023", "BIM360DOCS", "Export"),
            new TaskFiltering.ProjectSystemTask(4, "Server", "Revit 2019", "", "Cleanup"),
            new TaskFiltering.ProjectSystemTask(5, "File", "", "FILE", "Zip"),
        };

        /// <summary>
        /// With a 2021 filter and upgrade, only task 3 (Revit 2023) is dropped. An empty filter or
        /// a Windows server leaves all five as NotFiltered. The non-numeric "latest" also leaves
        /// all five but reports FilteringError.
        /// </summary>
        [Theory]
        // with upgrade a server takes the models of older versions too
        [InlineData("2021", Types.ClarityRevitTaskServer, true, TaskFiltering.FilterResult.Filtered, new[] { 1, 2, 4, 5 })]
        [InlineData("", Types.ClarityRevitTaskServer, false, TaskFiltering.FilterResult.NotFiltered, new[] { 1, 2, 3, 4, 5 })]
        [InlineData("2021", Types.ClarityWindowsTaskServer, false, TaskFiltering.FilterResult.NotFiltered, new[] { 1, 2, 3, 4, 5 })]
        [InlineData("latest", Types.ClarityRevitTaskServer, false, TaskFiltering.FilterResult.FilteringError, new[] { 1, 2, 3, 4, 5 })]
        public void FilterByProjectSystemVersion(string filter, Types serverType, bool allowUpgrade, TaskFiltering.FilterResult expected, int[] kept)
        {
            var tasks = offered();
            Assert.Equal(expected, TaskFiltering.FilterByProjectSystemVersion(filter, serverType, allowUpgrade, ref tasks));
            // Assert.Equal compares the sequences element by element, so the kept tasks must also
            // stay in their original order.
            Assert.Equal(kept, tasks.Select(t => t.Id));
        }
    }
}
