using System;
using System.Collections.Generic;
using System.Linq;
using Clarity.DistributedTasks.ClarityCloud.Models;
using Clarity.DistributedTasks.TaskService;
using Clarity.Tasks.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Turns a task into JSON and back (to hand it to another process), and gives a task its identity hash.
    /// A task is written as { "Location": "OnPremise"|"ClarityCloud", "Task": the web/cloud task with the current
    /// parameters and output files }.
    /// </summary>
    public static class TaskSerializer
    {
        public static string Serialize(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        public static string Serialize(Task t)
        {
            JObject inner;
            TaskManagerConsts.TaskServerLocation location;

            var wt = t.GetInternalOnPremiseTask();
            if (wt != null)
            {
                location = TaskManagerConsts.TaskServerLocation.OnPremise;
                inner = JObject.FromObject(wt);
                inner["TaskParameters"] = JArray.FromObject(t.Parameters.Select(p => new WebTaskParameter { Name = p.Name, Value = p.Value }).ToArray());
            }
            else
            {
                location = TaskManagerConsts.TaskServerLocation.ClarityCloud;
                inner = JObject.FromObject(t.GetInternalCloudHybridTask());
                var parameters = new Dictionary<string, string>();
                foreach (var p in t.Parameters)
                    parameters[p.Name] = p.Value;
                inner["TaskParameters"] = JObject.FromObject(parameters);
                inner["OutputFiles"] = JArray.FromObject(t.OutputFiles ?? new List<string>());
            }

            return new JObject { { "Location", location.ToString() }, { "Task", inner } }.ToString(Formatting.None);
        }

        public static Task DeSerialize(string input)
        {
            var jo = JObject.Parse(input);
            var inner = jo["Task"] as JObject;

            if ((string)jo["Location"] == TaskManagerConsts.TaskServerLocation.ClarityCloud.ToString())
                return Task.CreateCloudTask(inner.ToObject<CloudTask>());

            return Task.CreateOnPremiseTask(inner.ToObject<WebTask>());
        }

        /// <summary>
        /// Only what identifies the task and does not change while it runs (no status, dates of progress, logs or parameters)
        /// </summary>
        public static string SerializeStaticIdentityTask(Task t)
        {
            return JsonConvert.SerializeObject(new
            {
                t.Id,
                t.ExternalId,
                t.TypeName,
                t.Server,
                t.Processor,
                t.Project,
                t.ExternalProjectId,
                t.ProjectSystem,
                t.Target,
                t.TargetType,
                Scope = t.Scope.ToString(),
                t.DateCreate,
                t.ParentId
            });
        }

        /// <summary>
        /// The design automation security token of a task: a hash of its identity
        /// </summary>
        public static string GenerateDASecurityToken(string identity)
        {
            return EncryptionHelper.HasToReadable256(identity, string.Empty).Replace("-", "");
        }
    }
}
