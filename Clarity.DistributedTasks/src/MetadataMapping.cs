using System.Net;
using Clarity.DistributedTasks.Interfaces;
using Clarity.Tasks.Helpers;
using RestSharp;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// The metadata (attribute) mapping the central server keeps for a destination, i.e. PROJECTWISE or BIM360DOCS
    /// </summary>
    internal class MetadataMapping : OnPremRestClientBase, IMetadataMapping
    {
        internal MetadataMapping(string server, bool secure) : base(server, secure) { }

        /// <summary>
        /// The mapping text, null when the server holds none for the destination
        /// </summary>
        public string GetMetadataMapping(string destination)
        {
            var request = new RestRequest("REST/MetadataMapping/" + destination, Method.GET);
            request.AddHeader("Token", SecurityHelper.GenerateServiceToken());

            var response = getRESTClient().Execute(request);
            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;

            checkResponse("GetMetadataMapping", request, response, HttpStatusCode.OK);
            return response.Content;
        }
    }
}
