/*
 * Gets and refreshes OAuth tokens from the task server over a SOAP client, either per OAuth type
 * or for one project. GetOAuthManager first resolves the server through HostConfig. With a stored
 * config, it sets up FIPS from the server manifest and signs in with the stored credentials before
 * creating the manager. Otherwise it connects to the given name over plain http. Each call
 * generates a fresh service token into the inherited _token and passes 2 and 100 to the inherited
 * attemptCallWithRetry.
 */
using Clarity.DistributedTasks.Helpers;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.OAuthService;
using Clarity.DistributedTasks.Proxies;
using Clarity.Tasks.Helpers;
using log4net;
using System;
using System.Reflection;
using System.ServiceModel;

namespace Clarity.DistributedTasks
{
    public class OAuthManager : WebServiceManager, IOAuthManager
    {
        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private OAuthSoapClient _client;

        public OAuthManager(string server, bool secure)
        {
            _client = ClientFactory.CreateOAuth(server, secure);
        }

        public static IOAuthManager GetOAuthManager(string serverName, TaskManagerConsts.TaskServerProcessingTypes serverType)
        {
            OAuthManager mgr = null;

            var hc = HostConfig.GetHostConfig(serverName, (m) => { _log.Info(m); });
            if (hc != null)
            {
                var sec = DistributedTasksFactory.GetSecurityManager(hc.HostName, hc.Secure, serverType);

                // The flag returned by the manifest setup is handed on to SignIn.
                bool fips = sec.SetupFIPSFromServerManifest(hc.HostName, hc.Password, hc.Secure);

                string error = sec.SignIn(hc, fips);
                if (string.IsNullOrEmpty(error) == true)
                    throw new SystemException("The Stored HostConfig appears to have incorrect credentials for " + hc.HostName);        //most likely issue

                // The manager uses the stored host name and scheme, not the name the caller
                // passed.
                mgr = new OAuthManager(hc.HostName, hc.Secure);
            }
            else  //if there is no Stored HostConfig, we assume it would be open http to the given serverName
            {
                mgr = new OAuthManager(serverName, false);
            }
            return mgr;
        }

        public OAuthToken GetOAuthToken(string oAuthType)
        {
            // _token is overwritten on every call, so it always holds the token of the most recent
            // request.
            _token = SecurityHelper.GenerateServiceToken();
            GetOAuthDelegate<WebOAuthToken> sfdel = _client.GetOAuthToken;
            var result = attemptCallWithRetry(2, 100, sfdel, _token, oAuthType);
            // The result is cast with as, so anything other than a WebOAuthToken reaches the
            // OAuthToken constructor as null.
            return new OAuthToken(result as WebOAuthToken);
        }

        public OAuthToken GetOAuthTokenForProject(string projectId, string oAuthType)
        {
            _token = SecurityHelper.GenerateServiceToken();
            GetOAuthForProjDelegate<WebOAuthToken> sfdel = _client.GetOAuthTokenForProject;
            var result = attemptCallWithRetry(2, 100, sfdel, _token, projectId, oAuthType);
            return new OAuthToken(result as WebOAuthToken);
        }

        public bool RefreshOAuthToken(string oAuthType)
        {
            _token = SecurityHelper.GenerateServiceToken();
            RefreshDelegate<string> sfdel = _client.RefreshOAuthToken;
            // The untyped retry result is unboxed to bool.
            return (bool)attemptCallWithRetry(2, 100, sfdel, _token, oAuthType);
        }

        public bool RefreshOAuthTokenForProject(string projectId, string oAuthType)
        {
            _token = SecurityHelper.GenerateServiceToken();
            RefreshForProjDelegate<string> sfdel = _client.RefreshOAuthTokenForProject;
            return (bool)attemptCallWithRetry(2, 100, sfdel, _token, projectId, oAuthType);
        }

        /// <summary>
        /// Signatures matching the SOAP client methods, a token plus one or two strings, so they
        /// can be passed to attemptCallWithRetry.
        /// </summary>
        private delegate T GetOAuthDelegate<T>(string token, string s1);
        private delegate T GetOAuthForProjDelegate<T>(string token, string s1, string s2);
        private delegate bool RefreshDelegate<T>(string token, string s1);
        private delegate bool RefreshForProjDelegate<T>(string token, string s1, string s2);

    }
}
