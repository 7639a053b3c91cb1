/*
 * Registers a task manager for a cloud host against a StandInServer that has FIPS set to 1 and
 * three seeded tasks, then follows the tasks through claim, status changes and file uploads. Each
 * test creates the manager through register, which asks DistributedTasksFactory for a manager for
 * the HostConfig and registers two plugins. The server's Registrations, Tasks and CloudUploads
 * lists are read back to check each step. Dispose stops the server, deletes the temp folder and
 * switches forced FIPS off again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CentralServer;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.ClarityCloud;
using Clarity.DistributedTasks.Interfaces;
using Clarity.Tasks.Helpers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Cloud
{
    // CloudTaskManager signs in with FIPS forced (a static of 001) and falls back on TaskConfiguration: run alone
    [Collection("TaskConfiguration")]
    public class CloudTaskManagerTests : IDisposable
    {
        private readonly StandInServer _server = new StandInServer();
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Marked IsClarityCloud; with this set, the factory returns a CloudTaskManager, as the
        /// first test asserts.
        /// </summary>
        private readonly HostConfig _hc;
        /// <summary>
        /// The configuration passed to Register; the constructor adds the HostConfig to it.
        /// </summary>
        private readonly TaskConfiguration _config = new TaskConfiguration { Office = "HQ", MaxInstancesOfRevit = 2 };

        public CloudTaskManagerTests()
        {
            _server.State.Users["admin"] = "Secret1";
            _server.State.Settings["FIPS"] = "1";
            // Task 1 is a file task for the 2023 system with a project id among its parameters.
            // Task 2 is a project task with no system, and task 3 is a file task for 2019. Only
            // tasks 1 and 2 suit a 2023 server.
            _server.State.AddTask(JObject.Parse("{ 'Id': 1, 'ExternalId': 't1', 'TypeName': 'ZipTask', 'Scope': 'File', 'ProjectSystem': 'Revit 2023', 'TaskParameters': { 'Clarity.ProjectExternalId': 'p1' } }"));
            _server.State.AddTask(JObject.Parse("{ 'Id': 2, 'ExternalId': 't2', 'TypeName': 'ZipTask', 'Scope': 'Project' }"));
            _server.State.AddTask(JObject.Parse("{ 'Id': 3, 'ExternalId': 't3', 'TypeName': 'ZipTask', 'Scope': 'File', 'ProjectSystem': 'Revit 2019' }"));
            Directory.CreateDirectory(_folder);
            _server.Start(StandInServer.FreePort(), null, Path.Combine(_folder, "server"));
            _hc = new HostConfig { HostName = _server.Host, IsClarityCloud = true, UserName = "admin", Password = "Secret1" };
            _config.HostConfigs.Add(_hc);
        }

        public void Dispose()
        {
            _server.Stop();
            Directory.Delete(_folder, true);
            EncryptionHelper.SetForceFIPS(false);
        }

        /// <summary>
        /// Builds a Plugin with one Textbox parameter named Folder for RVT files on the given
        /// platforms; all other arguments are fixed.
        /// </summary>
        private static Plugin plugin(string type, string platforms)
        {
            return new Plugin(type, "1.0", "<TaskParameters><TaskParameter type=\"Textbox\" name=\"Folder\" default=\"\" hintTip=\"Zip this\" /></TaskParameters>",
                "FILE", "", "", true, "", "", platforms, "Other", type, "RVT", false);
        }

        private ITaskManager register(string version)
        {
            var tm = DistributedTasksFactory.GetTaskManager(_hc, "ClarityRevitTaskServer");
            // ZipTask lists WINDOWS and HYBRID, while LocalOnly lists only WINDOWS.
            // LookupRegistration then returns ZipTask alone.
            tm.Register(version, null, _config, new List<Plugin> { plugin("ZipTask", "WINDOWS, HYBRID"), plugin("LocalOnly", "WINDOWS") });
            return tm;
        }

        private string file(string name, int length)
        {
            var path = Path.Combine(_folder, name);
            // The bytes cycle through 0 to 250, so chunks at different offsets hold different
            // bytes and a misplaced chunk would change the stored file.
            File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)(i % 251)).ToArray());
            return path;
        }

        private JObject task(int id)
        {
            // The lookup runs while holding State.Sync, so it never overlaps another holder of
            // that lock.
            lock (_server.State.Sync)
                return _server.State.FindTask(id.ToString());
        }

        [Fact]
        public void CloudHost_RegistersClaimsMovesStatusAndUploads()
        {
            var tm = register("2.0");
            Assert.IsType<CloudTaskManager>(tm);
            var reg = _server.State.List("Registrations").Single();
            Assert.Equal(Environment.MachineName, (string)reg["serverName"]);
            Assert.Equal("Folder", (string)reg["TaskDefinitions"].Single()["configuration"][0]["name"]);
            var registered = tm.LookupRegistration().Single();
            Assert.Equal("ZipTask", registered.Type);
            // Platforms come back joined with no space after the comma.
            Assert.Equal("WINDOWS,HYBRID", registered.Platforms);

            // the Revit 2019 file task is filtered out for a 2023 server
            var claimed = tm.ClaimTasks2(tm.RetrieveSuitableTasks("2023", false), 4242, null);
            Assert.Equal(new[] { 1, 2 }, claimed.Select(t => t.Id).OrderBy(i => i));
            // The process id 4242 given to ClaimTasks2 is stored on each claimed task.
            Assert.Equal(4242, (int)task(1)["ProcessId"]);
            // ClarityProjectId comes from the task's Clarity.ProjectExternalId parameter.
            Assert.Equal("p1", tm.RetrieveMyTasks(false).Single(t => t.Id == 1).ClarityProjectId);

            var first = claimed.Single(t => t.Id == 1);
            var second = claimed.Single(t => t.Id == 2);
            tm.SetTaskInProgress(first);
            Assert.Equal("InProgress", (string)task(1)["Status"]);
            first.OutputFiles = new List<string> { "out.zip" };
            tm.SetTaskCompleted(first);
            second.ErrorMessage = "No Revit Files";
            tm.SetTaskInErrored(second);
            Assert.Equal("Completed", (string)task(1)["Status"]);
            Assert.Equal("out.zip", (string)task(1)["OutputFiles"][0]);
            Assert.Equal("Error", (string)task(2)["Status"]);
            Assert.Equal("No Revit Files", (string)task(2)["ErrorMessage"]);
            // ResetTaskToNew moves the errored task back to New.
            tm.ResetTaskToNew(second);
            Assert.Equal("New", (string)task(2)["Status"]);

            // The cloud manager also implements IUploadCloud.
            var upload = (IUploadCloud)tm;
            var whole = file("whole.zip", 1000);
            var chunked = file("chunked.zip", 3000);
            // The 1000-byte file is sent whole and the 3000-byte file in chunks; each stored file
            // must equal its source.
            upload.UploadFiles(first, whole);
            upload.UploadFilesInChunks(first, chunked);
            var uploads = _server.State.List("CloudUploads");
            Assert.Equal(File.ReadAllBytes(whole), File.ReadAllBytes((string)uploads.Single(u => (string)u["FileName"] == "whole.zip")["Path"]));
            Assert.Equal(File.ReadAllBytes(chunked), File.ReadAllBytes((string)uploads.Single(u => (string)u["FileName"] == "chunked.zip")["Path"]));
            // the async form has sent every chunk when it returns
            var chunkedAsync = file("chunked-async.zip", 2000);
            upload.UploadFilesInChunksAsync(first, chunkedAsync);
            Assert.Equal(File.ReadAllBytes(chunkedAsync), File.ReadAllBytes((string)_server.State.List("CloudUploads").Single(u => (string)u["FileName"] == "chunked-async.zip")["Path"]));
        }

        [Fact]
        public void NoTaskLeft_NoneAvailable_AndAChunkTheServerRefusesFailsTheUpload()
        {
            var tm = register("2.0");
            // One task is claimed before the task list is cleared, so the upload below is for a
            // task the server no longer has.
            var claimed = tm.ClaimTasks2(tm.RetrieveSuitableTasks("2023", false), 1, null).First();
            lock (_server.State.Sync)
                _server.State.Tasks.Clear();

            // When no task is left, RetrieveSuitableTasks gives null, not an empty list.
            Assert.Null(tm.RetrieveSuitableTasks("2023", false));
            // The chunk the server refuses surfaces as an ApplicationException from the async
            // upload.
            Assert.Throws<ApplicationException>(() => ((IUploadCloud)tm).UploadFilesInChunksAsync(claimed, file("gone.zip", 10)));
        }

        [Fact]
        public void Register_UpdatesTheServerFoundByNameAndType_ElseAddsOne()
        {
            register("2.0");
            // The first externalId is kept so the next check can show that the second register
            // updated this entry rather than adding one.
            var externalId = (string)_server.State.List("Registrations").Single()["externalId"];
            register("2.1");
            var reg = _server.State.List("Registrations").Single();
            Assert.Equal(externalId, (string)reg["externalId"]);
            Assert.Equal("2.1", (string)reg["version"]);

            // a task server of the same name but of another type is not this one
            _server.State.List("Registrations")[0]["serverType"] = "Revit";
            register("2.2");
            // A match needs both name and type, so after serverType is changed the next register
            // adds a second entry.
            Assert.Equal(2, _server.State.List("Registrations").Count);
        }
    }
}
