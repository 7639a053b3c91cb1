using System.Linq;
using Clarity.DistributedTasks;
using Newtonsoft.Json.Linq;

namespace Backend.Tests.PluginApi
{
    /// <summary>
    /// Builds a wrapped task from the JSON a task server hands between processes (TaskSerializer)
    /// </summary>
    internal static class TestTasks
    {
        internal static Cohort.PluginAPI.Task Make(int id, params (string Name, string Value)[] parameters)
        {
            var task = new JObject
            {
                { "Id", id }, { "TypeName", "ZipFolder" }, { "Server", "localhost" }, { "Target", "/srv/Projects/Tower" },
                { "TargetType", "FILE" }, { "Scope", 2 }, { "Status", 1 },
                { "TaskParameters", new JArray(parameters.Select(p => new JObject { { "Name", p.Name }, { "Value", p.Value } })) }
            };
            return new Cohort.PluginAPI.Task(TaskSerializer.DeSerialize(new JObject { { "Location", "OnPremise" }, { "Task", task } }.ToString()));
        }
    }
}
