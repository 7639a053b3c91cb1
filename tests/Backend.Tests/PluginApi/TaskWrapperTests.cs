/*
 * Exercises the plug-in Task wrapper built over a fixture task: it reads typed parameters, mirrors
 * log calls into an ITaskLogger, writes status fields through to the internal task, serializes and
 * hashes, and expands URL tokens. NewTask takes a task type, a target and then alternating
 * parameter name and value pairs. Each test reads its results back through the wrapper or through
 * GetInternalTask.
 */
using System;
using System.Collections.Generic;
using Cohort.PluginAPI;
using Xunit;
using static Backend.Tests.Accessors.AccessorFixtures;
using Task = Cohort.PluginAPI.Task;

namespace Backend.Tests.PluginApi
{
    public class TaskWrapperTests
    {
        /// <summary>
        /// Records each log call as "kind:message:visible", so the test can see which logger method
        /// the wrapper chose and which flag it passed; QA and exception logging are ignored.
        /// </summary>
        private class ListLogger : ITaskLogger
        {
            public List<string> Lines = new List<string>();
            public string Prefix { get; set; }
            public bool supportsQATests { get { return false; } }
            public int Id { get; set; }
            public void Log(string message, bool visible) { Lines.Add("log:" + message + ":" + visible); }
            public void LogToQATests(string message) { }
            public void LogWithTimeStamp(string message, bool visible) { Lines.Add("time:" + message + ":" + visible); }
            public void LogException(string message, Exception ex) { }
        }

        [Fact]
        public void WrappedTask_ReadsParametersLogsAndWritesThrough()
        {
            var logger = new ListLogger();
            // The wrapper is rebuilt from the fixture's internal task so that its constructor runs
            // against ListLogger, setting the logger's Id and Prefix from the task.
            var task = new Task(NewTask("FILE", "/srv/Projects/Tower", "Overwrite", "Yes", "Status To Use", "In Progress", "Scale", "2.5",
                "Sheets", "A101\r\nA102\n", "Clarity.HubName", "Hub 1").GetInternalTask(), logger, Task.EnvironmentType.Windows);

            Assert.Equal(7, logger.Id);
            Assert.Equal("Zip Models", logger.Prefix);
            Assert.Equal(Task.HostServerType.OnPremise, task.HostServerLocation);
            // Parameter names match regardless of case: "OVERWRITE" finds "Overwrite", and the
            // value "Yes" reads as true.
            Assert.True(task.GetParameterBool("OVERWRITE", false));
            // The stored value "In Progress" contains a space yet maps to InProgress, and the
            // lowercase key still matches.
            Assert.Equal(Task.TaskStatusEnum.InProgress, task.GetParameterEnum("status to use", Task.TaskStatusEnum.New));
            Assert.Equal(2.5, task.GetParameterDouble("Scale", 1));
            // Both CRLF and LF separate entries, and the trailing newline adds no empty item.
            Assert.Equal(new[] { "A101", "A102" }, task.GetParamStringList("Sheets"));
            Assert.Equal("none", task.GetParameterValue("Missing", "none"));
            Assert.Equal("Hub 1", task.GetBIM360HubName());
            // With no project name parameter this getter throws instead of returning a default,
            // unlike the hub name read just above.
            Assert.Throws<InvalidOperationException>(() => task.GetBIM360ProjectName());

            task.AddToLog("hidden", false);
            task.LogWithTime("shown");
            Assert.Equal(new[] { "hidden", "shown" }, task.Logs.ConvertAll(l => l.Message));
            // AddToLog passes its visibility flag straight to Log, while LogWithTime goes through
            // LogWithTimeStamp as visible; both messages also land in task.Logs in call order.
            Assert.Equal(new[] { "log:hidden:False", "time:shown:True" }, logger.Lines);

            task.ErrorMessage = "broke";
            task.ActivityURL = "http://localhost/a";
            task.OutputFiles = new List<string> { "/tmp/out.zip" };
            task.ErrorType = Task.TargetErrorType.System;
            task.Status = Task.TaskStatusEnum.Error;
            // Each setter on the wrapper must reach the internal task; the enums are compared by
            // name.
            var inner = task.GetInternalTask();
            Assert.Equal(new object[] { "broke", "http://localhost/a", "/tmp/out.zip", "System", "Error" },
                new object[] { inner.ErrorMessage, inner.ActivityUrl, inner.OutputFiles[0], inner.ErrorType.ToString(), inner.Status.ToString() });
            Assert.Equal(Task.TargetErrorType.System, task.ErrorType);
        }

        [Fact]
        public void GetParameterDouble_RejectsText()
        {
            var task = NewTask("FILE", "/srv/Projects/Tower", "Scale", "big");

            // Unparsable text raises ArgumentException rather than falling back to the default of
            // 1.
            Assert.Throws<ArgumentException>(() => task.GetParameterDouble("Scale", 1));
        }

        [Fact]
        public void Serialize_RoundTripsAndHashFollowsIdentity()
        {
            var task = NewTask("FILE", "/srv/Projects/Tower", "Zip Name", "out");
            var other = NewTask("FILE", "/srv/Projects/Other", "Zip Name", "out");

            var copy = NewTask("FILE", "/srv/Projects/Copy");
            // The copy starts with a different target and no parameters, so the asserts show that
            // DeSerialize overwrote both.
            copy.DeSerialize(task.Serialize());

            Assert.Equal("/srv/Projects/Tower", copy.Target);
            Assert.Equal("out", copy.GetInternalTask().GetTaskParam("Zip Name"));
            // Equal hashes after the round trip and a different hash for a different target show
            // that the hash follows the task's identity.
            Assert.Equal(task.GetUniqueTaskHash(), copy.GetUniqueTaskHash());
            Assert.NotEqual(task.GetUniqueTaskHash(), other.GetUniqueTaskHash());
        }

        [Fact]
        public void ParseServerUrl_FillsTaskAndServerTokens()
        {
            var task = NewTask("FILE", "/srv/Projects/Tower", "Clarity.ProjectExternalId", "P-7");

            // Expected expansion: protocol and server become http and localhost, projectId comes
            // from Clarity.ProjectExternalId (P-7), and taskId is the task id, 7.
            var url = task.ParseServerUrl("[protocol]://[server]/Clarity/Project/[projectId]/Task/[taskId]");

            Assert.Equal("http://localhost/Clarity/Project/P-7/Task/7", url);
        }
    }
}
