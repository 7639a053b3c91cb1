using System;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using RestSharp;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Base of the managers that call the REST routes of an on-premise central server
    /// (http(s)://server/CentralServerWebServices).
    /// </summary>
    public class OnPremRestClientBase : WebServiceManager
    {
        protected string _server;
        protected bool _secure;
        private RestClient _restClient;

        public OnPremRestClientBase(string server, bool secure)
        {
            _server = server;
            _secure = secure;
        }

        protected RestClient getRESTClient()
        {
            if (_restClient != null)
                return _restClient;

            _restClient = new RestClient("http" + (_secure == true ? "s" : "") + "://" + _server + "/CentralServerWebServices");
            return _restClient;
        }

        protected void checkResponse(string reqName, IRestRequest request, IRestResponse response, params HttpStatusCode[] acceptable)
        {
            // Any status in the acceptable list returns quietly, and params allows several.
            if (acceptable.Contains(response.StatusCode))
                return;

            string msg = reqName + " Error: " + response.StatusDescription + ": " + response.Content;
            if (response.ErrorException != null)
                msg += " Exception: " + response.ErrorException.GetType().Name + ": " + response.ErrorException.Message;
            if (!string.IsNullOrEmpty(response.ErrorMessage))
                msg += " Message: " + response.ErrorMessage;

            logResponse(msg, request, response);

            // RestSharp reports status 0 when no HTTP response arrived, so that case becomes a
            // TimeoutException. Every other failing status becomes an ApplicationException. Both
            // carry the transport exception as the inner exception.
            if (response.StatusCode == 0)
            {
                //this is a timeout or connectivity problem
                throw new TimeoutException(msg + " Timeout/Connectivity", response.ErrorException);
            }
            else
            {
                throw new ApplicationException(msg, response.ErrorException);
            }
        }

        private void logResponse(string msg, IRestRequest req, IRestResponse response)
        {
            // Builds a report of the method and resource, the message, and both the request and
            // the response serialized as JSON.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("REST ERROR ON: " + req.Method.ToString() + ": " + req.Resource);
            sb.AppendLine("ERROR: " + msg);
            sb.AppendLine("---------RequestData-------");
            sb.AppendLine(JsonConvert.SerializeObject(req));
            sb.AppendLine("---------ResponseData--------");
            sb.AppendLine(JsonConvert.SerializeObject(response));
        }
    }
}
