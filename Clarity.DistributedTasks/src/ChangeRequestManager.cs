/*
 * Reads and updates change requests on one server through the ChangeRequests SOAP service.
 * GetChangeRequestManager finds the stored host config, sets up FIPS from the server manifest,
 * signs in and builds a manager that holds the resulting token. Each public call then builds a
 * header from the user, the inherited _token and the machine name. It runs the matching client
 * method through attemptCallWithRetry from WebServiceManager.
 */
using Clarity.DistributedTasks.ChangeRequestService;
using Clarity.DistributedTasks.Helpers;
using Clarity.DistributedTasks.Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;


namespace Clarity.DistributedTasks
{

    public class ChangeRequestManager : WebServiceManager
    {
        #region Private Member Variables

        private static log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private String _user;
        private String _server;
        private String _projectId;
        private ChangeRequestService.ChangeRequestsSoapClient _client;

        #region Private Delegates

        /// <summary>
        /// Delegate shapes matching the client methods, so each can be handed to
        /// attemptCallWithRetry together with its arguments.
        /// </summary>
        private delegate T[] RetrieveChangesByProjectDelegate<T>(ClarityServiceHeader header, string ident);
        private delegate bool UpdateChangesDelegate(ChangeRequestService.ClarityServiceHeader header, string[] requests, string status, string comment);

        #endregion
        #endregion

        #region Class Constructors

        /// <summary>
        /// The client is built once here from the server and secure flag and reused by every call.
        /// </summary>
        public ChangeRequestManager(string server, string projectId, string user, string token, bool secure)
        {
            _server = server;
            _projectId = projectId;
            _user = user;
            _token = token;
            _client = ClientFactory.CreateChangeRequest(server, secure);
        }

        #endregion

        public string Server
        {
            get
            {
                return _server;
            }
        }
        
        #region Factory Methods

        /// <summary>
        /// Throws SystemException when no host config matches serverName or when sign-in returns an
        /// empty token. The manager is built with the config's HostName rather than the name passed
        /// in.
        /// </summary>
        public static ChangeRequestManager GetChangeRequestManager(string serverName, string projectid)
        {
            var hostconfig = HostConfig.GetHostConfig(serverName, (m) => { log.Info(m); });
            if (hostconfig != null)
            {
                var securityManager = DistributedTasksFactory.GetSecurityManager(hostconfig.HostName, hostconfig.Secure, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer, null);
                var result = securityManager.SetupFIPSFromServerManifest(hostconfig.HostName, hostconfig.Password, hostconfig.Secure);
                string token = securityManager.SignIn(hostconfig, result);

                if (String.IsNullOrEmpty(token))
                {
                    throw new SystemException("The Stored HostConfig appears to have incorrect credentials for " + hostconfig.HostName);
                }

                return new ChangeRequestManager(hostconfig.HostName, projectid, hostconfig.UserName, token, hostconfig.Secure);
            }
            else
            {
                throw new SystemException(String.Format("Unable to find HostConfig using Server Name {0} to create ChangeRequest Manager.", serverName));
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Passes GetActiveChangeRequests with 3 and 100 to attemptCallWithRetry, casts the result
        /// to the array type and wraps each entry in a ChangeRequestAdapter.
        /// </summary>
        public IList<ChangeRequestAdapter> GetChangeRequests(string modelId)
        {
            ClarityServiceHeader header = new ClarityServiceHeader()
            {
                MachineName = Environment.MachineName,
                UserName = _user,
                Token = _token
            };

            RetrieveChangesByProjectDelegate<ChangeRequestService.ChangeRequest> meth = _client.GetActiveChangeRequests;
            var allChangeRequests = attemptCallWithRetry(3, 100, meth, header, modelId) as ChangeRequestService.ChangeRequest[];

            List<ChangeRequestAdapter> rtn = new List<ChangeRequestAdapter>();
            foreach (var r in allChangeRequests)
            {
                rtn.Add(new ChangeRequestAdapter(r));
            }

            return rtn;
        }

        /// <summary>
        /// Sends every id in one call with the same status and comment; the service's bool comes
        /// back through the retry helper unchanged.
        /// </summary>
        public bool UpdateRequests(IList<string> requestIds, string status, string comment)
        {
            ClarityServiceHeader header = new ClarityServiceHeader()
            {
                MachineName = Environment.MachineName,
                UserName = _user,
                Token = _token
            };

            var meth = new UpdateChangesDelegate(_client.UpdateChangeRequest);
            return (bool)attemptCallWithRetry(3, 100, meth, header, requestIds.ToArray(), status, comment);
        }

        #endregion
    }
}
