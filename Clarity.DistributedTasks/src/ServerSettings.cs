/*
 * Reads settings from the central server and fills URL patterns. Every lookup builds a new admin
 * client from the stored server name and SSL flag, and sends a header from getHeader. getHeader
 * needs a HostConfig, runs the FIPS manager setup against the server on each call, and asks the
 * token generator once, keeping the token for later calls. GetServerSettings catches every failure
 * and returns null. The other server lookups let exceptions reach the caller. ParseServerUrl makes
 * no server call.
 */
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
        /// <summary>
        /// Filled by getHeader on first use and reused by every later call on this instance. It is
        /// generated again only while the generator returns null or empty.
        /// </summary>
        private string _securityToken;

        internal ServerSettings(string server, bool ssl, HostConfig hostConfig, FIPSManager fipsManager, Func<string> tokenGen)
        {
            _server = server;
            _ssl = ssl;
            _hostConfig = hostConfig;
            _fipsManager = fipsManager;
            _tokenGen = tokenGen;
        }

        /// <summary>
        /// Returns an empty list when the server returns null, but null when anything throws, so
        /// callers must handle both. logAsError only picks between an Error entry with the
        /// exception and an Info entry with its message.
        /// </summary>
        public IList<SystemSetting> GetServerSettings(string category, bool logAsError = true)
        {
            try
            {
                // getHeader runs inside the try, so a missing HostConfig also ends in the catch
                // and returns null.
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
            // Nothing is caught here. Header and service failures reach the caller, including
            // callers of LookupServerSettingBool.
            return ClientFactory.CreateAdmin(_server, _ssl).GetSetting(getHeader(), name);
        }

        public bool LookupServerSettingBool(string name, bool defaultValue)
        {
            var val = LookupServerSetting(name);
            if (String.IsNullOrEmpty(val))
                return defaultValue;

            // Matching is case-insensitive after trimming. " yes " gives true and "No" gives
            // false. "2", "on" or a null or empty value gives defaultValue.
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
            // A null result gives an empty dictionary. The indexer lets a repeated name overwrite
            // the earlier value, where Add would throw.
            var results = ClientFactory.CreateAdmin(_server, _ssl).GetClarityProjectSettings(getHeader(), projectId);
            if (results != null)
            {
                foreach (var s in results)
                    retVal[s.Name] = s.Value;
            }
            return retVal;
        }

        public string ParseServerUrl(Task t, string pattern)
        {
            return ParseServerUrl(t, pattern, _server, _ssl ? "https" : "http");
        }

        /// <summary>
        /// Fills a server url pattern: [protocol], [server], [taskId], [projectId] (Clarity project),
        /// [externalProjectId] and [project], case insensitive.
        /// </summary>
        internal static string ParseServerUrl(Task t, string pattern, string server, string protocol)
        {
            // Null or empty patterns come back unchanged.
            if (String.IsNullOrEmpty(pattern))
                return pattern;

            var result = pattern;
            // Each replacement runs on the output of the one before. A value inserted earlier that
            // holds a later keyword is therefore replaced again.
            result = replace(result, "[protocol]", protocol);
            result = replace(result, "[server]", server);
            // With no task, the four task placeholders are left as they are in the result.
            if (t != null)
            {
                result = replace(result, "[taskId]", t.Id.ToString());
                result = replace(result, "[projectId]", t.ClarityProjectId);
                result = replace(result, "[externalProjectId]", t.ExternalProjectId);
                result = replace(result, "[project]", t.Project);
            }
            return result;
        }

        private static string replace(string input, string keyword, string value)
        {
            // Escaping makes the brackets literal instead of a regex character class. Doubling "$"
            // keeps a value such as "a$1" literal in the replacement. A null value removes the
            // keyword.
            return Regex.Replace(input, Regex.Escape(keyword), (value ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        private ClarityServiceHeader getHeader()
        {
            // Checked before the FIPS setup and token generation, so neither runs without a
            // HostConfig.
            if (_hostConfig == null)
                throw new SystemException("No HostConfig was supplied - needed for security purposes!");

            _fipsManager.setupFIPSFromServerManifest(_server, _hostConfig);

            if (String.IsNullOrEmpty(_securityToken))
            {
                _securityToken = _tokenGen();
            }

            // A new header is built for every call. Only the token is cached.
            return new ClarityServiceHeader
            {
                UserName = _hostConfig.UserName,
                MachineName = Environment.MachineName,
                Token = _securityToken
            };
        }
    }
}
