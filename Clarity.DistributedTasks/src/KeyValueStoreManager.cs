/*
 * Reads and writes string values by key on a server's REST KeyValueStore endpoint. Both calls put
 * the key in the path and add a fresh hour-based service token as the Token header. They run the
 * request through the client from OnPremRestClientBase and pass the response to checkResponse with
 * the status codes counted as success.
 */
namespace Clarity.DistributedTasks
{
    using Clarity.DistributedTasks.Proxies;
    using Clarity.Tasks.Helpers;
    using Newtonsoft.Json;
    using RestSharp;
    using System;
    using System.Net;
    using System.Reflection;

    public class KeyValueStoreManager : OnPremRestClientBase
    {
        private static log4net.ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Factory Methods
        /// <summary>
        /// Uses the stored host config's HostName and Secure flag and throws SystemException when
        /// none matches; the overload below skips the lookup.
        /// </summary>
        public static KeyValueStoreManager GetKeyValueStoreManager(string serverName)
        {
            var hostconfig = HostConfig.GetHostConfig(serverName, (m) => { _log.Info(m); });
            if (hostconfig != null)
            {
                return new KeyValueStoreManager(hostconfig.HostName, hostconfig.Secure);
            }
            else
            {
                throw new SystemException(String.Format("Unable to find HostConfig using Server Name {0} to create KeyValueStoreManager.", serverName));
            }
        }

        public static KeyValueStoreManager GetKeyValueStoreManager(string serverName, bool secure)
        {
            return new KeyValueStoreManager(serverName, secure);
        }
        #endregion

        public KeyValueStoreManager(string server, bool secure) : base(server, secure) { }

        /// <summary>
        /// The key goes into both the path and the query string. A 404 returns null before
        /// checkResponse runs, so a missing key is not handled like other statuses. A body that
        /// gives no Data also returns null.
        /// </summary>
        public string GetKeyValueStore(string key)
        {
            IRestRequest request = new RestRequest("REST/KeyValueStore/" + key, Method.GET);
            request.AddHeader("Token", SecurityHelper.GenerateServiceToken());

            request.AddQueryParameter("key", key);

            var client = getRESTClient();

            var response = client.Execute<Clarity.DistributedTasks.Proxies.KeyValueStoreModel>(request);

            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            checkResponse("GetKeyValueStore", request, response, HttpStatusCode.OK);

            if (response.Data != null)
            {
                return response.Data.Value;
            }

            return null;
        }

        /// <summary>
        /// Posts the value wrapped in UpdateKeyValueStoreModel as JSON; both OK and Created are
        /// passed to checkResponse as accepted codes.
        /// </summary>
        public void SetKeyValueStore(string key, string body)
        {
            IRestRequest request = new RestRequest("REST/KeyValueStore/" + key, Method.POST);
            request.AddHeader("Token", SecurityHelper.GenerateServiceToken());

            UpdateKeyValueStoreModel update = new UpdateKeyValueStoreModel() { Value = body };
            request.AddJsonBody(update);

            var client = getRESTClient();

            IRestResponse response = client.Execute(request);
            checkResponse("SetKeyValueStore", request, response, HttpStatusCode.OK, HttpStatusCode.Created);
        }

        /// <summary>
        /// Request body shape; its one property becomes the JSON field Value.
        /// </summary>
        public class UpdateKeyValueStoreModel
        {
            public string Value { get; set; }
        }
    }
}
