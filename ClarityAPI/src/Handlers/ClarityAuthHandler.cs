/*
 * Adds a Bearer Authorization header to each outgoing request, using the token from the provider
 * given at construction, then passes the request down the handler chain.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace ClarityAPI.Handlers
{
    /// <summary>Sends the provider's token as the Bearer Authorization header</summary>
    public class ClarityAuthHandler : DelegatingHandler
    {
        private ClarityAuthProvider _provider = null;

        public ClarityAuthHandler(ClarityAuthProvider provider)
        {
            _provider = provider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Fetches the token anew on every send and replaces any Authorization header already
            // on the request.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _provider.GetToken());
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
