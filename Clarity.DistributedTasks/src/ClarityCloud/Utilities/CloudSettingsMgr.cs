using System;
using System.Collections.Generic;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;

namespace Clarity.DistributedTasks.ClarityCloud.Utilities
{
    /// <summary>
    /// Settings of a cloud task server. The Clarity cloud routes hand no system or project settings to a task server,
    /// so no setting is ever set here (lookups give their default) and a server url pattern is filled from the task and the cloud host.
    /// </summary>
    public class CloudSettingsMgr : IServerSettings
    {
        private readonly string _server;

        public CloudSettingsMgr(string server)
        {
            _server = server;
        }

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

        public string ParseServerUrl(Task t, string pattern)
        {
            return ServerSettings.ParseServerUrl(t, pattern, _server, "https");
        }
    }
}
