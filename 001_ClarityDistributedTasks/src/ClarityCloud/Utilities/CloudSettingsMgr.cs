using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;

namespace Clarity.DistributedTasks.ClarityCloud.Utilities
{
    /// <summary>
    /// Settings of a cloud task server. The Clarity cloud routes hand no system or project settings to a task server,
    /// so no setting is ever set here (lookups give their default) and a server url pattern is filled from the task alone.
    /// </summary>
    public class CloudSettingsMgr : IServerSettings
    {
        public IList<SystemSetting> GetServerSettings(string category, bool logAsError = true)
        {
            return new List<SystemSetting>();
        }

        public string LookupServerSetting(string name)
        {
            return null;
        }

        public bool LookupServerSettingBool(string name, bool defaultValue)
        {
            return defaultValue;
        }

        public string[] LookupProjectSettings(string projectId, string category, string[] names)
        {
            return new string[names.Length];
        }

        public Dictionary<string, string> LookupClarityProjectSettings(string projectId)
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Fills [taskId], [projectId] (Clarity project), [externalProjectId] and [project] of a url pattern, case insensitive
        /// </summary>
        public string ParseServerUrl(Task t, string pattern)
        {
            if (String.IsNullOrEmpty(pattern) || t == null)
                return pattern;

            var result = pattern;
            result = replace(result, "[taskId]", t.Id.ToString());
            result = replace(result, "[projectId]", t.ClarityProjectId);
            result = replace(result, "[externalProjectId]", t.ExternalProjectId);
            result = replace(result, "[project]", t.Project);
            return result;
        }

        private static string replace(string input, string keyword, string value)
        {
            return Regex.Replace(input, Regex.Escape(keyword), (value ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }
    }
}
