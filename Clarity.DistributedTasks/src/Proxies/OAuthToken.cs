using System;
using Clarity.DistributedTasks.OAuthService;
using Newtonsoft.Json;

namespace Clarity.DistributedTasks.Proxies
{
    public class OAuthToken
    {
        private WebOAuthToken _token;
        private string _accessToken = String.Empty;
        private DateTime? _expiresIn;

        public OAuthToken(string accessToken, DateTime? expireDate)
        {
            _accessToken = accessToken;
            _expiresIn = expireDate;
        }

        internal OAuthToken(WebOAuthToken o)
        {
            _token = o;
            _accessToken = _token.AccessToken;
            _expiresIn = _token.ExpireDate;
        }

        /// <summary>
        /// required for implicit api authentication
        /// </summary>
        public string AccessToken { get { return _accessToken; } } 

        public string RefreshToken
        {
            get { return _token != null ? _token.RefreshToken ?? "" : ""; }
        }
        /// <summary>
        /// Actual time when the access token expires, in utc
        /// </summary>
        public DateTime ExpireDate
        {
            get { return !_expiresIn.HasValue ? DateTime.UtcNow + TimeSpan.FromDays(30) : _expiresIn.Value; }
        }

        public string AuthenticatedBy
        {
            get { return _token != null ? _token.AuthenticatedBy ?? "" : ""; }
        }
        /// <summary>
        /// serialized data that will be persisted and allows for recargining of a the token if it has expired
        /// </summary>
        public string Additional
        {
            get { return _token != null ? _token.Additional ?? "" : ""; }
        }
    }
}
