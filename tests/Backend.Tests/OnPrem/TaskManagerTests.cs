/*
 * Runs the on-premise task manager against four seeded tasks. Three are for the Revit processor:
 * two file tasks with different project systems and a project task with a security context. One is
 * for the Windows processor. Tests poll, claim and move tasks through statuses, send logs, post
 * actions and design-automation results, upload files by several routes, and retry after refused
 * service tokens. They also send metrics, email, registration, alerts, project and model data, and
 * paper sizes, and check the outcomes in the server's stored records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;
using Cohort.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.OnPrem
{
    [Collection("TaskConfiguration")]
    public class TaskManagerTests : OnPremTestBase
    {
        /// <summary>
        /// Runs before every test, so each one starts from these four tasks on a new server.
        /// </summary>
        public TaskManagerTests()
        {
            // Task 1 carries the project id and an Email post action that later tests read back.
            // Task 2 is Revit 2019, so a 2023 version filter leaves it out.
            AddTask("{ 'Id': 1, 'Processor': 'ClarityRevitTaskServer', 'TypeName': 'ZipTask', 'Target': 'a/b.rvt', 'Scope': 'File', 'ProjectSystem': 'Revit 2023', 'TaskParameters': { 'Clarity.ProjectExternalId': 'P-1' }, 'PostAction': { 'TypeName': 'Email', 'Parameters': { 'To': 'x@y' } } }");
            AddTask("{ 'Id': 2, 'Processor': 'ClarityRevitTaskServer', 'TypeName': 'ZipTask', 'Target': 'c.rvt', 'Scope': 'File', 'ProjectSystem': 'Revit 2019' }");
            AddTask("{ 'Id': 3, 'Processor': 'ClarityRevitTaskServer', 'TypeName': 'Export', 'Scope': 'Project', 'SecurityContext': 'ctx' }");
            AddTask("{ 'Id': 4, 'TypeName': 'Cleanup', 'Scope': 'Server', 'Processor': 'ClarityWindowsTaskServer' }");
        }

        private Task Claim(ITaskManager tm, int id)
        {
            // Takes one task from an unfiltered poll and claims it through ClaimTasks2. Single
            // asserts that exactly that one task comes back.
            return tm.ClaimTasks2(tm.RetrieveSuitableTasks("", false).Where(t => t.Id == id).ToList(), 1, null).Single();
        }

        [Fact]
        public void P4_Poll_RetrievesFilteredTasksAndClaimsThem()
        {
            var tm = Manager();
            // Status and version end up in a single ServerStatus record, which is read back field
            // by field.
            tm.UpdateTaskServerStatus("Idle");
            tm.UpdateTaskServerVersion("3.1", "7");
            var status = Records("ServerStatus").Single();
            Assert.Equal(new[] { "Idle", "3.1", "7" }, new[] { (string)status["Status"], (string)status["ClarityVersion"], (string)status["UpdateVersion"] });

            // the Revit 2019 file task is left out for a 2023 server; the Windows task is not offered to Revit
            var suitable = tm.RetrieveSuitableTasks("2023", false);
            // Ordered because the server need not return tasks by id.
            Assert.Equal(new[] { 1, 3 }, suitable.Select(t => t.Id).OrderBy(i => i));
            Assert.Equal("P-1", suitable.Single(t => t.Id == 1).ClarityProjectId);

            // Claiming sets ClaimedBy on the stored task to the machine name. The task then drops
            // out of the suitable list and shows up in RetrieveMyTasks instead.
            var claimed = tm.ClaimTasks2(suitable.Where(t => t.Id == 1).ToList(), 4242, "journal.txt");
            Assert.Equal(1, claimed.Single().Id);
            Assert.Equal(Environment.MachineName, (string)StoredTask(1)["ClaimedBy"]);
            Assert.Equal(new[] { 3 }, tm.RetrieveSuitableTasks("2023", false).Select(t => t.Id));
            Assert.Equal(new[] { 1 }, tm.RetrieveMyTasks(false).Select(t => t.Id));

            // Only task 3 carries SecurityContext "ctx", so filtering by it leaves that one task.
            Assert.Equal(new[] { 3 }, tm.RetrieveSuitableTaskWithSecurityContext("2023", false, "ctx").Select(t => t.Id));
            Assert.Equal(new[] { 4 }, Manager("ClarityWindowsTaskServer").RetrieveSuitableTasks("", false).Select(t => t.Id));
        }

        [Fact]
        public void P4_ServerWithoutHostConfig_KeepsItsProcessorName()
        {
            // Points at a config file that does not exist, so no HostConfig is found for the host.
            // A manager built from the bare host name must still use the Windows processor and see
            // only task 4.
            TaskConfiguration.ConfigFile = Path.Combine(Folder, "none.config");
            var tm = DistributedTasksFactory.GetTaskManager(Server.Host, "ClarityWindowsTaskServer");
            Assert.Equal(new[] { 4 }, tm.RetrieveSuitableTasks("", false).Select(t => t.Id));
        }

        [Fact]
        public void P7_StatusMovesPostActionsAndDesignAutomation()
        {
            var tm = Manager();
            var t1 = Claim(tm, 1);
            Assert.True(tm.SetTaskInProgress(t1));
            tm.SendTaskLog(1, new TaskEventLogEntry { TimeStamp = DateTime.Now, Message = "started" }, false);
            tm.SendTaskLogs(1, new List<TaskEventLogEntry> { new TaskEventLogEntry { TimeStamp = DateTime.Now, Message = "zipped" } }, true);
            // The two log sends may land after they return, so the test waits until the server
            // holds two Logs records.
            WaitFor(() => Records("Logs").Length == 2);
            Assert.True(tm.SetTaskSkipped(t1));
            Assert.Equal(TaskManagerConsts.TaskStatusEnum.Skipped, tm.GetTaskStatusDetailed(1).Status);
            // ResetTaskToNew stores "New" even after the task was skipped.
            Assert.True(tm.ResetTaskToNew(t1));
            Assert.Equal("New", (string)StoredTask(1)["Status"]);
            Assert.True(tm.SetTaskKilled(t1));
            Assert.Equal(TaskManagerConsts.TaskStatusEnum.Killed, tm.GetTaskStatusDetailed(1).Status);
            // The log entries are also attached to the stored task, in the order they were sent.
            Assert.Equal(new[] { "started", "zipped" }, StoredTask(1)["Logs"].Select(l => (string)l["LogEntry"]));

            var action = tm.GetTaskPostAction(1);
            Assert.Equal("Email", action.TypeName);
            Assert.Equal("x@y", action.GetParam("To", null));

            // The comma-separated setting comes back as a list of names.
            Server.State.Settings["DisabledPostTaskActions"] = "Email,Print";
            Assert.Equal(new[] { "Email", "Print" }, tm.GetDisabledPostTaskActions());

            // The same manager object also implements IDesignAutomationTaskManager.
            var da = (IDesignAutomationTaskManager)tm;
            var wit = new WorkItemTransform { Id = "w1", Status = "success", TimeQueued = DateTime.UtcNow.AddSeconds(-30), TimeFinished = DateTime.UtcNow };
            var t3 = Claim(tm, 3);
            t3.ErrorMessage = "boom";
            Assert.True(da.SetDesignAutomationTaskErrored(t3, wit));
            Assert.Equal("Error", (string)StoredTask(3)["Status"]);
            Assert.True(da.SetDesignAutomationTaskCompleted(t1, wit));
            Assert.Equal("Completed", (string)StoredTask(1)["Status"]);
            // Completion stores work-item data on the task in ExternalJobData, which then contains
            // the id "w1".
            Assert.Contains("w1", (string)StoredTask(1)["ExternalJobData"]);
        }

        [Fact]
        public void P6_UploadForms_StoreTheFilesAtTheServer()
        {
            var tm = Manager();
            var up = (IUploadOnPrem)tm;
            var small = LocalFile("small.txt", 1000);
            var big = LocalFile("big.bin", 5500 * 1000);
            // Artifacts uploads are stored under Folder/server/Artifacts, with the "out/..."
            // sub-path kept as folders.
            var stored = Path.Combine(Folder, "server", "Artifacts", "out");

            // Three routes write into three sub-folders. ActiveUploads reaching zero marks the
            // asynchronous ones as done before the stored copies are compared byte for byte.
            up.UploadFiles(TaskManager.UploadDestinationEnum.Artifacts, new[] { small }, "out/soap");
            up.UploadFilesAsync(TaskManager.UploadDestinationEnum.Artifacts, new[] { small }, "out/async");
            up.UploadFilesInChunks(TaskManager.UploadDestinationEnum.Artifacts, new[] { small, big }, "out/rest");
            WaitFor(() => tm.ActiveUploads == 0);
            foreach (var f in new[] { "soap/small.txt", "async/small.txt", "rest/small.txt", "rest/big.bin" })
                Assert.Equal(File.ReadAllBytes(f.EndsWith("big.bin") ? big : small), File.ReadAllBytes(Path.Combine(stored, f)));

            // two files at once: the uploads count as active until both are stored whole
            up.UploadFilesInChunksAsync(TaskManager.UploadDestinationEnum.Backups, new[] { big, small }, "out/chunks");
            WaitFor(() => tm.ActiveUploads == 0);
            Assert.Equal(File.ReadAllBytes(big), File.ReadAllBytes(Path.Combine(Folder, "server", "Backups", "out", "chunks", "big.bin")));
            Assert.True(File.Exists(Path.Combine(Folder, "server", "Backups", "out", "chunks", "small.txt")));

            // Cleaning removes only the named sub-folder, so the soap copy stays.
            tm.CleanUploadLocation(TaskManager.UploadDestinationEnum.Artifacts, "out/rest");
            Assert.False(Directory.Exists(Path.Combine(stored, "rest")));
            Assert.True(File.Exists(Path.Combine(stored, "soap", "small.txt")));

            // The output root is recorded on the stored task as OutputRootFolder.
            tm.SendOutputFolderRoot(1, "//share/out/1");
            Assert.Equal("//share/out/1", (string)StoredTask(1)["OutputRootFolder"]);
        }

        [Fact]
        public void BadServiceToken_IsRetriedWithANewOne_AndARefusedUploadIsNotCountedActive()
        {
            var tm = Manager();
            Server.State.ClockOffsetHours = 2;   // the server's clock is ahead: this hour's token is refused, the next hour's accepted
            // The status read still succeeds after refused attempts, and RecentExceptions counts
            // at least two of them.
            Assert.Equal(TaskManagerConsts.TaskStatusEnum.New, tm.GetTaskStatusDetailed(2).Status);
            Assert.True(tm.RecentExceptions >= 2);

            Server.State.ClockOffsetHours = 5;   // no token the client makes is accepted
            ((IUploadOnPrem)tm).UploadFilesInChunksAsync(TaskManager.UploadDestinationEnum.Artifacts, new[] { LocalFile("x.txt", 10) }, "refused");
            // With every token refused, the upload must stop counting as active within five
            // seconds and leave no folder on the server.
            WaitFor(() => tm.ActiveUploads == 0, 5);
            Assert.Equal(0, tm.ActiveUploads);
            Assert.False(Directory.Exists(Path.Combine(Folder, "server", "Artifacts", "refused")));
        }

        [Fact]
        public void D1_D3_MetricsEmailAndAlert_ReachTheServer()
        {
            var tm = Manager();
            // A fixed UTC start, so the sent timestamps do not depend on the clock.
            var start = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            tm.SendModelPerformance("m1", "bob", "2023", "Open", "acc", TimeSpan.FromSeconds(12), start, 100, "P-1");
            tm.SendModelPerformance("m1", "bob", "2023", "Sync", "acc", 3.5f, start, 100, "P-1");
            Assert.True(tm.SendModelMetric("m1", "bob", "2023", "Warnings", 7, start, 100, "P-1"));
            Assert.True(tm.SendModelMetrics("m1", "bob", "2023", new Dictionary<string, float> { { "Views", 10 }, { "Sheets", 2 } }, start, 100, "P-1"));
            Assert.True(tm.SendAutoCADMetrics("d1", "bob", "2024", new Dictionary<string, float> { { "Layers", 4 } }, start, 50, "P-1"));
            Assert.True(tm.SendModelClassification("m1", "Large"));

            var metrics = Records("Metrics");
            // Metric names from all stored records come back in the order sent. The last record,
            // from SendAutoCADMetrics, carries AutoCAD as its source application.
            Assert.Equal(new[] { "Open", "Sync", "Warnings", "Views", "Sheets", "Layers" }, metrics.SelectMany(m => m["Metrics"].Select(x => (string)x["Name"])));
            // The TimeSpan of 12 seconds is stored as the value 12.
            Assert.Equal(12f, (float)metrics[0]["Metrics"][0]["Value"]);
            Assert.Equal("AutoCAD", (string)metrics.Last()["SourceApplication"]);
            Assert.Equal("Large", (string)Records("ModelTags").Single()["Tags"][0]);

            Assert.True(tm.SendEmail("P-1", "a@b.c", "Done", "All zipped", true));
            // The stored email uses a lowercase "subject" key.
            Assert.Equal("Done", (string)Records("Emails").Single()["subject"]);

            tm.Register("3.1", "7", new TaskConfiguration { Office = "HQ" }, new List<Plugin> { new Plugin("ZipTask", "1.0", "<x/>") });
            // LookupRegistration returns the plug-in types sent with Register.
            Assert.Equal("ZipTask", tm.LookupRegistration().Single().Type);
            tm.SendTaskServerAlert(new TaskServerAlert { TaskServerName = Environment.MachineName, AlertType = "Disk", AlertHeadline = "Low disk", AlertMessage = "C: 1%" });
            Assert.Equal("Low disk", (string)Records("Alerts").Single()["AlertHeadline"]);
        }

        [Fact]
        public void D4_D6_ProjectsModelDataAndPaperSizes()
        {
            Server.State.Projects.Add(JObject.Parse("{ 'Id': 1, 'Name': 'Tower', 'ExternalId': 'P-1', 'Office': 'HQ' }"));
            // One include rule and one exclude rule for P-1.
            Server.State.List("ProjectFilters").Add(JObject.Parse("{ 'ProjectId': 'P-1', 'Include': true, 'FilterType': 'StartsWith', 'Text': 'models' }"));
            Server.State.List("ProjectFilters").Add(JObject.Parse("{ 'ProjectId': 'P-1', 'Include': false, 'FilterType': 'EndsWith', 'Text': 'old.rvt' }"));
            Server.State.Projects.Add(JObject.Parse("{ 'Id': 2, 'Name': 'Bridge', 'ExternalId': 'P-2', 'Office': 'Branch' }"));
            var tm = Manager();

            Assert.Equal(new[] { "Bridge", "Tower" }, tm.GetProjects().Select(p => p.Name).OrderBy(n => n));
            Assert.Equal(new[] { "Branch", "HQ" }, tm.GetProjectOffices().OrderBy(o => o));

            var filters = tm.GetProjectFilters("P-1");
            var files = new List<RevitFile> { new RevitFile { RelativePath = "models/a.rvt" }, new RevitFile { RelativePath = "models/old.rvt" }, new RevitFile { RelativePath = "other/b.rvt" } };
            ((TaskManager)tm).GetFilteredFiles(filters, files);
            Assert.Equal(new[] { true, false, false }, files.Select(f => f.Include));

            tm.UpdateModelPriority("P-1", "models/a.rvt", 2);
            tm.UpdateModelViewerURN("P-1", "models/a.rvt", "urn:abc");
            Assert.Equal("urn:abc", ((TaskManager)tm).GetModelViewerURN("P-1", "models/a.rvt", null));
            // The priority comes back from the Models record as the string "2".
            Assert.Equal("2", (string)Records("Models").Single()["Priority"]);

            System.Runtime.Caching.MemoryCache.Default.Remove("ClarityPaperSizes");   // kept process-wide for 30 minutes
            // With the cache entry removed and no sizes on the server, the result is null. Once
            // one size is added, the next call returns it.
            Assert.Null(tm.GetAllPaperSizes());
            Server.State.List("PaperSizes").Add(JObject.Parse("{ 'Name': 'A1', 'Width': 841, 'Height': 594, 'Unit': 'mm' }"));
            var sizes = tm.GetAllPaperSizes();
            Assert.Equal(841, sizes.Single().Width);
        }
    }
}
