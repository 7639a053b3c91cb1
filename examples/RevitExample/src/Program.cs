/*
 * Builds a Revit document in memory, with three sheets and a 3D view in one sheet set plus three
 * worksets. It then builds a task from JSON shaped like a web service task and has
 * PopulateModelData write the document's model config data for that task into the output folder.
 * Afterwards it prints the task's log, the written file if there is one, and the default opening
 * options. The task's target is the document title plus ".rvt", so the two stay in step.
 */
using System;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Clarity.DistributedTasks;
using Clarity.RevitTaskUtils;
using Cohort.RevitPluginAPI;
using Newtonsoft.Json.Linq;

namespace Clarity.RevitExample
{
    /// <summary>
    /// Example of the Revit side (007, 009) on the RevitAPI stand-in: fills a document with sheets, a sheet set
    /// and worksets, writes its model config data for a task and shows the default opening options.
    /// Usage: RevitExample.exe OUTPUT-FOLDER [MODEL-TITLE] [PROJECT-EXTERNAL-ID]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: RevitExample.exe OUTPUT-FOLDER [MODEL-TITLE] [PROJECT-EXTERNAL-ID]");
                return 1;
            }
            // Without a second argument the title is "Tower", and the task target then becomes
            // "Tower.rvt".
            var doc = new Document { Title = args.Length > 1 ? args[1] : "Tower" };
            // doc.Add hands back the added object, so the set and the sheets can be filled after
            // they are added.
            var issueSet = doc.Add(new ViewSheetSet { Name = "Issue for Tender" });
            foreach (string name in new[] { "A101 Ground Floor", "A102 First Floor", "A201 Sections" })
            {
                var sheet = doc.Add(new ViewSheet { Name = name });
                // Each sheet gets a "Sheet Number" and an "Approved By" parameter, with no values
                // set.
                sheet.Parameters.Insert(new Parameter(new Definition("Sheet Number")));
                sheet.Parameters.Insert(new Parameter(new Definition("Approved By")));
                issueSet.Views.Insert(sheet);
            }
            // A plain view goes into the set alongside the three sheets.
            issueSet.Views.Insert(doc.Add(new View { Name = "3D Overview" }));
            // Two user worksets and one family workset.
            doc.AddWorkset("Shared Levels and Grids", WorksetKind.UserWorkset);
            doc.AddWorkset("Family: Doors", WorksetKind.FamilyWorkset);
            doc.AddWorkset("Core and Shell", WorksetKind.UserWorkset);

            // Id, type name, server, target and status are set here the way a task arrives from
            // the web service. The only task parameter is Clarity.ProjectExternalId, taken from
            // the third argument or "P-001".
            var webTask = new JObject
            {
                { "Id", 42 }, { "TypeName", "ExportModelConfig" }, { "Server", Environment.MachineName }, { "Target", doc.Title + ".rvt" },
                { "TargetType", "FILE" }, { "Scope", 2 }, { "Status", 1 },
                { "TaskParameters", new JArray(new JObject { { "Name", "Clarity.ProjectExternalId" }, { "Value", args.Length > 2 ? args[2] : "P-001" } }) }
            };
            // The task is wrapped with a Location of "OnPremise" and turned into a string, so
            // TaskSerializer reads it from text like any incoming task.
            var task = new Cohort.PluginAPI.Task(TaskSerializer.DeSerialize(new JObject { { "Location", "OnPremise" }, { "Task", webTask } }.ToString()));

            // Results come back through the task's logs and the file written into args[0], not as
            // a return value.
            PopulateModelData.SerializeRevitPopulatedValues(new Application(), doc, task, args[0]);
            foreach (var entry in task.Logs)
                Console.WriteLine("task log: " + entry.Message);

            string file = Path.Combine(args[0], "taskModelConfigData.json");
            // Parsing and printing the JToken shows the written file as indented JSON.
            Console.WriteLine(File.Exists(file) ? file + ":" + Environment.NewLine + JToken.Parse(File.ReadAllText(file)) : "No model config data written");

            var options = OpeningOptions.DefaultOpeningOptions();
            Console.WriteLine("Default opening options: DetachModel=" + options.DetachModel + " DetachDiscardWorksets=" + options.DetachDiscardWorksets +
                              " ChangesTheModel=" + options.ChangesTheModel + " Audit=" + options.Audit + " Standalone=" + options.Standalone +
                              " ActivateView=" + options.ActivateView + " WorksetSubsetNames='" + options.WorksetSubsetNames + "'");
            return 0;
        }
    }
}
