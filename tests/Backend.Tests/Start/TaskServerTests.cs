/*
 * Runs TaskServer end to end against a server started on a free port. start writes the given tasks
 * to a JSON file that server serves and copies the app's config file with the host swapped in. It
 * then reads the configuration, connects and registers the plug-ins found in the test output
 * folder. Poll then runs the tasks a registered plug-in can handle, and the tests read the stored
 * task back to check status, errors and uploads. ThrowingTaskProcessor is one of the plug-ins
 * found, and its Execute throws on every call.
 */
using System;
using System.IO;
using System.Linq;
using CentralServer;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Interfaces;
using ClarityErrorCode = Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode;
using Clarity.TaskServerWinService;
using Cohort.PluginAPI;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Start
{
    /// <summary>
    /// A plug-in found beside the task server (in this test assembly) that throws what its task asks for.
    /// </summary>
    public class ThrowingTaskProcessor : ITaskProcessor
    {
        public const string TASK_TYPE = "StartTestThrow";

        public void GetPlugInOptions(PlugIn plugIn)
        {
            // Advertises a single task type for file scope on the default Windows platform; this
            // is what registration reports for it.
            plugIn.Set(new[] { TASK_TYPE }, scopes: "FILE", platforms: PlugIn.defaultWindowsPlatform);
        }

        public bool CanProcess(string taskType)
        {
            return taskType == TASK_TYPE;
        }

        public bool CanProcessTask(Cohort.PluginAPI.Task t, PluginExtraData pluginExtraData)
        {
            return true;
        }

        public bool Execute(Cohort.PluginAPI.Task t)
        {
            // With a Code parameter the error is a ClarityException carrying that number;
            // otherwise a plain ApplicationException carries only the message. A non-numeric Code
            // makes int.Parse throw FormatException instead.
            var code = t.GetParameterValue("Code");
            if (code != null)
                throw new ClarityException(t.GetParameterValue("Message"), (ClarityErrorCode)int.Parse(code));
            throw new ApplicationException(t.GetParameterValue("Message"));
        }
    }

    /// <summary>
    /// xUnit does not run classes of one collection in parallel, which matters because start
    /// replaces the static TaskConfiguration.ConfigFile.
    /// </summary>
    [Collection("TaskConfiguration")]
    public class TaskServerTests : IDisposable
    {
        private readonly StandInServer _standIn = new StandInServer();
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        private readonly TaskServer _server = new TaskServer();
        /// <summary>
        /// Saved so that Dispose can put the static config path back for other tests.
        /// </summary>
        private readonly string _previousConfig = TaskConfiguration.ConfigFile;

        /// <summary>
        /// Points every task at the chosen port with the processor and file scope fields. The
        /// config file must be written before ReadConfiguration reads it, and ReadConfiguration,
        /// Connect and Register then run in that order.
        /// </summary>
        private ITaskManager start(params JObject[] tasks)
        {
            Directory.CreateDirectory(_folder);
            int port = StandInServer.FreePort();
            foreach (var t in tasks)
            {
                t["Server"] = "localhost:" + port;
                t["Processor"] = TaskServer.PROCESSOR;
                t["Scope"] = "File";
                t["TargetType"] = "File";
            }
            string tasksFile = Path.Combine(_folder, "tasks.json");
            File.WriteAllText(tasksFile, new JObject { ["Tasks"] = new JArray(tasks) }.ToString());
            _standIn.Start(port, tasksFile, Path.Combine(_folder, "uploads"));

            TaskConfiguration.ConfigFile = Path.Combine(_folder, TaskConfiguration.CONFIG_FILENAME);
            // The copied config names localhost:8090; replacing that with the server's host makes
            // Connect reach the port chosen above.
            File.WriteAllText(TaskConfiguration.ConfigFile, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TaskConfiguration.CONFIG_FILENAME))
                .Replace("localhost:8090", _standIn.Host));

            _server.ReadConfiguration();
            var manager = _server.Connect();
            _server.Register(_server.FindPlugIns(AppDomain.CurrentDomain.BaseDirectory));
            return manager;
        }

        private static JObject task(int id, string type, string target, object parameters)
        {
            return new JObject { ["Id"] = id, ["TypeName"] = type, ["Target"] = target, ["AbsoluteTarget"] = target, ["TaskParameters"] = JObject.FromObject(parameters) };
        }

        /// <summary>
        /// Reads under State.Sync, the lock the server state exposes for its task list; First
        /// throws if no task has that id.
        /// </summary>
        private JObject stored(int id)
        {
            lock (_standIn.State.Sync)
                return _standIn.State.Tasks.First(t => (int)t["Id"] == id);
        }

        public void Dispose()
        {
            _standIn.Stop();
            TaskConfiguration.ConfigFile = _previousConfig;
            // Deletion errors are swallowed so that cleanup never fails a test.
            try { Directory.Delete(_folder, true); } catch { }
        }

        [Fact]
        public void Start_ReadsConfigAndRegistersThePlugInsFound()
        {
            var manager = start();

            var registered = manager.LookupRegistration();

            Assert.Equal(_standIn.Host, manager.CentralServer);
            Assert.Contains(registered, p => p.Type == "ZipFolder" && p.Platforms == PlugIn.defaultWindowsPlatform);
            Assert.Contains(registered, p => p.Type == ThrowingTaskProcessor.TASK_TYPE);
        }

        [Fact]
        public void Poll_RunsZipTaskThroughThePlugIn_UploadsZipAndCompletes()
        {
            string target = Path.Combine(_folder, "Drawings");
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(target, "a.txt"), "sheet a");
            // Task 3's type has no plug-in registered, so it must stay New.
            start(task(1, "ZipFolder", target, new { }), task(3, "NoPlugInForThis", target, new { }));

            // Poll is expected to return 1, for the one task a plug-in could take.
            Assert.Equal(1, _server.Poll());
            Assert.Equal("New", (string)stored(3)["Status"]);

            var t = stored(1);
            Assert.Equal("Completed", (string)t["Status"]);
            // The archive is uploaded as Artifacts/<task id>/<folder name>.zip.
            using (var zip = System.IO.Compression.ZipFile.OpenRead(Path.Combine(_standIn.State.UploadFolder, "Artifacts", "1", "Drawings.zip")))
                Assert.Contains(zip.Entries, e => e.FullName.EndsWith("a.txt"));
            Assert.Contains(_standIn.State.List("Logs"), l => ((string)l.ToString()).Contains("Zipping folder"));
            // Zipping leaves the source file in place.
            Assert.True(File.Exists(Path.Combine(target, "a.txt")));
        }

        [Theory]
        [InlineData("Printer went away", "6", 6)]
        public void Poll_PlugInThrows_TaskErroredWithMessageAndCode(string message, string code, int expected)
        {
            // A null code would send only Message, and the plug-in would then throw
            // ApplicationException.
            start(task(2, ThrowingTaskProcessor.TASK_TYPE, _folder, code == null ? (object)new { Message = message } : new { Message = message, Code = code }));

            _server.Poll();

            var t = stored(2);
            Assert.Equal("Error", (string)t["Status"]);
            Assert.Equal(message, (string)t["ErrorMessage"]);
            Assert.Equal(expected, (int)t["ErrorNumber"]);
        }
    }
}
