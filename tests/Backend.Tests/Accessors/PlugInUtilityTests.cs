/*
 * Exercises the task plug-in utility library on tasks from AccessorFixtures.NewTask, so expected
 * names and folders reuse that task's fixed header. Inputs are downloaded through accessor
 * plug-ins that all point at one temp root. The other tests cover how tasks carry parameters and
 * errors, and how filters, zip names and folder tokens expand. Files are written to temp folders
 * that are never removed, and a settings file is written beside the utility library.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Clarity.DistributedTasks.Proxies;
using Clarity.FileAccessor;
using Clarity.PluginAPI;
using Clarity.TaskPlugInUtility;
using Clarity.TaskPlugInUtility.Data;
using Cohort.PluginAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static Backend.Tests.Accessors.AccessorFixtures;
using Task = Cohort.PluginAPI.Task;

namespace Backend.Tests.Accessors
{
    public class PlugInUtilityTests
    {
        /// <summary>
        /// Expected strings hold {year} where CustomDate(yyyy) should give the current year, read
        /// once here.
        /// </summary>
        static readonly string Year = DateTime.Now.Year.ToString();

        // K1
        [Theory]
        [InlineData("FILE", null, null)]
        [InlineData("REVITSERVER", "RSN://rs-host/Tower/Model.rvt", null)]
        [InlineData("bim360docs", "Tower/Model.rvt", "urn:adsk.wipprod:dm.lineage:AbC1")]
        [InlineData("PROJECTWISE", "pw://pwserver:ds/Tower/Model.rvt", null)]
        public void FileAccessorTaskUtils_DownloadsTheInputThroughTheAccessorOfItsTargetType(string targetType, string name, string externalId)
        {
            string root = NewFolder(), output = Path.Combine(NewFolder(), "in");
            // For non-BIM360 types the model sits at root/Tower/Model.rvt. FILE passes that
            // absolute path as the model name, and the others use a server-style name under Tower.
            // The BIM360 case names its file AbC1, the tail of its lineage URN, which the accessor
            // resolves from ExternalId.
            string source = WriteFile(root, externalId == null ? Path.Combine("Tower", "Model.rvt") : "AbC1", "model");
            Directory.CreateDirectory(output);
            // The same BIM360 project and hub parameters are given for every target type.
            var t = NewTask(targetType, "Tower", "CLARITY.PROJECTEXTERNALID", "77", "CLARITY.EXTERNALPROJECTID", "1234",
                "CLARITY.HUBTYPE", "hubs:autodesk.bim360:Account", "Clarity.HubName", "Hub", "CLARITY.HUBID", "hub-1");
            var mgr = new ProjectFileAccessManager(null);
            foreach (var accessor in new[] { "REVITSERVER", "BIM360DOCS", "PROJECTWISE" })
            {
                mgr.initProjectFileAccessorPlugin(accessor, new Dictionary<string, string> { { "Folder", root } });
            }
            var utils = FileAccessorTaskUtils.GetFileAccessorUtils(t, mgr.GetProjectAccessorsAsDictionary(), "2024");
            var model = new ProjectTaskModelTarget { Name = name ?? source, ExternalId = externalId };
            var downloaded = new FilesDownloaded();
            downloaded.Add("/in/Other.rvt", true);

            string got = utils.CopyFile(model, ref downloaded, output);
            Assert.Equal(Path.Combine(output, "Model.rvt"), got);
            Assert.Equal("model", File.ReadAllText(got));
            File.Delete(got);
            // The copy was deleted, yet this call does not bring it back: downloaded already lists
            // output/Model.rvt, so CopyFile skips it.
            utils.CopyFile(model, ref downloaded, output);

            Assert.False(File.Exists(got));
            Assert.True(downloaded.ContainsFullFile(got));
            // The entry added before the copies survives, keyed by its upper-cased file name.
            Assert.True(downloaded.ContainsKey("OTHER.RVT"));
            // With the last two arguments false and true, today's yyyyMMdd stamp goes before the
            // extension. This name is copied afresh although Model.rvt is already recorded.
            string dated = utils.CopyFile(model, ref downloaded, output, false, true);
            Assert.Equal(Path.Combine(output, "Model" + DateTime.Now.ToString("yyyyMMdd") + ".rvt"), dated);
            Assert.Equal("model", File.ReadAllText(dated));
        }

        [Fact]
        public void FileAccessorTaskUtils_UnknownTargetTypeIsASetupError()
        {
            // DROPBOX matches no target type, so the factory throws ClarityException carrying the
            // setup error code.
            var e = Assert.Throws<ClarityException>(() =>
                FileAccessorTaskUtils.GetFileAccessorUtils(NewTask("DROPBOX", "x"), new Dictionary<string, IProjectFileAccessor>(), "2024"));
            Assert.Equal(TaskErrorCodes.ClarityErrorCode.ClaritySetupError, e.ClarityErrorCode);
        }

        // K2
        [Fact]
        public void ProjectTaskModels_ReadsTypesAndFiltersTheTaskModels()
        {
            var t = NewTask("FILE", "Tower", "Clarity.ProjectModels", @"[{""Name"":""/RSN://host/Tower/A.rvt""},{""Name"":""B.dwg""},{""Name"":""C.rvt""}]");

            var files = ProjectTaskModels.getProjectFiles(t);

            Assert.Equal("RSN://host/Tower/A.rvt", files[0].Name);
            Assert.Equal(ProjectTaskModelTarget.EFileType.RevitServer, files[0].FileType);
            // Filters are separated by semicolons and ignore case. *a.rvt takes the path ending in
            // A.rvt, b.DWG takes B.dwg, and C.rvt matches neither.
            Assert.Equal(new[] { "RSN://host/Tower/A.rvt", "B.dwg" }, ProjectTaskModels.FilterList(files, "*a.rvt;b.DWG").Select(f => f.Name));
            Assert.True(files[0].NeedsDownload(t));
            var live = NewTask("BIM360DOCS", "Tower", "Open Live Model", "Yes", "Clarity.BIM360ProjectGuid", "p-guid");
            // In a live-model task, a model with a Guid needs no download. getProjectFiles throws
            // for this task, which carries no Clarity.ProjectModels parameter.
            Assert.False(new ProjectTaskModelTarget { Name = "A.rvt", Guid = "m-guid" }.NeedsDownload(live));
            Assert.Throws<ApplicationException>(() => ProjectTaskModels.getProjectFiles(live));
        }

        // K3
        [Fact]
        public void TaskParameterUtilities_ReadTypedAndBim360Parameters()
        {
            var t = NewTask("BIM360DOCS", "Tower/Model.rvt", "Use Working Copy in BIM360", "yes", "State", "In Progress", "Scale", " 0.5 ",
                "CLARITY.EXTERNALPROJECTID", "ERROR", "CLARITY.HUBTYPE", "hubs:x", "Clarity.HubName", "Hub", "CLARITY.HUBID", "hub-1",
                "MODELGUID", "old", "CLARITY.BIM360MODELGUID", "new", "CLARITY.MODELEXTERNALID", "urn:1");
            string api = "", hub = "", hubType = "", proj = "", docId = "", region = "", modelId = "";

            TaskParameterUtilities.GetC4RParameters(t, ref api, ref hub, ref hubType, ref proj, ref docId, ref region, ref modelId);

            // The ref slots return, in order: ext-1 (from the web task's ExternalProjectId, not
            // the CLARITY.EXTERNALPROJECTID parameter), null, the hub type, hub name, hub id, US
            // when no region is given, and the model external id.
            Assert.Equal(new[] { "ext-1", null, "hubs:x", "Hub", "hub-1", "US", "urn:1" }, new[] { api, hub, hubType, proj, docId, region, modelId });
            Assert.True(TaskParameterUtilities.IsLiveModelEnabled(t));
            // The parameter name state is matched ignoring case, and the value In Progress, with
            // its space, maps to InProgress.
            Assert.Equal(Task.TaskStatusEnum.InProgress, TaskParameterUtilities.GetTaskParameterEnum(t, "state", Task.TaskStatusEnum.New));
            // Spaces around the number are ignored, so " 0.5 " parses to 0.5.
            Assert.Equal(0.5, TaskParameterUtilities.GetTaskParameterDouble(t, "Scale", 1));
            // CLARITY.BIM360MODELGUID wins over MODELGUID.
            Assert.Equal("new", TaskParameterUtilities.GetBIMModelGuid(t));
            Assert.Throws<ApplicationException>(() => TaskParameterUtilities.GetClarityProjectId(t));
            // A value that is not a number throws ArgumentException instead of falling back to the
            // default 1.
            Assert.Throws<ArgumentException>(() => TaskParameterUtilities.GetTaskParameterDouble(NewTask("FILE", "x", "Scale", "half"), "Scale", 1));
        }

        // K4
        [Fact]
        public void TaskExtension_ErrorsReachTheTaskStatusAndMessage()
        {
            var t = NewTask("Bim360Docs", "x");

            t.SetErrorMessage("Printer missing", Task.TargetErrorType.System, true);

            Assert.Equal(Task.TaskStatusEnum.Error, t.Status);
            Assert.Equal("Printer missing", t.ErrorMessage);
            // Target-type checks ignore case, so Bim360Docs counts as a BIM360 Docs target.
            Assert.True(t.IsBIM360DocTarget());
            // isErrorStatus takes the successful and total counts. 2 of 3 leaves 1 failed, returns
            // false and replaces the message with 1/3 files failed.
            Assert.False(t.isErrorStatus(2, 3));
            Assert.Equal("1/3 files failed", t.ErrorMessage);
            // With no success, the text All files were failed is appended straight after the
            // earlier message, with no separator.
            Assert.False(t.isErrorStatus(0, 3));
            Assert.Equal("1/3 files failedAll files were failed", t.ErrorMessage);
            // A fourth argument of true appends to the message rather than replacing it, hence the
            // leading period in the text.
            t.SetErrorMessage(". Printer missing", Task.TargetErrorType.System, true, true);
            Assert.Equal("1/3 files failedAll files were failed. Printer missing", t.ErrorMessage);
            // Here only 3 of 3 returns true.
            Assert.True(t.isErrorStatus(3, 3));
        }

        // K5
        [Theory]
        [InlineData("*.rvt", "Tower.RVT", true)]
        [InlineData("*.rvt", "Tower.rvt.bak", false)]
        [InlineData("*.rvt", "Tower.rvt1", true)]
        [InlineData("*.json", "a.jsonx", false)]
        [InlineData("Level?.dwg", "Level1.dwg", true)]
        [InlineData("Level?.dwg", "Level10.dwg", false)]
        public void FindFilesByRegex_FollowsDosWildcards(string pattern, string name, bool matches)
        {
            // Matching ignores case. *.rvt accepts Tower.rvt1, while *.json rejects a.jsonx.
            // Tower.rvt.bak fails because .rvt is not its extension, and ? stands for exactly one
            // character.
            Assert.Equal(matches, FindFilesByRegex.FindFiles(pattern, new[] { name }).Length == 1);
        }

        [Fact]
        public void FileFilters_KeepOnlyFilesMatchingOneFilter()
        {
            var docs = new List<string> { "/m/A.rvt", "/m/B.dwg", "/m/C.pdf" };
            var filters = new FileFilters(m => { });

            // Filters are separated by commas and ignore case. [ALL] returns the very list passed
            // in, not a copy.
            Assert.Equal(new[] { "/m/A.rvt", "/m/B.dwg" }, filters.filterForExtensionsAndFiles(docs, "*.rvt,*.DWG"));
            Assert.Same(docs, filters.filterForExtensionsAndFiles(docs, "[ALL]"));
            // A pipe in a filter does not act as a regex alternative: a|b rejects a.
            Assert.False(FindFilesByRegex.FilePasses(new[] { "a|b" }, "a", m => { }));
        }

        // K6
        [Fact]
        public void ZipTask_ZipsTheFolderAndCleansUpTheZippedFiles()
        {
            string folder = NewFolder();
            WriteFile(folder, "a.txt", "a");
            string nested = WriteFile(folder, Path.Combine("sub", "b.txt"), "b");

            // CreateZip zips the whole folder into the destination under the ZIP Filename value.
            // It then deletes the zipped files at the top level only, so a.txt goes and sub/b.txt
            // stays.
            string zip = new ZipTask((m, ui) => { }).CreateZip(folder, folder, NewTask("FILE", "Tower", "ZIP Filename", "out.zip"), false);

            using (var z = Ionic.Zip.ZipFile.Read(zip))
            {
                // Entries ending in / are folder entries and are left out of the comparison.
                Assert.Equal(new[] { "a.txt", "sub/b.txt" }, z.EntryFileNames.Where(e => !e.EndsWith("/")).OrderBy(e => e));
            }
            Assert.False(File.Exists(Path.Combine(folder, "a.txt")));
            Assert.True(File.Exists(nested));

            string main = WriteFile(folder, "c.txt", "c"), list = Path.Combine(NewFolder(), "list.zip");
            // The list overload stores each path relative to the given folder and deletes nothing,
            // so c.txt is still there for the later zip.
            new ZipTask((m, ui) => { }).CreateZip(new[] { main, nested }, folder, list);
            // out.zip lies inside the zipped folder. With it deleted, kept.zip holds just the
            // three text files checked below.
            File.Delete(zip);
            WriteFile(folder, Path.Combine("plans", "b.txt"), "p");
            WriteFile(folder, Path.Combine("skip", "b.txt"), "s");
            // The exclusion list names SKIP in upper case and still leaves out the skip folder,
            // while plans/b.txt, with the same file name, is kept.
            string kept = new ZipTask((m, ui) => { }).CreateZip(folder, folder, NewTask("FILE", "Tower", "ZIP Filename", "kept.zip"), false, new List<string> { "SKIP" });

            using (var z = Ionic.Zip.ZipFile.Read(list))
            {
                Assert.Equal(new[] { "c.txt", "sub/b.txt" }, z.EntryFileNames.Where(e => !e.EndsWith("/")).OrderBy(e => e));
            }
            using (var z = Ionic.Zip.ZipFile.Read(kept))
            {
                Assert.Equal(new[] { "c.txt", "plans/b.txt", "sub/b.txt" }, z.EntryFileNames.Where(e => !e.EndsWith("/")).OrderBy(e => e));
            }
        }

        [Theory]
        [InlineData("[project]-[document].zip", "Tower A-model.zip")]
        [InlineData("[Project:Number]_[DOCUMENT].zip", "P-100_model.zip")]
        [InlineData("[Project:Missing]-[CustomDate(yyyy)].zip", "[Project:Missing]-{year}.zip")]
        public void ZipTask_NamesTheZipFromTheTaskTokens(string pattern, string expected)
        {
            string folder = NewFolder();
            WriteFile(folder, "a.txt", "a");
            // The second constructor argument names the document: [document] gives model,
            // lower-cased and without its extension. [Project:Number] reads the number key added
            // here, whatever its case.
            var zipTask = new ZipTask((m, ui) => { }, "Model.RVT").AddProjectParams(new Dictionary<string, string> { { "number", "P-100" } });

            // [project] takes the task's project, Tower A. An unknown [Project:...] token stays as
            // written, and the zip is placed in the destination folder.
            string zip = zipTask.CreateZip(folder, folder, NewTask("FILE", "Tower", "ZIP Filename", pattern), false);

            Assert.Equal(Path.Combine(folder, expected.Replace("{year}", Year)), zip);
        }

        // K7
        [Theory]
        [InlineData("[artifactfolder]/[project]/[taskId]-[parenttaskId]", "/art/Tower_A/7-7")]
        [InlineData("[ClarityProject:Office]/out", "NYC/out")]
        [InlineData("out-[CustomDate(yyyy)]", "out-{year}")]
        public void TaskUtilities_ParseFolderReplacesFolderTokens(string folder, string expected)
        {
            // Clarity.Project Tower/A becomes Tower_A in [project]. [taskId] and [parenttaskId]
            // both give the fixture id 7, and [artifactfolder] gives the third argument.
            // [ClarityProject:Office] reads the task parameter of that exact name.
            var t = NewTask("FILE", "x", "Clarity.Project", "Tower/A", "ClarityProject:Office", "NYC");

            Assert.Equal(expected.Replace("{year}", Year), TaskUtilities.ParseFolder(folder, t, "/art"));
        }

        [Fact]
        public void TaskUtilities_CopiesFoldersAndOutputsForPostTaskActions()
        {
            string source = NewFolder(), artifacts = NewFolder(), copy = Path.Combine(NewFolder(), "copy");
            string pdf = WriteFile(source, "a.pdf", "a");
            WriteFile(source, Path.Combine("sub", "b.pdf"), "b");
            WriteFile(source, Path.Combine("sub", "c.txt"), "c");
            var t = NewTask("FILE", "x");

            // The copy keeps the subfolder layout and takes only names matching *.pdf, so
            // sub/c.txt is not copied.
            TaskUtilities.CopyFolderOnDisk(source, copy, "*.pdf");
            // Outputs are copied to TemporaryTaskOutput/<task id>_<task type> under the artifacts
            // folder, which is 7_Zip Models for the fixture task. That copy becomes the task's
            // only output file.
            TaskUtilities.ProcessOutputFilesForPostTaskAction(t, artifacts, new[] { pdf });

            Assert.True(File.Exists(Path.Combine(copy, "sub", "b.pdf")));
            Assert.False(File.Exists(Path.Combine(copy, "sub", "c.txt")));
            Assert.Equal(Path.Combine(artifacts, "TemporaryTaskOutput", "7_Zip Models", "a.pdf"), t.OutputFiles.Single());
            Assert.True(File.Exists(t.OutputFiles.Single()));
            // FindTokens returns the bracketed names without brackets, in the order they appear.
            Assert.Equal(new[] { "project", "date", "taskId" }, TaskUtilities.FindTokens("[project]-[date]/[taskId]"));
        }

        [Fact]
        public void TaskUtilities_RendersTableAndOptionXml()
        {
            var dt = new DataTable();
            dt.Columns.Add("Sheet");
            dt.Columns.Add("Name");
            dt.Rows.Add("A101", "Plan & Section");
            dt.Rows.Add("A102", "");

            string html = TaskUtilities.RenderTableToHTML(dt);
            var combo = TaskUtilities.CreateComboParam(new XmlDocument(), "Size", "A1", new[] { "A0", "A1" }, "Paper");

            // Column names become th cells and cell text is HTML-escaped. An empty cell becomes
            // &nbsp; so the cell still renders.
            Assert.Contains("<th>Sheet</th><th>Name</th>", html);
            Assert.Contains("<td>Plan &amp; Section</td>", html);
            Assert.Contains("<td>&nbsp;</td>", html);
            // Each option becomes an Item, and the default and hint go into attributes of the
            // TaskParameter element.
            Assert.Equal(@"<TaskParameter type=""Combobox"" name=""Size"" default=""A1"" hintTip=""Paper""><Item name=""A0"" /><Item name=""A1"" /></TaskParameter>", combo.OuterXml);
        }

        // K8
        [Fact]
        public void ReadTaskConfig_ReadsSettingsBesideTheLibraryAndTaskConfigXml()
        {
            string name = "acc-" + Guid.NewGuid().ToString("N") + ".config";
            // The settings file is written beside the utility library's assembly, where Read looks
            // up the name. The unique name keeps runs from colliding.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(typeof(ReadTaskConfig).Assembly.Location), name),
                @"<configuration><appSettings><add key=""Retries"" value=""4"" /><add key=""Verbose"" value=""true"" /><add key=""Mode"" value=""fast"" /><add key=""Timeout"" value=""60000"" /></appSettings></configuration>");
            string missing = null;

            // The type of the default picks the parse: int gives 4 and 60000, bool gives true, and
            // string gives fast. A missing key or a missing file returns the default.
            Assert.Equal(4, ReadTaskConfig.Read(name, "Retries", 1));
            Assert.Equal(60000, ReadTaskConfig.Read(name, "Timeout", 1));
            Assert.True(ReadTaskConfig.Read(name, "Verbose", false));
            Assert.Equal("fast", ReadTaskConfig.Read(name, "Mode", "slow"));
            Assert.Equal("slow", ReadTaskConfig.Read(name, "Other", "slow"));
            Assert.Equal(1, ReadTaskConfig.Read("none-" + name, "Retries", 1));
            // With no assembly name, ReadTaskConfigXML finds TaskConfig.xml and returns text that
            // holds the ZIP Filename parameter. An unknown file gives null.
            Assert.Contains("ZIP Filename", TaskProcessorOptions.ReadTaskConfigXML("TaskConfig.xml", null));
            Assert.Null(TaskProcessorOptions.ReadTaskConfigXML("None.xml", "Clarity.TaskPlugInUtility"));
            // With no ClarityTaskService.config found, GetTaskManagerConfig returns null and
            // passes a message naming that file to the callback.
            Assert.Null(TaskManagerHelper.GetTaskManagerConfig(m => missing = m));
            Assert.Contains("ClarityTaskService.config", missing);
        }

        // K9
        [Fact]
        public void NaturalSortRowComparer_SortsByNumericColumnsInTurn()
        {
            var dt = new DataTable();
            dt.Columns.Add("Level", typeof(int));
            dt.Columns.Add("Elevation", typeof(double));
            dt.Rows.Add(2, 1.5);
            dt.Rows.Add(1, 9.0);
            dt.Rows.Add(2, -3.0);
            var rows = dt.Rows.Cast<DataRow>().ToList();

            // Rows compare by Level first, then by Elevation, both as numbers. (1, 9.0) comes
            // first, then the two Level 2 rows with -3.0 before 1.5.
            rows.Sort(new NaturalSortRowComparer(new[] { "Level", "Elevation" }));

            Assert.Equal(new[] { 9.0, -3.0, 1.5 }, rows.Select(r => (double)r["Elevation"]));
        }

        // K10
        [Fact]
        public void PrinterSettingsUtils_UnknownPrinterIsAnError()
        {
            // no printer is installed here: the spooler check refuses before the name is looked up
            var e = Assert.Throws<SystemException>(() => PrinterSettingsUtils.getPrinterSettings("No Such Printer " + Guid.NewGuid()));

            Assert.Contains("installed printers", e.Message);
        }

        // K11
        [Fact]
        public void WindowsUtilities_UnknownUninstallEntriesGiveNothingAndDefaults()
        {
            string name = "NoSuchApp" + Guid.NewGuid().ToString("N");

            // An unknown uninstall entry gives null for the lookup and an empty result for the
            // search. A missing registry key returns the given default, 5.
            Assert.Null(WindowsUtilities.GetLocationFromUninstall(name));
            Assert.Empty(WindowsUtilities.SearchLocationsFromUninstallContains(name));
            Assert.Equal(5, WindowsUtilities.GetPDFRegistry(@"SOFTWARE\" + name, "Version", 5));
        }

        // K12
        [Fact]
        public void BIM360DocsXml_MetadataFeedsTheAttributeMapping()
        {
            var meta = new BIM360DocumentTaskMetadata
            {
                name = "A101.pdf", number = "A101",
                approvalStatus = new BIM360ApprovalStatus { label = "Approved", value = "A" },
                customAttributes = new List<BIM360CustomAttribute> { new BIM360CustomAttribute { name = "Discipline", value = "Arch" } }
            };
            var config = AttributeMappingConfig.Parse(@"<M><ProjectMapping Name=""Default"">
  <Attribute Source=""BIM360"" From=""approvalStatusLabel"" To=""APPROVAL"" /><Attribute Source=""BIM360"" From=""Discipline"" To=""DISC"" />
  <Attribute Source=""BIM360"" From=""path"" To=""FOLDER"" /><Attribute Source=""BIM360"" From=""title"" To=""TITLE"" /></ProjectMapping></M>");

            // The folder path and the title reach the XML, and the title lands in the root's Title
            // attribute.
            XmlDocument xml = BIM360DocsXml.GetBIM360MetadataXml("Plans/Level 1", meta, "A101.pdf");
            var data = AttributeXMLMapper.GetEnvironmentDataFromXML(xml, config);

            Assert.Equal("A101.pdf", xml.DocumentElement.GetAttribute("Title"));
            // approvalStatusLabel takes the label Approved, not the value A, and custom attributes
            // map by their name. path gives the folder passed in, while title maps to an empty
            // string although the root carries A101.pdf.
            Assert.Equal(new[] { "Approved", "Arch", "Plans/Level 1", "" }, new[] { data["APPROVAL"], data["DISC"], data["FOLDER"], data["TITLE"] });
        }

        [Theory]
        [InlineData("BIM360DOCS", "BIM360 Docs", "Plans/Level 1", true, "US", "US")]
        [InlineData("C4R", "BIM360 Team", "Project Files/Plans", false, "AUS", "EMEA")]
        [InlineData("", "Unknown", "plans", true, null, "US")]
        public void Bim360Naming_TypeFolderAndRegion(string targetType, string type, string folder, bool plans, string region, string bimRegion)
        {
            // Target types map to display names, with Unknown for an empty type.
            Assert.Equal(type, NamingUtils.BIM360Type(targetType));
            // IsPlans is true for Plans/Level 1 and plans and false for Project Files/Plans, where
            // Plans is not the first segment.
            Assert.Equal(plans, BIM360DocsSchema.IsPlans(folder));
            // GetRegion gives US for US and for null, and EMEA for AUS.
            Assert.Equal(bimRegion, BIM360DocsSchema.GetRegion(region));
        }

        // K13
        [Fact]
        public void LogToFile_AppendsToOneTempFileNamedByPrefix()
        {
            string prefix = "acc:" + Guid.NewGuid().ToString("N");
            // The log goes to Clarity-<prefix>, a space and a suffix, then .txt, in the temp
            // folder, with the colon in the prefix turned into a hyphen. Both calls append one
            // line each to that single file.
            var log = new LogToFile(prefix);

            log.Log("one");
            log.Log("two");

            string file = Directory.GetFiles(Path.GetTempPath(), "Clarity-" + prefix.Replace(':', '-') + " *.txt").Single();
            Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(file));
        }

        // K14
        [Fact]
        public void RevitMetricData_CarriesWarningsAndMetricsAsJson()
        {
            var data = new RevitMetricData
            {
                TaskId = 7,
                Warnings = new List<warningsFound> { new warningsFound { Warning = new RevitWarning("g1", "Overlap", "Walls overlap", "Warning", "Warning"), Count = 3 } }
            };
            // Metrics is ready to use after construction. The value is written as a JSON number
            // and read back as 3f.
            data.Metrics["Warnings"] = 3;

            var json = JObject.Parse(JsonConvert.SerializeObject(data));

            // FileSize was never set and serializes as -1.
            Assert.Equal(-1, (long)json["FileSize"]);
            // The second RevitWarning argument comes out as the warning's Name.
            Assert.Equal("Overlap", (string)json["Warnings"][0]["Warning"]["Name"]);
            Assert.Equal(3, (int)json["Warnings"][0]["Count"]);
            Assert.Equal(3f, (float)json["Metrics"]["Warnings"]);
        }
    }
}
