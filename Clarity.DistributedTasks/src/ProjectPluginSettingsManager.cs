/*
 * Fetches a project's plug-in settings from the task server's REST service as a string dictionary,
 * and keeps each result in the process-wide memory cache for fifteen minutes. The constructor
 * resolves the server through HostConfig to choose the host name and whether to use https. The
 * REST client is built on the first cache miss and reused after that. Any non-OK response becomes
 * an exception after a diagnostic message is assembled.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Caching;
using System.Text;
using Clarity.Tasks.Helpers;
using log4net;
using Newtonsoft.Json;
using RestSharp;
using Clarity.DistributedTasks.Interfaces;
using System.Collections.Generic;

namespace Clarity.DistributedTasks
{
    class ProjectPluginSettingsManager : OnPremRestClientBase, IProjectPluginSettings
    {
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// When no stored HostConfig matches, the given name is used as is, over plain http.
        /// </summary>
        internal ProjectPluginSettingsManager(string hostName)
            : base(hostName, false)
        {
            //needs to be instantiated w/ hostname to spark the REST calls to GET plugin info for middle-tier rest plugins
            var hostConfig = HostConfig.GetHostConfig(hostName);
            if (hostConfig != null)
            {
                _server = hostConfig.HostName;
                _secure = hostConfig.Secure;
            }
        }

        public Dictionary<string, string> GetProjectSettings(string projectType, string projectId)
        {
            // The lambda runs only on a cache miss, and each miss generates a fresh service token.
            Dictionary<string, string> results = getFromCache(projectType, projectId, () =>
            {
                var request = new RestRequest("/REST/ProjectPluginSettings", Method.GET);
                request.AddHeader("Token", SecurityHelper.GenerateServiceToken());
                request.AddQueryParameter("projectType", projectType);
                request.AddQueryParameter("machineName", Environment.MachineName);
                request.AddQueryParameter("projectId", projectId);

                IRestResponse<Dictionary<string, string>> response = getRESTClient().Execute<Dictionary<string, string>>(request);
                // Throws on any status other than 200, so a failed call never reaches the cache.
                checkResponse("ProjectPlugin", request, response, HttpStatusCode.OK);
                return response.Data;
            });

            if (results != null)
                return results;
            else
                return null;
        }

        private Dictionary<string, string> getFromCache(string projectType, string projectId, Func<Dictionary<string, string>> func)
        {
            var cache = MemoryCache.Default;
            // The key holds the project type and id but not the host, and MemoryCache.Default is
            // process-wide. Managers for different hosts therefore share entries for the same
            // project.
            string key = "ProjecPluginSettings-" + projectType + "-" + projectId;
            var result = cache.Get(key) as Dictionary<string, string>;
            if (result == null)
            {
                result = func.Invoke();
                // Absolute expiry: an entry is dropped fifteen minutes after it was stored,
                // however often it is read.
                var expiration = new CacheItemPolicy() { AbsoluteExpiration = DateTimeOffset.UtcNow.AddMinutes(15) };
                // Add leaves an existing entry in place if another caller stored the same key
                // first. No settings are not cached.
                if (result != null)
                    cache.Add(new CacheItem(key, result), expiration);
            }
            return result;
        }
    }
}
