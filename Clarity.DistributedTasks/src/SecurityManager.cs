/*
 * Talks to a Clarity server for a task agent. It reads the central server manifest to learn
 * whether FIPS licensing applies and what the server is named, and it signs in with a password
 * encrypted under the transmit key. It also fetches per-project security manifests over REST,
 * caching each source/project pair for five minutes and decrypting the password on each returned
 * copy. SignIn records the session token in this instance, and the FIPS flag it passes is set on
 * EncryptionHelper before any encryption.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Data.SqlClient;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks.Helpers;
using System.Net.Http;
using RestSharp;
using System.Net.Http.Headers;
using System.Reflection;
using log4net;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Runtime.Caching;
using Clarity.Tasks.Helpers;

namespace Clarity.DistributedTasks
{
    public class SecurityManager : OnPremRestClientBase, ISecurityManager
    {
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private SecurityService.SecuritySoapClient _client;
        private string _token;
        /// <summary>
        /// Static, so every instance and the static Decrypt encrypt and decrypt with the same key.
        /// </summary>
        private static string KEYTRANSMIT = "TRANSMIT_KEY_PLACEHOLDER";

        public SecurityManager(string server, bool secure)
            : base(server, secure)
        {
            _server = server;
            // The SOAP client is built once here and reused by every SignIn call on this instance.
            _client = ClientFactory.CreateSecurity(server, secure);
        }

        /// <summary>
        /// Any failure is logged and yields false instead of throwing, including a missing
        /// manifest, a null LicenseType or a network error. The caller therefore cannot tell "not
        /// FIPS" apart from "could not ask".
        /// </summary>
        public bool SetupFIPSFromServerManifest(string server, string userName, bool secure = false)
        {
            var val = false;
            try
            {
                //Setup the admin service
                var adminClient = ClientFactory.CreateAdmin(server,secure);
                var serviceHeader = new AdminService.ClarityServiceHeader { UserName = userName, MachineName = Environment.MachineName, Token = string.Empty };
                var manifest = adminClient.GetCentralServerManifest(serviceHeader);

                if (manifest == null)
                {
                    throw new ApplicationException("The Clarity Server did not return a manifest!");
                }

                // The match ignores case and accepts the text anywhere in the value, so
                // "Enterprise-fips" gives true.
                if (manifest.LicenseType.ToUpper().Contains("FIPS"))
                {
                    val = true;
                }
                else
                {
                    val = false;
                }
            }
            catch (Exception ex)
            {
                log.Error("Unable to read FIPS setting from manifest for server: " + server + ". Default=False.",ex);
                val = false;
            }

            if (!val) { return false; }
            else { return true; }
        }

        public string SignIn(HostConfig hc, bool FIPSEncryption)
        {

            // This is set before Encrypt so the chosen FIPS mode is in effect when the password is
            // encrypted.
            EncryptionHelper.SetForceFIPS(FIPSEncryption);

            var password = EncryptionHelper.Encrypt(hc.Password, KEYTRANSMIT, true);
            //Get a token from the server
            _token = _client.ClaritySignIn(hc.UserName, password, Environment.MachineName);
            // A null or empty token is treated as a rejected login. It is still stored in _token
            // before the exception is thrown.
            if (String.IsNullOrEmpty(_token))
            {
                throw new UnauthorizedAccessException("The username/password provided were not accepted by Clarity!");
            }
            return _token;
        }

        /// <summary>
        /// Static, so it can be used without a signed-in instance. The value must not be null,
        /// because ToUpper is called on it.
        /// </summary>
        public static string Decrypt(string value)
        {
            //if value is encrypted, we need to remove the signature characters
            var signature = "ENCRYPTED::";
            // The prefix check ignores case, so "encrypted::abc" becomes "abc" before decryption.
            // A value without the prefix is decrypted as it is.
            if (value.ToUpper().StartsWith(signature))
            {
                value = value.Substring(signature.Length);
            }
            return EncryptionHelper.Decrypt(value, KEYTRANSMIT, true);
        }
        /// <summary>
        /// This uses the server given to the constructor, not a parameter. On any failure it logs
        /// and returns an empty string.
        /// </summary>
        public string GetServerName(string userName, bool secure = true)
        {
            string val;
            try
            {
                //Setup the admin service
                var adminClient = ClientFactory.CreateAdmin(_server, secure);
                var serviceHeader = new AdminService.ClarityServiceHeader { UserName = userName, MachineName = Environment.MachineName, Token = string.Empty };
                var manifest = adminClient.GetCentralServerManifest(serviceHeader);

                if (manifest == null)
                {
                    throw new ApplicationException("The Clarity Server did not return a manifest!");
                }

                val = manifest.ServerName;
            }
            catch (Exception ex)
            {
                log.Error("Unable to read ServerName setting from manifest for server: " + _server + ".", ex);
                val = "";
            }

            return val;
        }
        public SecurityManifest GetSecurityManifest(string source, string projectId)
        {

            if (string.IsNullOrEmpty(projectId))
            {
                throw new ApplicationException("No valid Clarity project id found on the task!");
            }

            // The lambda runs only on a cache miss. A cache hit makes no REST call, so a stale
            // manifest can be served for up to five minutes.
            SecurityManifest result = getFromCache(source, projectId, () =>
            {
                var client = getRESTClient();

                var request = new RestRequest("/REST/SecurityManifest", Method.GET);
                request.AddHeader("Token", SecurityHelper.GenerateServiceToken());
                // Add Source and MachineName parameters.
                request.AddQueryParameter("source", source);
                request.AddQueryParameter("machineName", Environment.MachineName);
                request.AddQueryParameter("projectId", projectId);

                IRestResponse<SecurityManifest> response = client.Execute<SecurityManifest>(request);

                checkResponse("GetSecurityManifest", request, response, HttpStatusCode.OK);

                return response.Data;

            });

            // The decrypted password is assigned on the new object built from result. The result
            // object held in the cache is not written to here.
            if (result != null)
            {
                SecurityManifest manifest = new SecurityManifest(result);

                //Set the password manually so we can decrypt...
                if (!string.IsNullOrEmpty(result.Password))
                {
                    manifest.Password = TaskConfigHelpers.CryptoSecurityHelper.DecryptValue(manifest.Password);
                    // An empty result from DecryptValue is treated as a decryption failure. The
                    // error names the security context.
                    if (string.IsNullOrEmpty(manifest.Password))
                    {
                        throw new ApplicationException("Unable to decrypt password for security context " + result.Name);
                    }
                }

                return manifest;
            }

            return null;
        }
        private SecurityManifest getFromCache(string source, string projectId, Func<SecurityManifest> func)
        {
            var cache = MemoryCache.Default;

            // Source "Agent" with project "42" gives the key "SecurityManifest-Agent-42".
            var key = "SecurityManifest-" + source + "-" + projectId;
            var manifest = cache.Get(key) as SecurityManifest;

            if (manifest == null)
            {
                // A null from the fetch is not cached, so the next call retries the server. If
                // another caller has already added the key, Add leaves the existing entry in
                // place.
                manifest = func();

                var policy = new CacheItemPolicy()
                {
                    AbsoluteExpiration = DateTimeOffset.UtcNow.AddMinutes(5)
                };

                // We add an item for the standard caching:
                if (manifest != null)
                    cache.Add(new CacheItem(key, manifest), policy);
            }

            return manifest;
        }
    }
}
