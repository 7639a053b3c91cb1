using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using CentralServerWebServices.Helpers;

namespace ClarityAPI.Handlers
{
    /// <summary>Sends the webservice to webservice Token header, as the task server's REST calls do</summary>
    public class ClarityServiceHandler : DelegatingHandler
    {
        private const string TokenSalt = "TOKEN_SALT_PLACEHOLDER";

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.Add("Token", EncryptionHelper.GenerateServiceToken(TokenSalt));
            return base.SendAsync(request, cancellationToken);
        }
    }
}
