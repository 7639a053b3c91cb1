/*
 * Reads server settings by category or name, reads project settings and builds a server URL for a
 * task from a pattern.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Clarity.DistributedTasks.Proxies;

    public interface IServerSettings
    {
        /// <summary>
        /// logAsError is optional and defaults to true when the caller leaves it out.
        /// </summary>
        IList<SystemSetting> GetServerSettings(string category, bool logAsError = true);

        string LookupServerSetting(string name);

        /// <summary>
        /// The caller always supplies defaultValue, so the signature never needs a nullable bool.
        /// </summary>
        bool LookupServerSettingBool(string name, bool defaultValue);

        string[] LookupProjectSettings(string projectId, string category, string[] names);

        Dictionary<string, string> LookupClarityProjectSettings(string projectId);

        string ParseServerUrl(Task t, string pattern);
    }
}
