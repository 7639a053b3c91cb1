using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Clarity.DistributedTasks.AdminService;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;
using log4net;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// The central server's settings (system, project and Clarity project settings), read through the AdminService
    /// </summary>
    internal class ServerSettings : IServerSettings
    {
        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string _server;
        private readonly bool _ssl;
        private readonly HostConfig _hostConfig;
        private readonly FIPSManager _fipsManager;
        private readonly Func<string> _tokenGen;
        private string _securityToken;

        internal ServerSettings(string server, bool ssl, HostConfig hostConfig, FIPSManager fipsManager, Func<string> tokenGen)
        {
            _server = server;
            _ssl = ssl;
            _hostConfig = hostConfig;
            _fipsManager = fipsManager;
            _tokenGen = tokenGen;
        }

        public IList<SystemSetting> GetServerSettings(string category, bool logAsError = true)
        {
            try
            {
                var results = ClientFactory.CreateAdmin(_server, _ssl).GetCategorySettings(getHeader(), category);
                var retVal = new List<SystemSetting>();
                if (results != null)
                {
                    foreach (var s in results)
                        retVal.Add(new SystemSetting(s.Name, s.Value));
                }
                return retVal;
            }
            catch (Exception ex)
            {
                if (logAsError)
                    _log.Error("Error retrieving the server settings of category " + category, ex);
                else
                    _log.Info("Unable to retrieve the server settings of category " + category + ": " + ex.Message);
            }
            return null;
        }

        public string LookupServerSetting(string name)
        {
            return ClientFactory.CreateAdmin(_server, _ssl).GetSetting(getHeader(), name);
        }

        public bool LookupServerSettingBool(string name, bool defaultValue)
        {
            var val = LookupServerSetting(name);
            if (String.IsNullOrEmpty(val))
                return defaultValue;

            switch (val.Trim().ToUpper())
            {
                case "TRUE":
                case "YES":
                case "1":
                    return true;
                case "FALSE":
                case "NO":
                case "0":
                    return false;
                default:
                    return defaultValue;
            }
        }

        public string[] LookupProjectSettings(string projectId, string category, string[] names)
        {
            return ClientFactory.CreateAdmin(_server, _ssl).GetProjectSettings(getHeader(), projectId, category, names);
        }

        public Dictionary<string, string> LookupClarityProjectSettings(string projectId)
        {
            var retVal = new Dictionary<string, string>();
            var results = ClientFactory.CreateAdmin(_server, _ssl).GetClarityProjectSettings(getHeader(), projectId);
            if (results != null)
            {
                foreach (var s in results)
                    retVal[s.Name] = s.Value;
            }
            return retVal;
        }

        /// <summary>
        /// Fills a server url pattern: [protocol], [server], [taskId], [projectId] (Clarity project),
        /// [externalProjectId], [project] and [setting:Name] (a server setting), case insensitive.
        /// </summary>
        public string ParseServerUrl(Task t, string pattern)
        {
            if (String.IsNullOrEmpty(pattern))
                return pattern;

            var result = pattern;
            result = replace(result, "[protocol]", _ssl ? "https" : "http");
            result = replace(result, "[server]", _server);
            if (t != null)
            {
                result = replace(result, "[taskId]", t.Id.ToString());
                result = replace(result, "[projectId]", t.ClarityProjectId);
                result = replace(result, "[externalProjectId]", t.ExternalProjectId);
                result = replace(result, "[project]", t.Project);
            }

            return Regex.Replace(result, @"\[setting:([^\]]+)\]", m => LookupServerSetting(m.Groups[1].Value) ?? string.Empty, RegexOptions.IgnoreCase);
        }

        private static string replace(string input, string keyword, string value)
        {
            return Regex.Replace(input, Regex.Escape(keyword), (value ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        private ClarityServiceHeader getHeader()
        {
            if (_hostConfig == null)
                throw new SystemException("No HostConfig was supplied - needed for security purposes!");

            _fipsManager.setupFIPSFromServerManifest(_server, _hostConfig);

            if (String.IsNullOrEmpty(_securityToken))
            {
                _securityToken = _tokenGen();
            }

            return new ClarityServiceHeader
            {
                UserName = _hostConfig.UserName,
                MachineName = Environment.MachineName,
                Token = _securityToken
            };
        }
    }
}
