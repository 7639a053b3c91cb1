/*
 * NewTask gives every test a task with the same header values (id 7, type Zip Models, project
 * Tower A, external project id ext-1), and other tests expect these in their results, such as the
 * 7_Zip Models output folder. The folder helpers create folders but never delete them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Clarity.DistributedTasks;
using Newtonsoft.Json.Linq;

namespace Backend.Tests.Accessors
{
    /// <summary>
    /// Builds plug-in tasks the way the task server hands them over (a serialized web task) and temp folders.
    /// </summary>
    internal static class AccessorFixtures
    {
        public static Cohort.PluginAPI.Task NewTask(string targetType, string target, params string[] nameValues)
        {
            var parameters = new JArray();
            // Arguments are read as name and value pairs. An odd count throws
            // IndexOutOfRangeException when the last name has no value after it.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                parameters.Add(new JObject { { "Name", nameValues[i] }, { "Value", nameValues[i + 1] } });
            }
            var webTask = new JObject
            {
                { "Id", 7 }, { "TypeName", "Zip Models" }, { "TargetType", targetType }, { "Target", target },
                { "Server", "localhost" }, { "Project", "Tower A" }, { "ProjectExternalDatasource", "pwserver:ds" },
                { "ExternalProjectId", "ext-1" }, { "TaskParameters", parameters }
            };
            var json = new JObject { { "Location", "OnPremise" }, { "Task", webTask } }.ToString();
            return new Cohort.PluginAPI.Task(TaskSerializer.DeSerialize(json));
        }

        public static string NewFolder()
        {
            // The N format gives 32 hex digits with no hyphens, so each call yields a new, empty
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "acc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string WriteFile(string folder, string relative, string content)
        {
            string file = Path.Combine(folder, relative);
            // Creating the parent first lets a relative name with subfolders, such as sub/b.txt,
            // be written in one call.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            return file;
        }
    }
}
