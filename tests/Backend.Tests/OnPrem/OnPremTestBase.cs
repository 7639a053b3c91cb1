/*
 * Gives each on-premise test a running StandInServer on a free port with the user admin/Secret1
 * and a temporary folder. It also writes a TaskConfiguration file naming that host into the folder
 * and installs it as the process-wide TaskConfiguration.ConfigFile. Helpers then build task
 * managers for the host, seed tasks, read stored records under the server's lock, create local
 * files and poll for asynchronous outcomes. Dispose stops the server, restores the previous config
 * path and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using CentralServer;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Interfaces;
using Newtonsoft.Json.Linq;

namespace Backend.Tests.OnPrem
{
    /// <summary>
    /// The stand-in started in the test process, a task-server configuration naming it (admin / Secret1), and the
    /// on-premise task manager the program gets for it.
    /// </summary>
    public abstract class OnPremTestBase : IDisposable
    {
        protected readonly StandInServer Server = new StandInServer();
        /// <summary>
        /// A new GUID per test instance, so no two tests or leftover runs share files.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "onprem-" + Guid.NewGuid().ToString("N"));
        protected readonly HostConfig Hc;
        /// <summary>
        /// Captured before the constructor overwrites ConfigFile, so that Dispose can put the
        /// previous path back.
        /// </summary>
        private readonly string _previousConfig = TaskConfiguration.ConfigFile;

        protected OnPremTestBase()
        {
            Directory.CreateDirectory(Folder);
            // Seeded before Start, so the credentials later placed in Hc are valid from the first
            // request.
            Server.State.Users["admin"] = "Secret1";
            // Files the server stores land under Folder/server, which the upload tests read back
            // directly from disk.
            Server.Start(StandInServer.FreePort(), null, Path.Combine(Folder, "server"));
            Hc = new HostConfig { HostName = Server.Host, UserName = "admin", Password = "Secret1" };

            var config = new TaskConfiguration { Office = "HQ" };
            config.HostConfigs.Add(Hc);
            // ConfigFile is pointed at the folder before the XML is written. Factory calls that
            // look up a HostConfig by host name then find Hc.
            TaskConfiguration.ConfigFile = Path.Combine(Folder, TaskConfiguration.CONFIG_FILENAME);
            using (var w = File.CreateText(TaskConfiguration.ConfigFile))
                new XmlSerializer(typeof(TaskConfiguration)).Serialize(w, config);
        }

        public void Dispose()
        {
            Server.Stop();
            TaskConfiguration.ConfigFile = _previousConfig;
            // Deletion can fail while files are still held open. That IOException is swallowed so
            // cleanup never fails the test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        protected ITaskManager Manager(string processor = "ClarityRevitTaskServer")
        {
            return DistributedTasksFactory.GetTaskManager(Hc, processor);
        }

        protected JObject AddTask(string json)
        {
            return Server.State.AddTask(JObject.Parse(json));
        }

        protected JObject StoredTask(int id)
        {
            // Reads are taken under State.Sync, the lock that guards Server.State.
            lock (Server.State.Sync)
                return Server.State.FindTask(id.ToString());
        }

        protected JObject[] Records(string kind)
        {
            lock (Server.State.Sync)
                return Server.State.List(kind).ToArray();
        }

        protected string LocalFile(string name, int length)
        {
            var path = Path.Combine(Folder, name);
            // Byte i is i mod 251, so the pattern repeats every 251 bytes. A round size such as
            // 1000 leaves a remainder of 247, so data placed at the wrong offset would differ from
            // the original.
            File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)(i % 251)).ToArray());
            return path;
        }

        protected static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            // Polls every 50 ms and returns quietly on timeout. Callers assert afterwards, so a
            // timeout shows up as their assertion failing.
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(50);
        }
    }
}
