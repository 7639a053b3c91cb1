using System;
using System.ServiceModel;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Helper class used to construct the SOAP clients of the Clarity web services on a central server
    /// </summary>
    internal static class ClientFactory
    {
        private enum EndpointTypeEnum
        {
            ClaritySecurity,
            ClarityAdmin,
            ChangeRequest,
            ClarityTask,
            ClarityHealth,
            ClarityOAuth,
            ClarityProject
        };

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity Task service</returns>
        public static TaskService.TaskServiceSoapClient CreateTasks(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ClarityTask, server, secure));
            return new TaskService.TaskServiceSoapClient(getBasicHttpBinding(secure), endpointAddress);
        }

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity Admin service</returns>
        public static AdminService.AdminServiceSoapClient CreateAdmin(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ClarityAdmin, server, secure));
            return new AdminService.AdminServiceSoapClient(getBasicHttpBinding(secure), endpointAddress);
        }

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity Security service, used to sign in and get the security token</returns>
        public static SecurityService.SecuritySoapClient CreateSecurity(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ClaritySecurity, server, secure));
            return new SecurityService.SecuritySoapClient(getBasicHttpBinding(secure), endpointAddress);
        }

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity Health service</returns>
        public static HealthServices.HealthServicesSoapClient CreateHealth(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ClarityHealth, server, secure));
            return new HealthServices.HealthServicesSoapClient(getBasicHttpBinding(secure), endpointAddress);
        }

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity Change Requests service</returns>
        public static ChangeRequestService.ChangeRequestsSoapClient CreateChangeRequest(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ChangeRequest, server, secure));
            return new ChangeRequestService.ChangeRequestsSoapClient(getBasicHttpBinding(secure), endpointAddress);
        }

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity OAuth service</returns>
        public static OAuthService.OAuthSoapClient CreateOAuth(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ClarityOAuth, server, secure));
            return new OAuthService.OAuthSoapClient(getBasicHttpBinding(secure), endpointAddress);
        }

        /// <param name="server">Server ip or dns name plus optional port</param>
        /// <param name="secure">True if the destination server is SSL/TLS secured</param>
        /// <returns>The Soap client of the Clarity Project service</returns>
        public static ProjectService.ProjectServicesSoapClient CreateProject(string server, bool secure)
        {
            EndpointAddress endpointAddress = new EndpointAddress(buildUrl(EndpointTypeEnum.ClarityProject, server, secure));
            return new ProjectService.ProjectServicesSoapClient(getBasicHttpBinding(secure), endpointAddress);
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
                case EndpointTypeEnum.ClarityAdmin:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/AdminService.asmx";
                case EndpointTypeEnum.ChangeRequest:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/ChangeRequests.asmx";
                case EndpointTypeEnum.ClarityTask:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/TaskService.asmx";
                case EndpointTypeEnum.ClarityHealth:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/HealthServices.asmx";
                case EndpointTypeEnum.ClarityOAuth:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/OAuthService.asmx";
                case EndpointTypeEnum.ClarityProject:
                    return (secure ? "https://" : "http://") + hostServer + "/CentralServerWebServices/ProjectServices.asmx";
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
    }
}
