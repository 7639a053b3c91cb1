/*
 * Verifies Revit helper extensions: the cloud open-conflict callback, which logs the scenario and
 * then discards local changes, and small conversions on ViewSet, View, ElementId and
 * BasicFileInfo.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Clarity.RevitTaskUtils;
using Xunit;

namespace Backend.Tests.Revit
{
    public class RevitExtensionTests
    {
        [Theory]
        [InlineData(OpenConflictScenario.OutOfDate, "Opening from Cloud Conflict: Model Tower.rvt is out of date.")]
        [InlineData(OpenConflictScenario.Relinquished, "Opening from Cloud Conflict: Ownership to model elements is relinquished in file Tower.rvt.")]
        [InlineData(OpenConflictScenario.Rollback, "Opening from Cloud Conflict: Central model is restored to an earlier version in file Tower.rvt.")]
        public void OpenFromCloudCallback_LogsScenarioAndOpensLatest(OpenConflictScenario scenario, string expected)
        {
            var logs = new List<string>();
            // Log lines go to the delegate, and CurrentFilename supplies the file name used in the
            // scenario message.
            var callback = new OpenFromCloudCallback(logs.Add) { CurrentFilename = "Tower.rvt" };

            var result = callback.OnOpenConflict(scenario);

            Assert.Equal(OpenConflictResult.DiscardLocalChangesAndOpenLatestVersion, result);
            // Each conflict produces two lines: one naming the scenario, then one naming the
            // resolution, which is the same for all three scenarios.
            Assert.Equal(new[] { expected, "Clarity File Open Conflict Resolution: DiscardLocalChangesAndOpenLatest." }, logs);
        }

        [Fact]
        public void ViewSetAndElementIdExtensions_ReadTheDocument()
        {
            var doc = new Document { Title = "Tower" };
            var plan = doc.Add(new View { Name = "Level 1" });
            var sheet = doc.Add(new ViewSheet { Name = "A101" });
            var vs = new ViewSet();
            vs.Insert(plan);
            vs.Insert(sheet);
            // The plan is renamed after it goes into the set, and ViewName is expected to return
            // the new name.
            plan.Name = "Level 1 renamed";

            // Ids come back in insertion order.
            Assert.Equal(new[] { plan.Id.IntegerValue, sheet.Id.IntegerValue }, vs.ToElementIds().Select(id => id.IntegerValue));
            Assert.Equal(new View[] { plan, sheet }, vs.ToList());
            Assert.Equal("Level 1 renamed", plan.ViewName(doc));
            // A view that was never added to the document has an empty name.
            Assert.Equal("", new View().ViewName(doc));
            // A category ElementId carries the BuiltInCategory value as its integer, so the checks
            // below can convert it back.
            var sheetsCategory = new ElementId((int)BuiltInCategory.OST_Sheets);
            Assert.True(sheetsCategory.IsCategory(BuiltInCategory.OST_Sheets));
            Assert.True(sheetsCategory.IsNotCategory(BuiltInCategory.OST_Views));
            Assert.Equal(BuiltInCategory.OST_Sheets, sheetsCategory.AsBuiltInCategory());
            Assert.Equal("2022", new BasicFileInfo("2022").SavedInVersion());
        }
    }
}
