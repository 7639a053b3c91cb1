using System;
using System.Text;
using System.Threading.Tasks;
using System.ServiceModel;
using System.IO;
using System.Reflection;

namespace ClarityAPI
{
    using ClarityAPI.Handlers;
    using ClarityAPI.Objects;
    using ClarityAPI.Services;
    using CentralServerWebServices.Helpers;


    /// <summary>
    /// Helper class used to construct instances of IClarityAPI for use in calling Clarity Services over all available entry points
    /// </summary>
    public static class ServiceFactory
    {
        private enum EndpointTypeEnum
        {
            RSAdmin,
            RSLocal,
            RSModel,
            ClaritySecurity,
            ClarityLogging,
            ClarityAdmin,
            ChangeRequest,
            ClarityTask,
            ClarityHealth,
            MimeZa
        };

        static ServiceFactory()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// Create a dispensed oAuth2 auth token from an external system security token
        /// </summary>
        /// <param name="host">The fqdn of the clarity server</param>
        /// <param name="securityToken">The token from the clarity security web service</param>
        /// <param name="userName">The username the token is for</param>
        /// <returns>The Bearer token, refresh token, and lifetime</returns>
        /// <seealso cref="Auth2Legged"/>
        public static async Task<ClarityAuthProvider> AuthFromSecurityToken(string host, bool useSSL, string securityToken, string userName)
        {
            SecurityService.WebRESTToken resttoken = CreateSecurity(host,useSSL).GetRESTToken(new SecurityService.ClarityServiceHeader()
            {
                Token = securityToken,
                UserName = userName,
                MachineName = Environment.MachineName
            }, userName);

            var svc = Refit.RestService.For<IClarityAuthAPI>("http" + (useSSL ? "s" : "") + "://" + host);

            return new ClarityAuthProvider(svc, new ClarityToken() { access_token = resttoken.AccessToken, refresh_token = resttoken.RefreshToken, expires = resttoken.Expires.ToString() });
        }



        /// <summary>
        /// Create a dispensed oAuth2 auth token from a username, password, and clientid
        /// </summary>
        /// <param name="clientId">The client id that was issued to the API Developer by Clarity</param>
        /// <param name="user">The username to use (this must currently be a local clarity username)</param>
        /// <param name="password">The password to use (uses a different encryption/salting for this than the normal password)</param>
        /// <returns>The Bearer token, refresh token, and expiration date/time</returns>
        public static async Task<ClarityAuthProvider> AuthFromUserPass(string host, bool useSSL, string clientId, string user, string password)
        {
            var manifest = await CreateBasicClarity(host,useSSL).GetManifest();

            var svcAuth = Refit.RestService.For<IClarityAuthAPI>("http" + (useSSL ? "s" : "") + "://" + host + "/CentralServerWebservices");

            var forceFips = false;
            if (manifest.Settings.ContainsKey("FIPS") && manifest.Settings["FIPS"] == "1")
            {
                forceFips = true;
            }
            EncryptionHelper.SetForceFIPS(forceFips);

            var encPassword = EncryptionHelper.Encrypt(password, Encoding.UTF8.GetString(TRANSMIT), true);

            var token = await svcAuth.GetToken(new ThreeLeggedTokenRequest()
            {
                ClientId = clientId,
                Username = user,
                PasswordEncrypted = encPassword
            });

            return new ClarityAuthProvider(svcAuth, token); // This way as a simple workflow if the token is invalid a returned auth type provider can refresh it and then use the new token
        }


        /// <summary>
        /// Create a dispensed oAuth2 auth token from client id and secret 
        /// </summary>
        /// <param name="clientId">The client id that was issued to the API Developer by Clarity</param>
        /// <param name="clientSecret">The client secret that was issued to the API Developer by Clarity</param>
        /// <returns>The Bearer token, refresh token, and expiration date/time</returns>
        public static async Task<ClarityAuthProvider> Auth2Legged(string host, bool useSSL, string clientId, string clientSecret)
        {
            var svcAuth = Refit.RestService.For<IClarityAuthAPI>("http" + (useSSL ? "s" : "") + "://" + host + "/CentralServerWebservices");
            var token = await svcAuth.GetToken(new TwoLeggedTokenRequest()
            {
                ClientId = clientId,
                ClientSecret = clientSecret
            });

            return new ClarityAuthProvider(svcAuth, token); // This way as a simple workflow if the token is invalid a returned auth type provider can refresh it and then use the new token 
        }

        /// <param name="host">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The IClarityAPI object to use to get real work done with the Clarity API</returns>
        public static IClarityAPI CreateClarity(string host, bool useSSL, ClarityAuthProvider provider)
        {
            if (host == null)
                throw new ArgumentNullException("host");

            if (provider == null)
                throw new ArgumentNullException("provider");

            var httpClient = System.Net.Http.HttpClientFactory.Create(new System.Net.Http.DelegatingHandler[] { new ClarityAuthHandler(provider) });
            httpClient.BaseAddress = new Uri("http" + (useSSL ? "s" : "") + "://" + host + "/CentralServerWebservices");
            return Refit.RestService.For<IClarityAPI>(httpClient);
        }


