/*
 * Supplies OAuth tokens for one server and identifier, optionally scoped to a project, by reading
 * them from the IOAuthManager that DistributedTasksFactory returns. GetAuthToken and the static
 * Get read the current token, while RefreshAuthToken asks the manager to refresh it and then polls
 * until a token with a later expiry date shows up. A non-empty override token, settable only under
 * a debugger, short-circuits both reads and refreshes. Read failures set HasInvalidToken, and the
 * shown code only ever sets it to true. SaveAuthToken stores nothing and reports failure.
 */
using System;
using System.Linq;
using Clarity.SysUtils;
using Clarity.OAuth;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks.Interfaces;
using System.Diagnostics;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Passing the oAuth Tokens down to WFA to WFAssembly!!
    /// </summary>
    public class OAuthFATokenAccess : ITokenDataAccess
    {
        /// <summary>
        /// Callback taking a message and a flag for whether to show it in the task; the private log
        /// method guards against null before calling it.
        /// </summary>
        private Action<string, bool> _log;
        /// <summary>
        /// The only constructor always overwrites this initial value with its oAuthIdent argument.
        /// </summary>
        private string _oAuthTokenIdentifier = "BIM360";
        /// <summary>
        /// Null or empty means tokens are read and refreshed without a project scope (GetOAuthToken
        /// / RefreshOAuthToken instead of the ForProject variants).
        /// </summary>
        private string _projectId;
        private string _server;
        /// <summary>
        /// When non-empty, getLatestAuthToken and refreshAuthToken return a synthetic token built
        /// from it that expires 60 minutes from now, without contacting the manager.
        /// </summary>
        private string _tokenOverride;
        /// <summary>
        /// Passed to the factory each time a manager is obtained, and printed in the
        /// non-expiring-token log message.
        /// </summary>
        private TaskManagerConsts.TaskServerProcessingTypes _serverType = TaskManagerConsts.TaskServerProcessingTypes.Forge;

        /// <summary>
        /// Gets the project id.
        /// </summary>
        /// <value>
        /// The project id.
        /// </value>
        private string ProjectId
        {
            get
            {
                // The "UNKNOWN" fallback is only for display in PrintableInfo; token requests test
                // _projectId directly.
                if (string.IsNullOrEmpty(_projectId))
                {
                    return "UNKNOWN";
                }
                return _projectId;
            }
        }

        /// <summary>
        /// Sets a test token value... used in debug mode to pass a token to the service that's..
        /// testing!
        /// </summary>
        /// <param name="t"></param>
        internal void TestAuthToken(string t)
        {
            // Without an attached debugger the call does nothing and any earlier override stays as
            // it was.
            if (Debugger.IsAttached)
            {
                _tokenOverride = t;
            }
        }

        /// <summary>
        /// Gets the OAuth token identifier (defaults to BIM360).
        /// </summary>
        public string OAuthTokenIdentifier
        {
            get
            {
                return _oAuthTokenIdentifier;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has invalid token.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has invalid token; otherwise, <c>false</c>.
        /// </value>
        public bool HasInvalidToken { get; private set; }

        /// <summary>
        /// Not applicable on BackEnd
        /// </summary>
        public bool GenerateTokenThroughWeb
        {
            get { return true; }
        }
        public bool IsPrimary
        {
            get { return true; }
        }
        public int TokenIdentifier
        {
            get { return -1; }
        }

        /// <summary>
        /// Gets the printable info.
        /// </summary>
        /// <value>
        /// The printable info.
        /// </value>
        public string PrintableInfo
        {
            get
            {
                return this.OAuthTokenIdentifier + " Token for Server:" + this._server + " ProjectId:" + this.ProjectId;
            }
        }

        /// <summary>
        /// Gets or sets the number of retries.
        /// </summary>
        public int NumberOfRetries { get; set; } = 4;

        /// <summary>
        /// Gets or sets the wait time in seconds.
        /// </summary>
        /// <value>
        /// The wait time in seconds.
        /// </value>
        public int WaitTimeInSeconds { get; set; } = 60;

        /// <summary>
        /// Only stores its arguments; no token is fetched here, so a bad server or identifier
        /// surfaces on the first read.
        /// </summary>
        public OAuthFATokenAccess(string server, Action<string, bool> log, string ProjectId, string oAuthIdent)
        {
            _oAuthTokenIdentifier = oAuthIdent;
            _server = server;
            _log = log;
            this._projectId = ProjectId;
            if (string.IsNullOrEmpty(ProjectId))
            {
                log("No project supplied for token " + this._oAuthTokenIdentifier + ": Using Default.", true);
            }
        }

        /// <summary>
        /// Gets the specified token access.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="log">The log.</param>
        /// <param name="oAuthIdent">The oAuth ident.</param>
        /// <returns></returns>
        /// <exception cref="System.ApplicationException">Error accessing Clarity " + oAuthIdent + " oAuth Api.</exception>
        public static ITokenDataAccess Get(string server, Action<string, bool> log, string ProjectId, string oAuthIdent)
        {
            OAuthFATokenAccess tokenAccess = new OAuthFATokenAccess(server, log, ProjectId, oAuthIdent);
            // Instances built through Get poll for 15 seconds during a refresh instead of the
            // default 60.
            tokenAccess.WaitTimeInSeconds = 15;
            if (tokenAccess == null)
            {
                throw new ApplicationException("Error accessing Clarity " + oAuthIdent + " oAuth Api.");
            }
            // Reads the token eagerly so that a missing or unusable token fails here as an
            // exception rather than later during use; Success is false whenever getLatestAuthToken
            // returned null.
            ITokenResult res = tokenAccess.GetAuthToken();
            if (res.Success == false)
            {
                throw new ApplicationException("No " + oAuthIdent + " token in database.");
            }
            if (res.Token.IsValid == false)
            {
                throw new ApplicationException("No valid " + oAuthIdent + " oAuth token found for project " + ProjectId + "!");
            }
            return tokenAccess;
        }

        /// <summary>
        /// Gets the latest authentication token.
        /// </summary>
        /// <returns></returns>
        public Token getLatestAuthToken(bool msg = false)
        {
            // The synthetic token has an empty refresh token and a fixed additional value; its
            // expiry uses local time while refresh checks compare against UTC.
            if (!string.IsNullOrEmpty(_tokenOverride))
            {
                return new Token(_tokenOverride, "", "app4example", DateTime.Now + TimeSpan.FromMinutes(60));
            }

            // Only used in the catch message; it stays "UNKNOWN" when the exception happens before
            // AuthenticatedBy is read.
            string who = "UNKNOWN";
            try
            {
                IOAuthManager oAuthManager = DistributedTasksFactory.GetOAuthManager(_server, _serverType);

                OAuthToken bim360Token = null;
                if (string.IsNullOrEmpty(_projectId))
                {
                    bim360Token = oAuthManager.GetOAuthToken(this.OAuthTokenIdentifier);
                }
                else
                {
                    bim360Token = oAuthManager.GetOAuthTokenForProject(_projectId, this.OAuthTokenIdentifier);
                }
                // An empty access token is treated as invalid: it is logged visibly in the task,
                // HasInvalidToken is set, and null is returned. A null result from the manager
                // throws on this line instead and ends in the catch block with the same null
                // result.
                if (string.IsNullOrEmpty(bim360Token.AccessToken) == true)
                {
                    log(this.OAuthTokenIdentifier + " auth token is not valid.", true);
                    HasInvalidToken = true;
                    return null;
                }
                else
                {
                    // Only GetAuthToken passes msg as true, so routine reads during refresh
                    // polling don't repeat this message.
                    if (msg && string.IsNullOrEmpty(bim360Token.AuthenticatedBy) == false)
                    {
                        log("Using " + this.OAuthTokenIdentifier + " Oauth token authenticated by " + bim360Token.AuthenticatedBy + " for project " + this._projectId, false);
                    }
                }
                if (bim360Token != null)
                {
                    if (!string.IsNullOrEmpty(bim360Token.AuthenticatedBy))
                    {
                        who = bim360Token.AuthenticatedBy;
                    }
                }
                return new Token(AccessToken: bim360Token.AccessToken, RefreshToken: bim360Token.RefreshToken, Additional: bim360Token.Additional, ExpireDate: bim360Token.ExpireDate);
            }
            catch (Exception ex)
            {
                log(this.OAuthTokenIdentifier + " auth token is not valid. Authenticated by: "+ who+". Details: " + ex.ToString(), true);
                HasInvalidToken = true;
                return null;
            }
        }

        /// <summary>
        /// Static, so it is shared by every instance in the process: only one refresh, including
        /// its polling wait, runs at a time across all identifiers and projects.
        /// </summary>
        private static object _RefreshLock = new object();

        /// <summary>
        /// Refreshes the authentication token.
        /// </summary>
        /// <returns></returns>
        internal TokenResult refreshAuthToken(IToken t)
        {
            if (!string.IsNullOrEmpty(_tokenOverride))
            {
                return new TokenResult() { Token = new Token(_tokenOverride, "", "app4example", DateTime.Now + TimeSpan.FromMinutes(60)), Success = true };
            }

            try
            {
                lock (_RefreshLock)
                {
                    // Re-reads the token inside the lock so that if another thread refreshed it
                    // while this one waited, the fresh token is returned below without a second
                    // refresh.
                    Token priorToken = this.getLatestAuthToken();
                    if (priorToken != null)
                    {
                        // A missing refresh token is treated as a non-expiring token: no refresh
                        // is requested, and the same access token is returned with its expiry
                        // pushed ten days past the current UTC time.
                        if (priorToken.RefreshToken == null)
                        {
                            // non-expiring oauth token
                            DateTime newExpireDate = DateTime.UtcNow.AddDays(10);
                            var nonExpiringToken = new Token(AccessToken: priorToken.AccessToken, RefreshToken: null, ExpireDate: newExpireDate);
                            this.log(string.Format("Long Running OAuth token for {0} Setting new Expiration date to:  {1:f})...", this._serverType, nonExpiringToken.ExpireDate), false);
                            return new TokenResult() { Success = true, Token = nonExpiringToken };
                        }
                        // Example: an expiry 20 minutes away gives TotalMinutes 20 > 5, so the
                        // prior token is returned as is; an expiry 3 minutes away, or already
                        // past, falls through to a real refresh.
                        TimeSpan expirationSpan = priorToken.ExpireDate - DateTime.UtcNow;

                        if (DateTime.UtcNow < priorToken.ExpireDate 
                            && expirationSpan.TotalMinutes > 5)
                        {
                            this.log(string.Format("Not expired anymore (New Expiration date: {0:f})... continuing.", priorToken.ExpireDate), false);
                            return new TokenResult() { Success = true, Token = priorToken };
                        }
                    }
                    if (priorToken != null)
                    {
                        this.log(string.Format("Refreshing OAuth Token (Expiration date : {0:f})...", priorToken.ExpireDate), false);
                    }
                    else
                    {
                        this.log("Refreshing NEW OAuth Token", false);
                    }

                    // The refresh request itself returns nothing used here; the new token is
                    // detected only by polling the stored token below.
                    IOAuthManager oAuthManager = DistributedTasksFactory.GetOAuthManager(_server, _serverType);
                    if (string.IsNullOrEmpty(_projectId))
                    {
                        this.log("Refreshing " + this.OAuthTokenIdentifier + " OAuth Token...", false);
                        oAuthManager.RefreshOAuthToken(this.OAuthTokenIdentifier);
                    }
                    else
                    {
                        this.log("Refreshing " + this.OAuthTokenIdentifier + " OAuth Token for Project " + this._projectId + "...", false);
                        oAuthManager.RefreshOAuthTokenForProject(_projectId, this.OAuthTokenIdentifier);
                    }

                    // Waits with WaitTimeInSeconds converted to milliseconds (60 → 60000, or 15000
                    // for instances from Get), using checkLatestAuthToken as the condition and
                    // routing progress messages to the log.
                    ProgressiveWait.Wait(this.WaitTimeInSeconds * 1000,
                    () => checkLatestAuthToken(priorToken) != null,
                    (m) => { this.log(m, false); },
                    "refreshed " + this.OAuthTokenIdentifier + " oAuth token");
                    // Checks once more after the wait whatever its outcome; null means no token
                    // with a later expiry appeared, and the thrown timeout is caught below and
                    // turned into a failed result.
                    Token newToken = checkLatestAuthToken(priorToken);
                    if (newToken == null)
                    {
                        throw new ApplicationException("Refresh " + this.OAuthTokenIdentifier + " Token timeout");
                    }
                    this.log(string.Format("Refresh token sucess (New Expiration date: {0:f})... continuing.", newToken.ExpireDate), false);
                    return new TokenResult() { Success = true, Token = newToken };
                }

            }
            catch (Exception ex)
            {
                // Logged without showing it in the task; every failure path, including the
                // timeout, ends in a result with Success false and a null token.
                this.log(this.OAuthTokenIdentifier + " auth refresh failed. " + ex.ToString(), false);
            }
            return new TokenResult() { Success = false, Token = null };
        }

        /// <summary>
        /// Gets the latest token and returns it when it expires later than the prior token (or when there is no prior token).
        /// </summary>
        /// <param name="priorToken">The prior token.</param>
        /// <returns></returns>
        private Token checkLatestAuthToken(Token priorToken)
        {
            // With no prior token, any token that can be read counts as refreshed. Otherwise only
            // a strictly later expiry counts; whether the access token changed affects only the
            // log line. Example: prior expiry 10:00 and new 11:00 returns the new token, while new
            // 10:00 returns null so polling continues.
            Token newToken = this.getLatestAuthToken();
            if (newToken == null || priorToken == null)
            {
                return newToken;
            }
            // GetLatest from API... as opposed to inMemory
            if (newToken.AccessToken != priorToken.AccessToken)
            {
                this._log("Comparing the prior token to a DIFFERENT token aquired from api.", false);
            }
            else
            {
                this._log("Comparing the prior token to the SAME token aquired from api.", false);
            }
            var msg = "Comparing Expiration Dates:";
            msg += string.Format(" => Old Expiration date: {0:f}", priorToken.ExpireDate);
            msg += string.Format(" => New Expiration date: {0:f}", newToken.ExpireDate);
            this._log(msg, false);
            if (newToken.ExpireDate > priorToken.ExpireDate)
            {
                return newToken;
            }
            return null;
        }

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void log(string message, bool showInTask)
        {
            if (this._log != null)
            {
                this._log(message, showInTask);
            }
        }

        /// <summary>
        /// Saves the authentication token.
        /// </summary>
        /// <param name="t">The t.</param>
        /// <returns></returns>
        public ITokenResult SaveAuthToken(IToken t)
        {
            // Nothing is persisted; the given token is echoed back with Success always false.
            return new TokenResult() { Token = t, Success = false };
        }

        /// <summary>
        /// Gets the authentication token.
        /// </summary>
        /// <returns></returns>
        public ITokenResult GetAuthToken()
        {
            // Passes msg as true so the authenticating user is logged, then wraps a copy of the
            // fetched token; a null read becomes Success false.
            Token newAPIToken = this.getLatestAuthToken(true);
            if (newAPIToken != null)
            {
                return new TokenResult() { Success = true, Token = new Token(newAPIToken.AccessToken, newAPIToken.RefreshToken, newAPIToken.Additional, newAPIToken.ExpireDate) };
            }
            return new TokenResult() { Success = false, Token = null };
        }

        /// <summary>
        /// Refreshes the authentication token.
        /// </summary>
        /// <param name="currentToken">The current token.</param>
        /// <returns></returns>
        public ITokenResult RefreshAuthToken(IToken currentToken)
        {
            // Public entry point; the locking, override, expiry checks and polling all live in
            // refreshAuthToken.
            return this.refreshAuthToken(currentToken);
        }
    }
}
