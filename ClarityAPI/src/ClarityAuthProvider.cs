/*
 * Hands out the access token given at construction through the IAuthTokenStore interface; the
 * stored API handle is never read here.
 */
using System;
using System.Threading.Tasks;

using ClarityAPI.Objects;

namespace ClarityAPI
{
    public class ClarityAuthProvider : Services.IAuthTokenStore
    {
        private ClarityToken _token = null;
        private Services.IClarityAuthAPI _api = null;

        internal ClarityAuthProvider(Services.IClarityAuthAPI api, ClarityToken token)
        {
            _api = api;
            _token = token;
        }


        public async Task<string> GetToken()
        {
            // A null token throws instead of yielding null, so callers never get an empty token.
            if (_token == null)
                throw new ApplicationException("Not ready to provide the token yet?");

            return _token.access_token;
        }
    }
}
