/*
 * Checks that PopulateModelData.SerializeRevitPopulatedValues turns a document's sheet sets, sheet
 * parameters and worksets into taskModelConfigData.json in the given folder, and that it writes
 * nothing when the task has no Clarity project id. MakeDocument builds the document both tests
 * share. The first test reads the JSON back into ModelConfigData to compare its entries.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Backend.Tests.PluginApi;
using Clarity.RevitTaskUtils;
using Clarity.RevitTaskUtils.ConfigDataCollection.Models;
using Newtonsoft.Json;
using Xunit;
using static Backend.Tests.Accessors.AccessorFixtures;

namespace Backend.Tests.Revit
{
    public class ModelConfigDataTests
    {
        /// <summary>
        /// Builds one sheet with two parameters, one plan view, a sheet set holding both views, and
        /// three worksets, one of which is a family workset.
        /// </summary>
        private static Document MakeDocument()
        {
            var doc = new Document { Title = "Tower" };
            var sheet = doc.Add(new ViewSheet { Name = "A101" });
            sheet.Parameters.Insert(new Parameter(new Definition("Sheet Number")));
            sheet.Parameters.Insert(new Parameter(new Definition("Drawn By")));
            var plan = doc.Add(new View { Name = "Level 1" });
            var set = doc.Add(new ViewSheetSet { Name = "Issue Set" });
            set.Views.Insert(sheet);
            set.Views.Insert(plan);
            doc.AddWorkset("Shared Levels", WorksetKind.UserWorkset);
            doc.AddWorkset("Family: Door", WorksetKind.FamilyWorkset);
            doc.AddWorkset("Interiors", WorksetKind.UserWorkset);
            return doc;
        }

        [Fact]
        public void SerializeRevitPopulatedValues_WritesModelConfigJson()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mcd-" + Path.GetRandomFileName());
            var app = new Application();
            // The project id parameter is what allows output; the second test leaves it out.
            var task = NewTask("FILE", "/srv/Projects/Tower", "Clarity.ProjectExternalId", "P-7");

            PopulateModelData.SerializeRevitPopulatedValues(app, MakeDocument(), task, dir);

            var mcd = JsonConvert.DeserializeObject<ModelConfigData>(File.ReadAllText(Path.Combine(dir, "taskModelConfigData.json")));
            Assert.Equal("Tower", mcd.ModelName);
            Assert.Equal("P-7", mcd.ClarityProject);
            // ModelId is expected to be the string hash code of the title with ".rvt" appended,
            // computed in this same process.
            Assert.Equal("Tower.rvt".GetHashCode().ToString(), mcd.ModelId);
            // The family workset is left out. OtherInfo is the view count 2 for the sheet set,
            // empty for sheet parameters, and 1 and 3 for the first and third worksets added.
            Assert.Equal(new[] { "SheetSet:Issue Set:2", "SheetParameter:Sheet Number:", "SheetParameter:Drawn By:", "Workset:Shared Levels:1", "Workset:Interiors:3" },
                mcd.ConfigData.Select(c => c.Type + ":" + c.Name + ":" + c.OtherInfo));
            Assert.Contains(app.Journal, j => j.Contains("Collecting config data"));
            Assert.Contains(task.Logs, l => l.Message == "Found 2 sheet parameters in Tower");
        }

        [Fact]
        public void SerializeRevitPopulatedValues_WithoutProject_WritesNothing()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mcd-" + Path.GetRandomFileName());
            var task = NewTask("FILE", "/srv/Projects/Tower");

            PopulateModelData.SerializeRevitPopulatedValues(new Application(), MakeDocument(), task, dir);

            // Without a project id even the output folder is not created.
            Assert.False(Directory.Exists(dir));
            Assert.Contains(task.Logs, l => l.Message.Contains("NO Model data will be outputted"));
        }
    }
}