        /// <param name="host">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The IClarityBasicAPI object you can use to GetManifest</returns>
        public static IClarityBasicAPI CreateBasicClarity(string host, bool useSSL)
        {
            var httpClient = System.Net.Http.HttpClientFactory.Create(new System.Net.Http.DelegatingHandler[] { new ClarityServiceHandler() });
            httpClient.BaseAddress = new Uri("http" + (useSSL ? "s" : "") + "://" + host + "/CentralServerWebservices");
            return Refit.RestService.For<IClarityBasicAPI>(httpClient);
        }

        /// <param name="host">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The IClaritySpaceAPI object to use with the Clarity Space API</returns>
        public static IClaritySpaceAPI CreateClaritySpaceAPI(string host, bool useSSL, ClarityAuthProvider provider)
        {
            var httpClient = System.Net.Http.HttpClientFactory.Create(new System.Net.Http.DelegatingHandler[] { new ClarityAuthHandler(provider) });
            httpClient.BaseAddress = new Uri("http" + (useSSL ? "s" : "") + "://" + host + "/CentralServerWebservices");
            return Refit.RestService.For<IClaritySpaceAPI>(httpClient);
        }

        /// <param name="host">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The IClarityJournalAPI object to use with the Clarity Journal API</returns>
        public static IClarityJournalAPI CreateClarityJournalAPI(string host, bool useSSL)
        {
            var httpClient = System.Net.Http.HttpClientFactory.Create(new System.Net.Http.DelegatingHandler[] { new ClarityServiceHandler() });
            httpClient.BaseAddress = new Uri("http" + (useSSL ? "s" : "") + "://" + host + "/CentralServerWebservices");
            return Refit.RestService.For<IClarityJournalAPI>(httpClient);
        }

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity Security service, used to dispense the authorization tokens used below in the REST services</returns>
        private static SecurityService.SecuritySoapClient CreateSecurity(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ClaritySecurity, server, secure));
            return new SecurityService.SecuritySoapClient(getBasicHttpBinding(secure), endpointAddress);
        }

        private static string buildUrl(EndpointTypeEnum endpoint, string server, bool secure)
        {
            string hostServer = server;
            if (server.Contains(":") && Uri.CheckHostName(server) == UriHostNameType.IPv6)
                hostServer = "[" + server + "]";

            switch (endpoint)
            {
                case EndpointTypeEnum.ClaritySecurity:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/Security.asmx";
                case EndpointTypeEnum.ClarityLogging:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/Logging.asmx";
                case EndpointTypeEnum.ClarityAdmin:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/AdminService.asmx";
                case EndpointTypeEnum.ChangeRequest:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/ChangeRequests.asmx";
                case EndpointTypeEnum.ClarityTask:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/TaskService.asmx";
                case EndpointTypeEnum.ClarityHealth:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/HealthServices.asmx";
                case EndpointTypeEnum.MimeZa:
                    return "http://swservice.example/Software/CustomerErrorReporting.asmx";
                default:
                    throw new Exception("Unexpected Endpoint Type: " + endpoint.ToString());
            }
        }

        private static System.ServiceModel.BasicHttpBinding getBasicHttpBinding(bool secure)
        {
            System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding()
            {
                CloseTimeout = TimeSpan.FromMinutes(3),
                OpenTimeout = TimeSpan.FromMinutes(3),
                ReceiveTimeout = TimeSpan.FromMinutes(10),
                SendTimeout = TimeSpan.FromMinutes(3),
                AllowCookies = false,
                BypassProxyOnLocal = false,
                HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard,
                MaxBufferSize = 2097152,
                MaxBufferPoolSize = 2097152,
                MaxReceivedMessageSize = 2097152,
                MessageEncoding = System.ServiceModel.WSMessageEncoding.Text,
                TextEncoding = System.Text.Encoding.UTF8,
                ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max,
                TransferMode = System.ServiceModel.TransferMode.Buffered,
                UseDefaultWebProxy = true,
            };

            if (secure)
            {
                basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                basicHttpBinding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            }
            else
            {
                basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
            }

            return basicHttpBinding;
        }

        private static byte[] TRANSMIT = Encoding.UTF8.GetBytes("TRANSMIT_KEY_PLACEHOLDER");


        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.ToUpper().Contains("RESOURCE") || args.Name.ToUpper().Contains("XMLSERIALIZE"))
                return null;

            //This handler is called only when the common language runtime tries to bind to the assembly and fails.

            int index = args.Name.IndexOf(',');
            if (index < 0)
                return null;

            string assemblyName = args.Name.Substring(0, index);
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), assemblyName + ".dll");
            if (File.Exists(path))
                return Assembly.LoadFrom(path);

            return null;
        }
    }
}
