/*
 * Reads TaskConfiguration XML files written into a temp folder, checking the parsed values and
 * host lookup through HostConfig.GetHostConfig. useConfig writes a full configuration with the
 * given HostConfig fragments to a new file and points the static ConfigFile at it. The constructor
 * creates the folder, and Dispose restores the earlier ConfigFile and deletes the folder.
 */
using System;
using System.IO;
using Clarity.DistributedTasks;
using Xunit;

namespace Backend.Tests.Core
{
    // TaskConfiguration.ConfigFile is process-wide: every test that sets it runs in this collection
    [CollectionDefinition("TaskConfiguration", DisableParallelization = true)]
    public class TaskConfigurationCollection { }

    [Collection("TaskConfiguration")]
    public class TaskConfigurationTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "core-config-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured at construction so Dispose can put the process-wide path back.
        /// </summary>
        private readonly string _previous = TaskConfiguration.ConfigFile;

        public TaskConfigurationTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            TaskConfiguration.ConfigFile = _previous;
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// One HostConfig element with a fixed user, password and Secure flag, plus an optional
        /// alternate host name.
        /// </summary>
        private static string host(string name, string alternates = "") =>
            "<HostConfig><HostName>" + name + "</HostName><UserName>admin</UserName><Password>secret</Password>" +
            "<AlternateHostName>" + alternates + "</AlternateHostName><Secure>true</Secure></HostConfig>";

        private void useConfig(params string[] hosts)
        {
            // A fresh file name on each call, so a second useConfig in one test writes a new file.
            var file = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(file,
                "<TaskConfiguration><Office>North</Office><AllowMultipleHostAppSessions>true</AllowMultipleHostAppSessions>" +
                "<MaxRevitMemoryConsumptionPercentage>72.6</MaxRevitMemoryConsumptionPercentage><MaxInstancesOfRevit>3</MaxInstancesOfRevit>" +
                "<A360User>someone@example.com</A360User>" +
                "<WhichRevit><Revit Version=\"2021\">Autodesk Revit 2021</Revit><Revit Version=\"2022\">Autodesk Revit 2022</Revit></WhichRevit>" +
                "<HostConfigs>" + string.Concat(hosts) + "</HostConfigs></TaskConfiguration>");
            TaskConfiguration.ConfigFile = file;
        }

        [Fact]
        public void Read_GivesTheConfigurationOfTheFile()
        {
            useConfig(host("central-a.example:8080", "alias-a"), host("central-b.example"));

            var config = TaskConfiguration.Read();

            Assert.Equal("North", config.Office);
            Assert.True(config.AllowMultipleHostAppSessions);
            // 72.6 rounds to 73 as an int.
            Assert.Equal(73, config.MaxRevitMemoryConsumptionPercentageAsInt);
            Assert.Equal(3, config.MaxInstancesOfRevit);
            Assert.Equal("someone@example.com", config.A360User);
            Assert.Equal("Autodesk Revit 2022", config.WhichRevit["2022"]);
            // The versions keep the order they have in the file.
            Assert.Equal(new[] { "2021", "2022" }, config.WhichRevit.Keys);
            Assert.Equal(2, config.HostConfigs.Count);
            Assert.Equal("central-a.example:8080", config.HostConfigs[0].HostName);
            Assert.True(config.HostConfigs[0].Secure);
            Assert.Equal("secret", config.HostConfigs[0].Password);
        }

        [Fact]
        public void Read_MissingOrBrokenFile_GivesNull()
        {
            TaskConfiguration.ConfigFile = Path.Combine(_dir, "none.config");
            // A missing file gives null rather than an exception.
            Assert.Null(TaskConfiguration.Read());

            var broken = Path.Combine(_dir, "broken.config");
            File.WriteAllText(broken, "<TaskConfiguration><Office>");
            string logged = null;
            // Deserialize takes a logger, and the message it logs for a broken file names that
            // file.
            Assert.Null(TaskConfiguration.Deserialize(broken, m => logged = m));
            Assert.Contains("broken.config", logged);
        }

        [Fact]
        public void GetHostConfig_MatchesExactNameThenMachineNameThenTheOnlyHost()
        {
            // The random suffix makes these host names unlike any others in the run.
            var suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            useConfig(host("central-a" + suffix + ".example:8080", "alias-a" + suffix), host("central-b" + suffix + ".example"));

            // The exact-name match ignores case.
            Assert.Equal("central-b" + suffix + ".example", HostConfig.GetHostConfig("CENTRAL-B" + suffix + ".EXAMPLE").HostName);
            // machine match: the short name of a qualified name against the alternate names
            Assert.Equal("central-a" + suffix + ".example:8080", HostConfig.GetHostConfig("alias-a" + suffix + ".corp.example").HostName);
            // With two hosts and no exact or machine match, the result is null.
            Assert.Null(HostConfig.GetHostConfig("stranger" + suffix));

            useConfig(host("localhost:1"));
            // With only one host configured, any name falls back to that host.
            Assert.Equal("localhost:1", HostConfig.GetHostConfig("elsewhere" + suffix).HostName);

            // two addresses are two machines, though their first parts are alike
            Assert.False(new HostConfig { HostName = "127.0.0.1" }.IsSameMachine("127.0.0.2", false));
        }
    }
}
