/*
 * Connects a task-processing machine to a central server and carries out the machine's side of the
 * task workflow. That covers registering itself, fetching, claiming and updating tasks, sending
 * logs, alerts, metrics, email and model tags, and uploading files. The static GetTaskManager
 * methods pick one of two private constructors, depending on whether a HostConfig is found; both
 * build the SOAP client, FIPS settings, a service token and the settings and metadata helpers.
 * Most SOAP calls pass a delegate wrapper and the shared _token to attemptCallWithRetry, while
 * RestSharp requests add a newly generated Token header. The upload methods and the completion
 * handlers share the _activeUploads counter under a lock on the instance.
 */
using Cohort.Tasks;
using Clarity.DistributedTasks.Helpers;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks.TaskService;

using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Caching;
using System.Text;
using System.Threading.Tasks;
using Clarity.Tasks.Helpers;

namespace Clarity.DistributedTasks
{
    /// <summary>
    /// Instances are only created through the static GetTaskManager methods, because both
    /// constructors are private. The base WebServiceManager supplies _token, _recentExceptions,
    /// _HttpClient and attemptCallWithRetry.
    /// </summary>
    public class TaskManager : WebServiceManager, ITaskManager, IDesignAutomationTaskManager, IUploadOnPrem
    {
        #region fields

        /// <summary>
        /// Holds the FIPS state that is read by GetFIPSEncryption and generateSecurityToken. The
        /// constructors and the header-building calls set it up again before they use it.
        /// </summary>
        private FIPSManager _fipsManager;

        /// <summary>
        /// Host name given at construction; the lazy REST clients fall back to it when no host name
        /// is passed in.
        /// </summary>
        private readonly string _server;
        #region old stuff for WCF usage
        /// <summary>
        /// SOAP client used by nearly every task call; each constructor subscribes its
        /// UploadFileCompleted event to _service_UploadFileCompleted.
        /// </summary>
        private Clarity.DistributedTasks.TaskService.TaskServiceSoapClient _soapService;
        /// <summary>
        /// Created lazily by getRestFileUpload and then reused; the chunked upload methods attach
        /// their completion handlers to this one shared object.
        /// </summary>
        private RestFileUpload _restFileUpload;
        #endregion

        #region RestSharp

        /// <summary>
        /// Created lazily by getRestSharpClient; its base URL is fixed when it is first built, so a
        /// later change to UseSSL does not change the scheme it uses.
        /// </summary>
        private RestClient _restClient;

        #endregion

    
        /// <summary>
        /// Needed by getRestUrl, generateSecurityToken, GetProjects and SendEmail, which read its
        /// host name, Secure flag or user name.
        /// </summary>
        private HostConfig _hostConfig;
        /// <summary>
        /// Cached sign-in token for the SOAP header calls; it is generated on first use by
        /// GetProjects or SendEmail and then reused for the rest of the instance's life.
        /// </summary>
        private string _securityToken;
        private string _processorName;
        /// <summary>
        /// Derived in each constructor from the processor name; RetrieveSuitableTasks passes it to
        /// the project-system filter.
        /// </summary>
        private readonly TaskManagerConsts.TaskServerProcessingTypes _taskServerType;
        private readonly string _myServerName = Environment.MachineName;

        /// <summary>
        /// Task configuration. The HostConfig constructor reads it with TaskConfiguration.Read, and
        /// the other constructor passes it by reference to checkForceFips.
        /// </summary>
        private TaskConfiguration _config;
        private IServerSettings _serverSettingsMgr;
        private IMetadataMapping _metadataMapping;

        /// <summary>
        /// Number of uploads still in flight. The async upload methods increment it, and the cancel
        /// and completion handlers decrement it; every change happens inside lock(this).
        /// </summary>
        private int _activeUploads = 0;
        
        #endregion

        #region properties

        /// <summary>
        /// Fixed at OnPremise for this manager, whichever server it talks to.
        /// </summary>
        public TaskManagerConsts.TaskServerLocation TaskServerLocation
        {
            get { return TaskManagerConsts.TaskServerLocation.OnPremise; }
        }

        public string CentralServer
        {
            get { return _server; }
        }

        public string ProcessorName
        {
            get { return _processorName; }
        }

        /// <summary>
        /// Exposes the exception counter kept by the base class; nothing in this class changes it.
        /// </summary>
        public int RecentExceptions
        {
            get { return _recentExceptions; }
        }

        /// <summary>
        /// Read without a lock, so a caller may see a count that is about to change as uploads
        /// finish.
        /// </summary>
        public int ActiveUploads
        {
            get { return _activeUploads; }
        }

        public TaskManagerConsts.TaskServerProcessingTypes TaskServerType
        {
            get { return _taskServerType; }
        }

        /// <summary>
        /// Set by the constructors from the host config (false when none is found).
        /// getRestSharpClient, GetProjects, GetProjectFilters, ServerSettings and MetadataMapping
        /// all read it.
        /// </summary>
        public bool UseSSL { get; set; }

        public string ServerName
        {
            get { return _myServerName; }
        }

        public IServerSettings GetSettingsMgr()
        {
            return _serverSettingsMgr;
        }

        public IMetadataMapping GetMetadataMappingMgr()
        {
            return _metadataMapping;
        }

        public TaskConfiguration TaskConfig
        {
            get { return _config; }
        }

        #endregion

        #region membership

        /// <summary>
        /// Used when no HostConfig matched the server name. It resolves the host, builds the SOAP
        /// and optional REST clients, then sets up FIPS, the token and the helpers. With
        /// needsRestSharp false, no REST client is built here; later REST calls still create one
        /// lazily from _server.
        /// </summary>
        private TaskManager(string centralServer, string processorName, bool needsRestSharp = true)
        {
            _server = centralServer;
            _processorName = processorName;

            // Compares the processor name case-insensitively with two enum names. For example,
            // "clarityCloudTaskServer" maps to the cloud type; any other name, including an empty
            // one, maps to ClarityRevitTaskServer.
            if (_processorName.ToLower() == TaskManagerConsts.TaskServerProcessingTypes.ClarityCloudTaskServer.ToString().ToLower()) _taskServerType = TaskManagerConsts.TaskServerProcessingTypes.ClarityCloudTaskServer;
            else if (_processorName.ToLower() == TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer.ToString().ToLower()) _taskServerType = TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer;
            else _taskServerType = TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer;

            // Tries a second lookup by server name. If it succeeds, the SOAP and upload clients
            // use the config's HostName and Secure flag instead of the raw name.
            var hostConfig = HostConfig.GetHostConfig(centralServer, (m) => _log.Info(m));

            var hostName = centralServer;

            if (hostConfig != null)
            {
                _log.Info("Found matching host: " + hostConfig.HostName);
                _soapService = ClientFactory.CreateTasks(hostConfig.HostName, hostConfig.Secure);
                hostName = hostConfig.HostName;
                if (needsRestSharp)
                {
                    // Passes the SSL flag explicitly, because UseSSL has not been set yet at this
                    // point.
                    getRestFileUpload(hostName, hostConfig.Secure);
                }
            }
            else
            {
                _log.Info("NOTE: did not find matching HostConfig for " + centralServer);
                // Without a config, the SOAP and upload clients fall back to plain, non-secure
                // connections to the given name.
                _soapService = ClientFactory.CreateTasks(centralServer, false);
                if (needsRestSharp)
                {
                    getRestFileUpload(centralServer, false);
                }
            }

            // UseSSL has to be set before getRestSharpClient runs, because the REST base URL takes
            // its scheme from UseSSL at creation time.
            UseSSL = false;
            if (hostConfig != null) UseSSL = hostConfig.Secure;

            if (needsRestSharp)
            {
                getRestSharpClient(hostName);
            }
       
            if (_fipsManager  == null)
            {
                _fipsManager = new FIPSManager();
            }
            // _config is passed by reference, so checkForceFips can replace it while also
            // producing the HostConfig used later for sign-in and REST URLs.
            _hostConfig = _fipsManager.checkForceFips(centralServer, ref _config);

            // This service token is shared by every retried SOAP call made by this instance.
            _token = SecurityHelper.GenerateServiceToken();
            // Passes generateSecurityToken as a delegate, so the settings manager can sign in
            // later on demand using this instance's host config.
            _serverSettingsMgr = new ServerSettings(_server, UseSSL, _hostConfig, _fipsManager, this.generateSecurityToken);
            _metadataMapping = new MetadataMapping(_server, UseSSL);

            _log.Debug("Token: " + _token);

            // Subscribed last, after every client and helper exists, so a completion event sees a
            // fully built instance.
            _soapService.UploadFileCompleted += _service_UploadFileCompleted;

        }

        /// <summary>
        /// Used when a HostConfig is known. The host name and Secure flag come directly from the
        /// config. FIPS is set up from the server manifest before the local TaskConfiguration is
        /// read. The REST clients are not built here; they are created lazily from _server and
        /// UseSSL on first use.
        /// </summary>
        private TaskManager(HostConfig config, string processorName)
        {

            _server = config.HostName;
            _processorName = processorName;

            if (_processorName.ToLower() == TaskManagerConsts.TaskServerProcessingTypes.ClarityCloudTaskServer.ToString().ToLower()) _taskServerType = TaskManagerConsts.TaskServerProcessingTypes.ClarityCloudTaskServer;
            else if (_processorName.ToLower() == TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer.ToString().ToLower()) _taskServerType = TaskManagerConsts.TaskServerProcessingTypes.ClarityWindowsTaskServer;
            else _taskServerType = TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer;

            // Uses the config's Secure flag for the SOAP client, matching the UseSSL value set a
            // few lines below.
            _soapService = ClientFactory.CreateTasks(config.HostName, config.Secure);

            if (_fipsManager  == null)
            {
                _fipsManager = new FIPSManager();
            }
            // Sets up FIPS before the token and the helpers are created, so both see the
            // manifest's setting.
            _fipsManager.setupFIPSFromServerManifest(_server, config);

            _config = TaskConfiguration.Read();

            _token = SecurityHelper.GenerateServiceToken();
            _log.Debug("Token: " + _token);

            _hostConfig = config;
            // UseSSL is set before any REST client exists, so a lazily created client later gets
            // the matching scheme.
            UseSSL = config.Secure;

            _serverSettingsMgr = new ServerSettings(_server, UseSSL, _hostConfig, _fipsManager, this.generateSecurityToken);
            _metadataMapping = new MetadataMapping(_server, UseSSL);

            _soapService.UploadFileCompleted += _service_UploadFileCompleted;

        }

        /// <summary>
        /// Builds a manager directly from a known config and processor name, with no lookup.
        /// </summary>
        public static TaskManager GetTaskManager(HostConfig hc, string processorName)
        {
            return new TaskManager(hc, processorName);
        }
        /// <summary>
        /// Looks up a config for the server and falls back to the name-only constructor when there
        /// is none. In both cases the processor name is the ClarityRevitTaskServer name, so the
        /// processing type always resolves to that type.
        /// </summary>
        public static TaskManager GetTaskManager(string serverName, Action<string> log = null)
        {
            var hostConfig = HostConfig.GetHostConfig(serverName, (m) => _log.Info(m));
            // A found config goes to the HostConfig constructor, which reads TaskConfiguration and
            // sets up FIPS from the manifest.
            if (hostConfig != null)
                return new TaskManager(hostConfig, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer.ToString());

            var msg = string.Format("Unable to find Task Configuration with matching hostname: {0} to create TaskManager.", serverName);
            if (log != null)
                log(msg);

            // The optional log callback hears about the failed lookup before the fallback manager
            // is built.
            return new TaskManager(serverName, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer.ToString());
        }

        /// <summary>
        /// Builds a HostConfig straight from the name and SSL flag instead of looking one up, so
        /// this overload returns through the HostConfig constructor.
        /// </summary>
        public static TaskManager GetTaskManager(string serverName, bool UseSSL, Action<string> log = null)
        {
            var hostConfig = new HostConfig { HostName = serverName, Secure = UseSSL };
            if (hostConfig != null)
                return new TaskManager(hostConfig, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer.ToString());

            var msg = string.Format("Unable to find Task Configuration with matching hostname: {0} to create TaskManager.", serverName);
            if (log != null)
                log(msg);

            return new TaskManager(serverName, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer.ToString());
        }

        /// <summary>
        /// Same lookup-or-fallback flow as the two-argument overload, but with a caller-chosen
        /// processor name. It also writes the failed-lookup message to Trace.
        /// </summary>
        public static TaskManager GetTaskManager(string serverName, string processorName, Action<string> log = null)
        {
            var hostConfig = HostConfig.GetHostConfig(serverName, (m) => _log.Info(m));
            if (hostConfig != null)
                return new TaskManager(hostConfig, processorName);

            var msg = string.Format("Unable to find Task Configuration with matching hostname: {0} to create TaskManager.", serverName);
            // Reports the failed lookup through Trace as well as through the optional callback.
            Trace.WriteLine(msg);

            if (log != null)
                log(msg);

            return new TaskManager(serverName, processorName);
        }

        /// <summary>
        /// Lazy factory for the shared RestSharp client. Only the first call decides the host, so a
        /// later call with a different host name still returns the first client.
        /// </summary>
        private RestClient getRestSharpClient(string hostName = "")
        {
            // Returns the cached client, so every REST call from this instance goes to one base
            // URL.
            if (_restClient != null)
                return _restClient;

            string host = hostName;
            if (String.IsNullOrEmpty(host))
                host = _server;

            _restClient = new RestClient($"http{(UseSSL ? "s" : "")}://{host}/CentralServerWebServices");
            return _restClient;
        }

        /// <summary>
        /// Lazy factory for the chunked-upload client. As with the RestSharp client, the host and
        /// SSL values of the first call are kept for the rest of the instance's life.
        /// </summary>
        private RestFileUpload getRestFileUpload(string hostName = "", bool? ssl = null)
        {
            if (_restFileUpload != null)
                return _restFileUpload;

            string host = hostName;
            bool useSecure = UseSSL;
            // A null ssl means "use UseSSL"; an explicit value overrides it, which the first
            // constructor needs before UseSSL is set.
            if (ssl != null)
                useSecure = (bool)ssl;

            if (String.IsNullOrEmpty(host))
                host = _server;
            
            // Cached so that the handlers attached in UploadFilesInChunksAsync stay on one object
            // across files.
            _restFileUpload = new RestFileUpload(host, useSecure);
            return _restFileUpload;
        }


        /// <summary>
        /// Posts a registration record for this machine and processor, with plugins, versions,
        /// office, time zone and environment details, as JSON. The server may answer 200 or 201;
        /// any other status is only logged, so callers get no error signal.
        /// </summary>
        public void Register(string clarityVersion, string updateVersion, TaskConfiguration config, List<Plugin> plugins)
        {

            // A null config is replaced with defaults, so addOtherTaskServerInfo can read its
            // properties without a null check.
            if (config == null) config = new TaskConfiguration();
            _log.Info("About to register " + _myServerName + "/" + _processorName + " onto " + _server);
            if (plugins != null)
                _log.Info(string.Format("Registering {0} plugins", plugins.Count));

            var serverInfo = new TaskServerRegistration(_myServerName, _processorName);
            serverInfo.Plugins = plugins;
            serverInfo.ClarityVersion = clarityVersion;
            serverInfo.UpdateVersion = updateVersion;
            serverInfo.Office = config.Office;
            serverInfo.TimeZone = TimeZone.CurrentTimeZone.ToString();
            // Fills in drive, memory, version and login details. Failures in that step are caught
            // inside it, so registration still goes ahead with partial data.
            addOtherTaskServerInfo(serverInfo, config);

            var restTest = new RestRequest("/REST/TaskServer", Method.POST);
            // Each REST request gets a new service token, separate from the _token used for SOAP
            // calls.
            restTest.AddHeader("Token", SecurityHelper.GenerateServiceToken());

         
            restTest.RequestFormat = DataFormat.Json;

            restTest.AddJsonBody(serverInfo);
            var response = getRestSharpClient().Execute(restTest);
            // Both OK and Created count as success, since the server may either update or create
            // the record.
            if ((response.StatusCode != HttpStatusCode.OK) && (response.StatusCode != HttpStatusCode.Created))
            {
                _log.Error("Error when attempting to Post a TaskServer: " + response.StatusCode.ToString() + ": " + response.Content);

                // The extra details are logged only when a transport-level exception exists, not
                // for a plain error status.
                if (response.ErrorException != null)
                {
                    _log.Error("Error Exception:", response.ErrorException);
                    _log.Error("Server: " + response.Server);
                    _log.Error("Client Base: " + getRestSharpClient().BaseHost);
                    _log.Error("Client Base: " + getRestSharpClient().BaseUrl);
                    _log.Error("Request: " + response.Request.Resource);
                    var bodyJson = JsonConvert.SerializeObject(serverInfo);
                    _log.Error("Body Size:" + bodyJson.Length);
                    _log.Error("Body: " + JsonConvert.SerializeObject(serverInfo));
                }
            }
            else
            {
                _log.Info("Task Server Register: " + response.StatusDescription);
            }
        }

        /// <summary>
        /// Sends a status string for this machine and processor through the retried SOAP call and
        /// discards the result.
        /// </summary>
        public void UpdateTaskServerStatus(string status)
        {
            var wrapper = new TaskManagerConsts.FourStrings<WebTask>(_soapService.UpdateTaskServerStatus);
            attemptCallWithRetry(2, 100, wrapper, _token, _myServerName, _processorName, status);
        }

        /// <summary>
        /// Fetches this machine's registration by server and processor and returns its plugin list.
        /// It returns null when the registration is not found or no data comes back, and throws
        /// when the request fails or returns another status.
        /// </summary>
        public IList<Plugin> LookupRegistration()
        {
            var restTest = new RestRequest("/REST/TaskServer", Method.GET);
            restTest.AddHeader("Token", SecurityHelper.GenerateServiceToken());
            restTest.AddQueryParameter("server", _myServerName);
            restTest.AddQueryParameter("processor", _processorName);

            var response = getRestSharpClient().Execute<List<TaskServerRegistration>>(restTest);
            // ResponseStatus covers transport completion; HTTP status codes are checked separately
            // below.
            if (response.ResponseStatus != ResponseStatus.Completed)
            {
                _log.Error("LookupRegistration Error: " + response.ResponseStatus.ToString(), response.ErrorException);
                throw new ApplicationException("Unable to call LookupRegistration: " + response.ResponseStatus.ToString());
            }
            // A 404 means "not registered yet", which is treated as a normal outcome and returns
            // null rather than throwing.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                _log.Info("Task Server Registration Not Found for " + _myServerName + "/" + _processorName + ". May be ok." + response.Content);
                return null;
            }
            // Reached only for statuses other than 404; anything other than 200 throws.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                _log.Error("LookupRegistration Response: " + response.StatusCode.ToString());
                throw new ApplicationException("Unable to call LookupRegistration. " + response.StatusDescription);
            }

            // A successful response with an empty list also returns null, the same as a 404.
            if ((response.Data == null) || (response.Data.Count == 0))
            {
                _log.Warn("No data returned from LookupRegistration?");
                return null;
            }

            // When several records match, only the first one's plugins are used; the rest are only
            // warned about.
            if (response.Data.Count > 1)
                _log.Warn("More than one returned from LookupRegistration???");

            return response.Data.First().Plugins;

        }


        /// <summary>
        /// Returns tasks already assigned to this machine as on-premise Task wrappers, or null when
        /// there are none (never an empty list).
        /// </summary>
        public IList<Task> RetrieveMyTasks(bool allProcessorsOnServer = false)
        {
            var wrapper = new TaskManagerConsts.ThreeStringsGivesArray<WebTask>(_soapService.RequestMyTasks);
            // An empty processor string widens the query from this processor to all processors on
            // the machine.
            var results = attemptCallWithRetry(2, 100, wrapper, _token, Environment.MachineName, allProcessorsOnServer ? "" : _processorName) as WebTask[];

            if ((results == null) || (results.Length == 0)) return null;

            var retVal = new List<Task>();
            foreach (var t in results)
                retVal.Add(Task.CreateOnPremiseTask(t));
            return retVal;
        }

        /// <summary>
        /// Returns the server's office list; unlike most lookups here, it returns an empty array
        /// instead of null when nothing comes back.
        /// </summary>
        public string[] GetProjectOffices()
        {
            var wrapper = new TaskManagerConsts.GivesArray<string>(_soapService.GetProjectOffices);
            var results = attemptCallWithRetry(2, 100, wrapper, _token) as string[];

            // Null and empty results both become a new empty array, so callers can enumerate
            // without a null check.
            if ((results == null) || (results.Length == 0)) return new string[] { };

            return results;
        }

        /// <summary>
        /// Lists all projects through a separately created admin client, using a header with the
        /// host config's user name and a cached sign-in token. Exceptions are logged as warnings
        /// and rethrown.
        /// </summary>
        public Clarity.DistributedTasks.AdminService.WebProject[] GetProjects()
        {
            try { 
            
           
                var adminService = ClientFactory.CreateAdmin(_server, UseSSL);

                // Checked after the admin client is created but before any FIPS or token work,
                // because both need the host config.
                if (_hostConfig == null)
                    throw new SystemException("No HostConfig was supplied - needed for security purposes!");

                // FIPS is set up again from the manifest before signing in, so the token reflects
                // the current setting.
                _fipsManager.setupFIPSFromServerManifest(_server, _hostConfig);

                // Signs in only once; later calls reuse the cached token.
                if (String.IsNullOrEmpty(_securityToken))
                {
                    _securityToken = generateSecurityToken();
                }


                var t = new Clarity.DistributedTasks.AdminService.ClarityServiceHeader
                {
                    UserName = this._hostConfig.UserName,
                    MachineName = Environment.MachineName,
                    Token = _securityToken
                };

                // A null result becomes an empty array below, so callers never get null.
                var results = adminService.GetAllProjects(t);

                if (results == null) return new Clarity.DistributedTasks.AdminService.WebProject[] { };
                return results;
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the caller still sees the original exception.
                _log.Warn("Error retrieving projects", ex);
                throw;
            }
        }



        /// <summary>
        /// Fetches one task's detailed status, or null when the server returns nothing.
        /// </summary>
        public Task GetTaskStatusDetailed(int taskId)
        {
            var wrapper = new TaskManagerConsts.GetObjectById<WebTask>(_soapService.GetTaskStatusDetailed);
            var result = attemptCallWithRetry(2, 100, wrapper, _token, taskId) as WebTask;

            return result != null ? Task.CreateOnPremiseTask(result) : null;
        }

        /// <summary>
        /// Looks up the post action for a task and wraps it, or returns null when there is none.
        /// </summary>
        public TaskPostAction GetTaskPostAction(int taskId)
        {
            var wrapper = new TaskManagerConsts.LookupObjectById<WebTaskPostAction>(_soapService.LookupPostAction);
            var result = attemptCallWithRetry(2, 100, wrapper, _token, taskId) as WebTaskPostAction;

            return result != null ? new TaskPostAction(result) : null;
        }

        /// <summary>
        /// Retrieves Tasks that may be processed by this Task Manager
        /// </summary>
        /// <returns></returns>
        public ICollection<Task> RetrieveSuitableTasks(string projectSystemFilter = "", bool allowUpgrade = false)
        {
            // Fetches open tasks for this machine and processor, then keeps those that pass the
            // project-system version filter. It returns null when the server offers none.
            var ret = new List<Task>();
            var wrapper = new TaskManagerConsts.ThreeStringsGivesArray<WebTask>(_soapService.RequestTasks);
            // Uses the machine's name and this processor's name, so the server decides which tasks
            // fit this processor.
            var results = attemptCallWithRetry(2, 100, wrapper, _token, _myServerName, _processorName) as WebTask[];

            // Null is returned before filtering, so callers must handle null as well as an empty
            // collection.
            if ((results == null) || (results.Length == 0)) return null;


            
            // now I want to filter by the ProjectSystem type (Revit 2016/2017/2018/2019 where appropriate)
            var pstasks = results.Select(x => new TaskFiltering.ProjectSystemTask(x.Id, x.Scope.ToString(), x.ProjectSystem, x.TargetType, x.TypeName)).ToList();

            // If filtering fails, every fetched task is returned unfiltered rather than none.
            // Otherwise pstasks is narrowed in place through the ref parameter.
            if (TaskFiltering.FilterByProjectSystemVersion(projectSystemFilter, this._taskServerType, allowUpgrade, ref pstasks) == TaskFiltering.FilterResult.FilteringError)
            {
                foreach (var t in results)
                    ret.Add(Task.CreateOnPremiseTask(t));
                return ret;
            }
            _log?.Debug("Filtering returned "+pstasks.Count+" available tasks");
            // Maps each kept id back to its WebTask. For example, fetched ids 5, 7 and 9 with a
            // filter that keeps only 7 give a single task for id 7.
            foreach (var pst in pstasks)
                ret.Add(Task.CreateOnPremiseTask(results.FirstOrDefault(x => x.Id == pst.Id)));

            return ret;
        }

        /// <summary>
        /// Same fetch-and-filter flow as RetrieveSuitableTasks, but it also sends a security
        /// context name and the current Windows user. It uses a longer retry delay (1000 instead of
        /// 100).
        /// </summary>
        public ICollection<Task> RetrieveSuitableTaskWithSecurityContext(string projectSystemFilter, bool allowUpgrade, string securityContextName)
        {
            var ret = new List<Task>();
            var userName = Environment.UserDomainName + "\\" + Environment.UserName;
            var wrapper = new TaskManagerConsts.FiveStringsGivesArray<WebTask>(_soapService.RequestTasksWithSecurityContext);
            // The server is given the context name and user, so the tasks it returns can depend on
            // that identity.
            var results = attemptCallWithRetry(2, 1000, wrapper, _token, _myServerName, _processorName, securityContextName, userName) as WebTask[];

            if ((results == null) || (results.Length == 0)) return null;


            
            // now I want to filter by the ProjectSystem type (Revit 2016/2017/2018/2019 where appropriate)
            var pstasks = results.Select(x => new TaskFiltering.ProjectSystemTask(x.Id, x.Scope.ToString(), x.ProjectSystem, x.TargetType, x.TypeName)).ToList();

            // A filter error again falls back to returning all fetched tasks unfiltered.
            if (TaskFiltering.FilterByProjectSystemVersion(projectSystemFilter, this._taskServerType, allowUpgrade, ref pstasks) == TaskFiltering.FilterResult.FilteringError)
            {
                foreach (var t in results)
                    ret.Add(Task.CreateOnPremiseTask(t));
                return ret;
            }
            _log?.Debug("Filtering returned "+pstasks.Count+" available tasks");
            foreach (var pst in pstasks)
                ret.Add(Task.CreateOnPremiseTask(results.FirstOrDefault(x => x.Id == pst.Id)));

            return ret;
        }

        /// <summary>
        /// Asks the server to claim the given tasks for this process and journal file. It returns
        /// the claimed subset in the order of the server's id list, or null when nothing was
        /// claimed. A null input throws.
        /// </summary>
        public ICollection<Task> ClaimTasks2(ICollection<Task> tasksToClaim, int processId, string journalFile)
        {
            if (tasksToClaim == null) throw new ArgumentNullException("tasksToClaim");
            // Only ids are sent; the Task objects returned come from the caller's own collection.
            var ids = tasksToClaim.Select(t => t.Id).ToArray();

            var wrapper = new TaskManagerConsts.OddballSignature2<int[]>(_soapService.ClaimTasks2);
            var claimedIds = attemptCallWithRetry(2, 100, wrapper, _token, _myServerName, _processorName, processId, journalFile, ids) as int[];

            // Null or empty claim results give null, not an empty list.
            if ((claimedIds == null) || (claimedIds.Length == 0)) return null;

            var result = new List<Task>();

            // Ids the caller never offered are logged and skipped. For example, offered 1 and 2
            // with claimed 2 and 3 gives just the task with id 2.
            foreach (var id in claimedIds)
            {
                var t = tasksToClaim.FirstOrDefault(task => task.Id == id);
                if (t == null)
                {
                    _log.Error("Error - received a task that wasn't claimed? Id=" + id);
                    continue;
                }
                result.Add(t);
            }

            // If every returned id was unknown, the result is null rather than an empty list.
            return result.Count > 0 ? result : null;
        }

        /// <summary>
        /// The Set… and Reset methods share one pattern: unwrap the on-premise WebTask, call the
        /// SOAP method through the retry helper, and cast the result to bool. Some send the whole
        /// task and others only its id.
        /// </summary>
        public bool SetTaskInProgress(Task t)
        {
            var wrapt = t.GetInternalOnPremiseTask();
            var wrapper = new TaskManagerConsts.OneStringAndObject<WebTask>(_soapService.SetTaskInProgress);
            return (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt);
        }

        public bool SetTaskCompleted(Task t)
        {
            var wrapt = t.GetInternalOnPremiseTask();
            var wrapper = new TaskManagerConsts.OneStringAndObject<WebTask>(_soapService.SetTaskCompleted);
            return (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt);
        }

        /// <summary>
        /// Skipped, reset and killed send only the task id; in-progress, completed and errored send
        /// the whole WebTask.
        /// </summary>
        public bool SetTaskSkipped(Task t)
        {
            var wrapt = t.GetInternalOnPremiseTask();
            var wrapper = new TaskManagerConsts.StringAndIdBoolRet<WebTask>(_soapService.SetTaskSkipped);
            return (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt.Id);
        }

        public bool SetTaskInErrored(Task t)
        {
            var wrapt = t.GetInternalOnPremiseTask();
            var wrapper = new TaskManagerConsts.OneStringAndObject<WebTask>(_soapService.SetTaskErrored);
            return (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt);
        }

        public bool ResetTaskToNew(Task t)
        {
            var wrapt = t.GetInternalOnPremiseTask();
            var wrapper = new TaskManagerConsts.StringAndIdBoolRet<WebTask>(_soapService.ResetTaskToNew);
            return (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt.Id);
        }

        public bool SetTaskKilled(Task t)
        {
            var wrapt = t.GetInternalOnPremiseTask();
            var wrapper = new TaskManagerConsts.StringAndIdBoolRet<WebTask>(_soapService.SetTaskKilled);
            return (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt.Id);
        }

        #endregion 

        /// <summary>
        /// Reports completion through the newer cloud-task method, passing the completion time and
        /// the work item serialized as JSON.
        /// </summary>
        public bool SetDesignAutomationTaskCompleted(Task t, WorkItemTransform wit)
        {
            // call the new soap service method... with the serialization of the output workitem as a string
            var wrapper = new TaskManagerConsts.OneStringAndObjectCloudTask<WebTask>(_soapService.SetCloudTaskCompleted);

            var wrapt = t.GetInternalOnPremiseTask();
            var result = false;
            try
            {
                // Any exception from the newer call sends control to the catch below. The legacy
                // SetTaskCompleted result is then returned instead.
                result = (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt, wit.getTimeCompleted(), JsonConvert.SerializeObject(wit));
            }
            catch (Exception)
            {
                
                // The fallback drops the work-item JSON and completion time; only the plain task
                // state is sent.
                _log.Info("Missing method: SetCloudTaskCompleted.  Reverting to legacy SetTaskCompleted.");
                return SetTaskCompleted(t);
            }
         
            return result;
        }


        /// <summary>
        /// Errored counterpart of SetDesignAutomationTaskCompleted, with the same JSON payload and
        /// the same fallback.
        /// </summary>
        public bool SetDesignAutomationTaskErrored(Task t, WorkItemTransform wit)
        {
            // call the new soap service method... with the sersialization of the output workitem as a string

            var wrapper = new TaskManagerConsts.OneStringAndObjectCloudTask<WebTask>(_soapService.SetCloudTaskErrored);

            var wrapt = t.GetInternalOnPremiseTask();
            var result = false;
            try
            {
                result = (bool)attemptCallWithRetry(2, 100, wrapper, _token, wrapt, wit.getTimeCompleted(), JsonConvert.SerializeObject(wit));
            }
            catch
            {
                // Any failure of the newer call falls back to SetTaskInErrored and returns its
                // result.
                _log.Info("Missing method: SetCloudTaskInErrored.  Reverting to legacy SetTaskInErrored.");
                return SetTaskInErrored(t);
            }

            return result;
        }

       

        /// <summary>
        /// Returns the list of disabled post-task action names, or null when the request is not
        /// successful.
        /// </summary>
        public IList<string> GetDisabledPostTaskActions()
        {
            var restTest = new RestRequest("/REST/TaskServer/DisabledPostTaskActions", Method.GET);
            restTest.AddHeader("Token",SecurityHelper.GenerateServiceToken());
            var response = getRestSharpClient().Execute<List<string>>(restTest);
            // IsSuccessful covers both transport completion and a successful status, so either
            // kind of failure returns null.
            if (!response.IsSuccessful)
            {
                _log.Error("Unable to retrieve disabled post task actions from host? " + response.StatusCode + " / " + response.ErrorException);
                return null;
            }
            return response.Data;
        }


        /// <summary>
        /// Looks up this machine's own task-server id with a GET, then posts the alert to that id's
        /// alert endpoint. It needs the machine to be registered first.
        /// </summary>
        public void SendTaskServerAlert(TaskServerAlert alert)
        {
            var restTest = new RestRequest("/REST/TaskServer", Method.GET);
            restTest.AddHeader("Token", SecurityHelper.GenerateServiceToken());
            restTest.AddQueryParameter("server", _myServerName);
            restTest.AddQueryParameter("processor", _processorName);

            restTest.RequestFormat = DataFormat.Json;

            var response = getRestSharpClient().Execute<List<TaskServerBasicInfo>>(restTest);

            // A failed lookup is only logged and the alert is dropped without an exception.
            if (!response.IsSuccessful)
            {
                _log.Error("Unable to retrieve myself as a Task Server Entry? " + response.StatusCode + " / " + response.ErrorException);
                return;
            }
            // A successful lookup with no records means the machine is not registered, and this
            // throws.
            if ((response.Data == null) || (response.Data.Count == 0))
            {
                throw new ApplicationException("Empty task server data returned? Am I not registered?");
            }
            var id = response.Data.First().Id;
            // A non-positive id is treated as invalid, so the alert is never posted to a bad
            // address.
            if (id <= 0)
            {
                throw new ApplicationException("Error retrieving task server id?");
            }

            // The alert status is only logged; a failed post does not throw.
            var restTest2 = new RestRequest("/REST/TaskServer/" + id + "/alert", Method.POST);
            restTest2.AddJsonBody(alert);
            restTest2.AddHeader("Token", SecurityHelper.GenerateServiceToken());

            var response2 = getRestSharpClient().Execute(restTest2);
            _log.Info("Sent task server alert to host. Result: " + response2.StatusCode);
            }

        /// <summary>
        /// Posts the output root folder for a task as a small JSON object.
        /// </summary>
        public void SendOutputFolderRoot(int taskId, string folder)
        {
            var restTest = new RestRequest($"/REST/Task/{taskId}/outputrootfolder", Method.POST);
            // JsonConvert.ToString quotes and escapes the folder as a JSON string literal; the
            // single quotes around the property name are then turned into double quotes.
            string body = ("{ 'OutputRootFolder':" + JsonConvert.ToString(folder) + "}").Replace('\'', '"');
            restTest.AddJsonBody(body);
            restTest.AddHeader("Token", SecurityHelper.GenerateServiceToken());

            var response = getRestSharpClient().Execute(restTest);
            _log.Info($"Sent task {taskId} output root folder {folder} to host. Result: " + response.StatusCode);
        }


        #region uploading

        /// <summary>
        /// Clears a remote upload folder. The relative path must be non-empty, and the destination
        /// must map in convertDestination.
        /// </summary>
        public void CleanUploadLocation(UploadDestinationEnum destination, string folderRelativePath)
        {
            if (String.IsNullOrEmpty(folderRelativePath)) throw new ArgumentException("Empty or null folder path", "folderRelativePath");
            var fileDestination = convertDestination(destination);
            var wrapper = new TaskManagerConsts.CleanFolderDelegate(_soapService.CleanFileFolder);
            attemptCallWithRetry(2, 1000, wrapper, _token, fileDestination, folderRelativePath);
        }

        /// <summary>
        /// Uploads files one by one through SOAP. All paths are checked first, so a missing file
        /// stops the call before any upload starts.
        /// </summary>
        void IUploadOnPrem.UploadFiles(UploadDestinationEnum destination, string[] filenames, string targetPathName)
        {
            if (targetPathName == null) throw new ArgumentNullException("targetRelativePath");
            if (filenames == null) throw new ArgumentNullException("filenames");
            if (Path.IsPathRooted(targetPathName)) throw new ArgumentException("targetRelativePath may not be absolute path'd");

            // Every file is checked before the first upload, so a bad entry late in the array
            // cannot leave a partial upload.
            foreach (var s in filenames)
            {
                if (s == null) throw new ArgumentNullException("filename");
                if (!File.Exists(s)) throw new ArgumentException("File: " + s + " does not exist!");
            }

            var fileDestination = convertDestination(destination);
            var wrapper = new TaskManagerConsts.FileUploadDelegate(_soapService.UploadFile);
            foreach (var file in filenames)
            {
                _log.Info("Uploading File: " + file);
                // Reads each whole file into memory, so memory use grows with the largest file.
                var bytes = File.ReadAllBytes(file);
                if (_log.IsDebugEnabled) _log.Debug("File Size: " + bytes.Length);
                // The remote name is the relative target plus the local file name. For example,
                // target "proj\out" and file "C:\tmp\model.bin" give "proj\out\model.bin".
                var parts = Path.Combine(targetPathName, Path.GetFileName(file));
                // Uploads use 5 and 2000 as retry settings, larger than the 2 and 100 used by the
                // status calls.
                attemptCallWithRetry(5, 2000, wrapper, _token, fileDestination, bytes, parts);
            }
        }

        /// <summary>
        /// Starts a separate AsyncFileUploadAction for each file and returns without waiting. Each
        /// started upload adds one to _activeUploads; the matching decrement comes from the cancel
        /// or completion handlers.
        /// </summary>
        void IUploadOnPrem.UploadFilesAsync(UploadDestinationEnum destination, string[] filenames, string targetPathName)
        {
            if (targetPathName == null) throw new ArgumentNullException("targetRelativePath");
            if (filenames == null) throw new ArgumentNullException("filenames");
            if (Path.IsPathRooted(targetPathName)) throw new ArgumentException("targetRelativePath may not be absolute path'd");

            foreach (var s in filenames)
            {
                if (s == null) throw new ArgumentNullException("filename");
                if (!File.Exists(s)) throw new ArgumentException("File: " + s + " does not exist!");
            }

            var fileDestination = convertDestination(destination);

            var service = _soapService;

            foreach (var file in filenames)
            {
                var fi = new FileInfo(file);
                _log.Info("Uploading File: " + file +" (Size: "+fi.Length+")");
              
                var parts = Path.Combine(targetPathName, Path.GetFileName(file));
                // Each action gets the shared SOAP client plus its own file, destination and
                // remote name.
                var action = new AsyncFileUploadAction(5, 2000, service, file, fileDestination,  parts);
                action.OnCancelDownload += action_OnCancelDownload;
                action.Start();
                // The counter is raised under the same lock the handlers use to lower it, so the
                // count stays consistent across threads.
                lock (this)
                {
                    _activeUploads++;
                }
            }

        }

        /// <summary>
        /// Same validation and naming as UploadFiles, but the bytes go through the chunked REST
        /// uploader wrapped in the same retry helper.
        /// </summary>
        void IUploadOnPrem.UploadFilesInChunks(UploadDestinationEnum destination, string[] filenames, string targetPathName)
        {
            if (targetPathName == null) throw new ArgumentNullException("targetRelativePath");
            if (filenames == null) throw new ArgumentNullException("filenames");
            if (Path.IsPathRooted(targetPathName)) throw new ArgumentException("targetRelativePath may not be absolute path'd");

            foreach (var s in filenames)
            {
                if (s == null) throw new ArgumentNullException("filename");
                if (!File.Exists(s)) throw new ArgumentException("File: " + s + " does not exist!");
            }
            var fileDestination = convertDestination(destination);
            // Wraps the shared lazily created uploader, so its host and SSL setting come from its
            // first creation.
            var wrapper = new TaskManagerConsts.FileUploadDelegate( getRestFileUpload().UploadFile);
            foreach (var file in filenames)
            {
                _log.Info("Uploading File: " + file);
                var bytes = File.ReadAllBytes(file);
                if (_log.IsDebugEnabled) _log.Debug("File Size: " + bytes.Length);
                var parts = Path.Combine(targetPathName, Path.GetFileName(file));
                attemptCallWithRetry(5, 2000, wrapper, _token, fileDestination, bytes, parts);
            }
        }

        /// <summary>
        /// Starts a chunked REST upload for each file without waiting. Each file gets its own new
        /// service token, and each start adds one to _activeUploads.
        /// </summary>
        void IUploadOnPrem.UploadFilesInChunksAsync(UploadDestinationEnum destination, string[] filenames, string targetPathName)
        {
            if (targetPathName == null) throw new ArgumentNullException("targetRelativePath");
            if (filenames == null) throw new ArgumentNullException("filenames");
            if (Path.IsPathRooted(targetPathName)) throw new ArgumentException("targetRelativePath may not be absolute path'd");

            foreach (var s in filenames)
            {
                if (s == null) throw new ArgumentNullException("filename");
                if (!File.Exists(s)) throw new ArgumentException("File: " + s + " does not exist!");
            }

            var fileDestination = convertDestination(destination);

            foreach (var file in filenames)
            {
                var fi = new FileInfo(file);
                _log.Info("Uploading File: " + file +" (Size: "+fi.Length+")");
                var bytes = File.ReadAllBytes(file);
                var parts = Path.Combine(targetPathName, Path.GetFileName(file));

                // Uses a new token per file instead of _token.
                var token = SecurityHelper.GenerateServiceToken();

                // Removing the handlers and adding them back keeps exactly one subscription on the
                // shared uploader. Without the removal, three files would attach each handler
                // three times and lower the counter three times per completion.
                lock (this)
                {
                    _activeUploads++;
                    getRestFileUpload().OnCompletedUpload -= _restFileUpload_OnCompletedUpload;
                    getRestFileUpload().OnFailedUpload -= _restFileUpload_OnFailedUpload;
                    getRestFileUpload().OnCompletedUpload += _restFileUpload_OnCompletedUpload;
                    getRestFileUpload().OnFailedUpload += _restFileUpload_OnFailedUpload;
                }

                // Started outside the lock, so other threads can update the counter while the
                // upload begins.
                getRestFileUpload().UploadFileAsync(token, fileDestination, bytes, parts);
            }
        }

        #endregion uploading

        /// <summary>
        /// Returns the FIPS setting, and throws if none has been determined.
        /// </summary>
        public bool GetFIPSEncryption()
        {
            if (!_fipsManager.FIPSEncryptionHasValue) throw new ApplicationException("No fips encryption set!");
            return _fipsManager.FIPSEncryptionValue;
        }

        #region event handlers
        /// <summary>
        /// Runs when an async SOAP upload action is cancelled, and lowers the in-flight count under
        /// the shared lock.
        /// </summary>
        private void action_OnCancelDownload(object sender, EventArgs e)
        {
            lock (this)
            {
                _activeUploads -= 1;
            }
        }
        #endregion

        /// <summary>
        /// Converts log entries to web log records and sends them in one retried call. logEntries
        /// must not be null. The asynch flag picks the async SOAP method instead of the blocking
        /// one.
        /// </summary>
        public void SendTaskLogs(int taskId, List<TaskEventLogEntry> logEntries, bool asynch)
        {
            var taskLogs = new List<WebTaskEventLog>();

            // Keeps each entry's timestamp and message in their original order.
            foreach (var entry in logEntries)
            {
                taskLogs.Add(new WebTaskEventLog { DateCreated = entry.TimeStamp, LogEntry = entry.Message });
            }

            TaskManagerConsts.OneStringOneIntOneArray<TaskService.WebTaskEventLog> wrapper = null;
            // Only the SOAP method differs between the two branches; the retry settings (3, 500)
            // are the same for both.
            if (asynch)
            {
                wrapper = new TaskManagerConsts.OneStringOneIntOneArray<TaskService.WebTaskEventLog>(_soapService.LogTaskActionAsync);
            }
            else
            {
                wrapper = new TaskManagerConsts.OneStringOneIntOneArray<TaskService.WebTaskEventLog>(_soapService.LogTaskAction);
            }
            attemptCallWithRetry(3, 500, wrapper, _token, taskId, taskLogs.ToArray());
        }

        /// <summary>
        /// Single-entry form of SendTaskLogs, sent as a one-element array.
        /// </summary>
        public void SendTaskLog(int taskId, TaskEventLogEntry entry, bool asynch)
        {

            var taskLogs = new List<WebTaskEventLog> { new WebTaskEventLog { DateCreated = entry.TimeStamp, LogEntry = entry.Message } };

            TaskManagerConsts.OneStringOneIntOneArray<TaskService.WebTaskEventLog> wrapper = null;
            if (asynch)
            {
                wrapper = new TaskManagerConsts.OneStringOneIntOneArray<TaskService.WebTaskEventLog>(_soapService.LogTaskActionAsync);
            }
            else
            {
                wrapper = new TaskManagerConsts.OneStringOneIntOneArray<TaskService.WebTaskEventLog>(_soapService.LogTaskAction);
            }
            attemptCallWithRetry(3, 500, wrapper, _token, taskId, taskLogs.ToArray());
        }

        /// <summary>
        /// Sends one timing metric measured in seconds. Any error is only logged and not thrown.
        /// </summary>
        public void SendModelPerformance(string modelId, string user, string revitVersion, string operation, string accelerator, TimeSpan span, DateTime start, long fileSize, string clarityProjectId)
        {
            try
            {
                // The TimeSpan becomes float seconds; for example 90.5 seconds is sent as 90.5.
                var task = SendMetricsUsingRest(modelId, user, revitVersion, operation, accelerator, (float)span.TotalSeconds, start, fileSize, clarityProjectId, "Revit");

                // The request has already finished inside SendMetricsUsingRest, so Result does not
                // block here.
                if (!task.Result.IsSuccessStatusCode)
                {
                    _log.Error("Http Error while sending Model Performance Data: " + task.Result.StatusCode, task.Exception);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Error sending Model Performance Data", ex);
            }

        }

        /// <summary>
        /// Wraps one name and value into one-element arrays for the array overload.
        /// </summary>
        private Task<HttpResponseMessage> SendMetricsUsingRest(string modelId, string user, string revitVersion, string operation, string accelerator, float val, DateTime start, long fileSize, string clarityProjectId, string sourceApplication = "Revit")
        {
            return this.SendMetricsUsingRest(modelId, user, revitVersion, new string[] { operation }, accelerator, new float[] { val }, start, fileSize, clarityProjectId, sourceApplication);
        }
        /// <summary>
        /// Posts one metrics collection to the metric endpoint built from the host config and waits
        /// for the reply. operation[i] is paired with val[i], so val must be at least as long as
        /// operation.
        /// </summary>
        private Task<HttpResponseMessage> SendMetricsUsingRest(string modelId, string user, string revitVersion, string[] operation, string accelerator, float[] val, DateTime start, long fileSize, string clarityProjectId, string sourceApplication = "Revit")
        {

            var URL = getRestUrl("/REST/MetricCollection");

            var request = new HttpRequestMessage(HttpMethod.Post, URL);

            var ms = new List<NewMetricModel> { };
            // The loop follows operation's length; for example names {"a","b"} with values {1,2}
            // give two metrics, a=1 and b=2.
            for (int i = 0; i < operation.Length; i++)
            {
                ms.Add(new NewMetricModel
                {
                    Name = operation[i],
                    Value = val[i]
                });
            }


            string body = JsonConvert.SerializeObject(new MetricsCollection
            {
                RevitUsername = user,
                ModelIdentifier = modelId,
                RevitVersion = revitVersion,
                FromMachine = Environment.MachineName,
                Accelerator = accelerator,
                FileSize = fileSize,
                DateCreated = start,
                Metrics = ms,

                ClarityProjectExternalId = clarityProjectId,
                SourceApplication = sourceApplication

            });
            request.Content = new StringContent(body, Encoding.UTF8, "application/json");

            // Waits synchronously, so callers block until the server answers; errors surface when
            // Result is read.
            var task = _HttpClient.SendAsync(request);
            task.Wait();

            return task;

        }


        /// <summary>
        /// Same as the TimeSpan overload, except that the caller supplies the metric name and value
        /// directly.
        /// </summary>
        public void SendModelPerformance(string modelId, string user, string revitVersion, string metric, string accelerator, float val, DateTime start, long fileSize, string clarityProjectId)
        {
            try
            {
                var task = SendMetricsUsingRest(modelId, user, revitVersion, metric, accelerator, val, start, fileSize, clarityProjectId, "Revit");

                if (!task.Result.IsSuccessStatusCode)
                {
                    _log.Error("Http Error while sending Model Performance Data: " + task.Result.StatusCode, task.Exception);
                }

            }
            catch (Exception ex)
            {
                _log.Error("Error sending Model Performance Data", ex);
            }
        }


        /// <summary>
        /// Sends an email through a new short-lived SOAP client, using a header built from the host
        /// config user and the cached sign-in token. It returns true on success and false on any
        /// exception; a missing host config throws before the try.
        /// </summary>
        public bool SendEmail(string projectId, string recipients, string subject, string content, bool important)
        {
            if (_hostConfig == null)
                throw new SystemException("No HostConfig was supplied - needed for security purposes!");

            try
            {

                // The using block disposes this separate client after the one call, leaving
                // _soapService untouched.
                using (
                    var soapClient = ClientFactory.CreateTasks(this._server, this._hostConfig.Secure))
                {
                    _fipsManager.setupFIPSFromServerManifest(_server, _hostConfig);

                    // Shares _securityToken with GetProjects, so only the first of these calls
                    // signs in.
                    if (String.IsNullOrEmpty(_securityToken))
                    {
                        _securityToken = generateSecurityToken();
                    }


                    var t = new ClarityServiceHeader {UserName = this._hostConfig.UserName, MachineName = Environment.MachineName, Token = _securityToken };
                    soapClient.SendEmail(t, projectId, recipients, subject, important, content);

                    return true;

                }

                }
            catch (Exception ex)
            {
                // Failures go to both Trace and the log before false is returned.
                Trace.WriteLine("Exception Sending Mail: " + ex.GetType().Name + ": " + ex.Message);
                _log.Error("Error attempting to send email", ex);
            }
            return false;

        }


        /// <summary>
        /// Sends one metric with no accelerator and with the start time converted to UTC. It
        /// returns false on an error status and rethrows exceptions after logging them.
        /// </summary>
        public bool SendModelMetric(string modelId, string user, string revitVersion, string metric, float value, DateTime start, long fileSize, string clarityProjectId)
        {

            var retVal = 0;

            try
            {
                // Only this metric method converts start to UTC; SendModelPerformance,
                // SendModelMetrics and SendAutoCADMetrics pass start through unchanged.
                var task = SendMetricsUsingRest(modelId, user, revitVersion, metric, string.Empty, value, start.ToUniversalTime(), fileSize, clarityProjectId, "Revit");

                if (!task.Result.IsSuccessStatusCode)
                {
                    retVal += 1;
                    _log.Error("Error sending Revit Metric: " + metric + ": " + value + " for model: " + modelId);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Error sending Model Metric Data", ex);
                // Unlike SendModelPerformance, exceptions reach the caller here.
                throw;
            }

            return retVal == 0;

        }


        /// <summary>
        /// Sends several named metrics in one request. It returns false on an error status and
        /// rethrows exceptions.
        /// </summary>
        public bool SendModelMetrics(string modelId, string user, string revitVersion, Dictionary<string, float> metrics, DateTime start, long fileSize, string clarityProjectId)
        {
            try
            {

                // Keys and Values of a Dictionary enumerate in matching order, so each name stays
                // paired with its own value.
                var task = SendMetricsUsingRest(modelId, user, revitVersion, metrics.Keys.ToArray(), string.Empty, metrics.Values.ToArray(), start, fileSize, clarityProjectId, "Revit");

                if (!task.Result.IsSuccessStatusCode)
                {
                    _log.Error("Error sending " + metrics.Count + " Revit Metric(s) for model: " + modelId);
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                _log.Error("Error sending multiple Model Metrics Data", ex);
                throw;
            }

        }

        /// <summary>
        /// Same as SendModelMetrics, but with a different source application value and an
        /// Info-level log on an error status.
        /// </summary>
        public bool SendAutoCADMetrics(string modelId, string user, string revitVersion, Dictionary<string, float> metrics, DateTime start, long fileSize, string clarityProjectId)
        {
            try
            {
                var task = SendMetricsUsingRest(modelId, user, revitVersion, metrics.Keys.ToArray(), string.Empty, metrics.Values.ToArray(), start, fileSize, clarityProjectId, "AutoCAD");

                if (!task.Result.IsSuccessStatusCode)
                {
                    _log.Info("Error sending " + metrics.Count + " AutoCAD Metric(s) for drawing: " + modelId);
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                _log.Error("Error sending multiple AutoCAD Model Metrics Data", ex);
                throw;
            }

        }


        /// <summary>
        /// Posts one classification tag for a model as JSON and returns whether the status
        /// indicated success. Exceptions are logged and rethrown.
        /// </summary>
        public bool SendModelClassification(string modelId, string classification)
        {

            try
            {
                var URL = getRestUrl("/REST/ModelTag");
                
                var request = new HttpRequestMessage(HttpMethod.Post, URL);

                // Builds {"Model":…,"Tags":[…]} with the values escaped by JsonConvert.ToString,
                // then converts the single quotes around the property names to double quotes.
                string body = ("{ 'Model':" + JsonConvert.ToString(modelId) + ", 'Tags': [" + JsonConvert.ToString(classification) + "]}").Replace('\'', '"');
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");

                var task = _HttpClient.SendAsync(request);
                task.Wait();

                if (!task.Result.IsSuccessStatusCode)
                {
                    _log.Error("Http Error while sending Model Classification: " + task.Result.StatusCode);
                }
                // An error status has already been logged, and is then returned as false rather
                // than thrown.
                return task.Result.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                _log.Error("Error setting Model Classification for " + modelId, ex);
                throw;
            }



        }


        /// <summary>
        /// Fetches a project's file filters through a project client and wraps each one as a
        /// ProjectFileFilter. It returns null both when there are none and when an error occurred.
        /// </summary>
        public IList<ProjectFileFilter> GetProjectFilters(string projectId)
        {
            try
            {
                var proj = ClientFactory.CreateProject(_server, UseSSL);
                var wrapper = new TaskManagerConsts.OneStringGivesArray<ProjectService.ProjectFilter>(proj.GetAllProjectFileFilters);
                var results = attemptCallWithRetry(2, 100, wrapper, _token, projectId) as ProjectService.ProjectFilter[];

                if ((results == null) || (results.Length == 0)) return null;

                var retVal = new List<ProjectFileFilter>();
                foreach (var r in results)
                    retVal.Add(new ProjectFileFilter(r.Include, r.FilterType, r.Text));

                return retVal;
            }
            catch (Exception ex)
            {
                _log.Error("Error while retrieving project filters for " + projectId, ex);
            }
            // Reached only after an exception, so callers cannot tell a failure apart from an
            // empty filter list.
            return null;

        }

        /// <summary>
        /// Sets Include on every file from testFileAgainstFilters. Empty files or filters leave all
        /// flags unchanged.
        /// </summary>
        public void GetFilteredFiles(IList<ProjectFileFilter> filters, IList<RevitFile> files)
        {
            if ((files == null) || (files.Count == 0)) return;

            // With no filters, the Include flags keep their current values rather than being set
            // to true.
            if ((filters == null) || (filters.Count == 0)) return;

            foreach (var f in files)
            {
                var include = testFileAgainstFilters(filters, f);
                f.Include = include;
            }
        }


        /// <summary>
        /// Sets a model's priority by project and path through the retried SOAP call.
        /// </summary>
        public void UpdateModelPriority(string projectId, string path, int priority)
        {
            var wrapper = new TaskManagerConsts.ThreeStringsAndAnIntReturnsNothing<TaskService.WebTask>(_soapService.SetRevitServerModelPriority);
            attemptCallWithRetry(2, 100, wrapper, _token, projectId, path, priority);
        }

        /// <summary>
        /// Reports this machine and processor's product and update versions.
        /// </summary>
        public void UpdateTaskServerVersion(string clarityVersion, string updateVersion)
        {
            var wrapper = new TaskManagerConsts.FiveStrings<TaskService.WebTask>(_soapService.UpdateVersion);
            attemptCallWithRetry(2, 100, wrapper, _token, _myServerName, _processorName, clarityVersion, updateVersion);
        }

        /// <summary>
        /// Returns paper sizes from a shared 30-minute cache, fetching them through SOAP on a miss.
        /// </summary>
        public IList<PaperSize> GetAllPaperSizes()
        {
            return getFromCache(() =>
            {
                var wrapper = new TaskManagerConsts.GivesArray<WebPaperSize>(_soapService.GetAllPaperSizes);
                var results = attemptCallWithRetry(2, 100, wrapper, _token) as WebPaperSize[];

                // A null result here means nothing is cached, so the next call fetches again.
                if ((results == null) || (results.Length == 0)) return null;

                var retVal = new List<Proxies.PaperSize>();
                foreach (var r in results)
                    retVal.Add(new Proxies.PaperSize(r));

                return retVal;
            });
        }

        /// <summary>
        /// Looks in MemoryCache.Default under one fixed key, and on a miss runs func and stores a
        /// non-null result. The key does not include the server, so every instance in the process
        /// shares one entry.
        /// </summary>
        private IList<PaperSize> getFromCache(Func<List<PaperSize>> func)
        {
            var cache = MemoryCache.Default;
            var cacheKey = "ClarityPaperSizes";

            // The as-cast gives null both on a miss and when the stored value has another type.
            var retVal = cache.Get(cacheKey) as IList<PaperSize>;

            if (retVal == null)
            {
                retVal = func();

                // Absolute expiry: an entry added now is dropped 30 minutes later, however often
                // it is read.
                var policy = new CacheItemPolicy
                {
                    AbsoluteExpiration = DateTimeOffset.UtcNow.AddMinutes(30)
                };

                // Add leaves an existing entry in place, so a list stored by another thread first
                // is kept.
                if (retVal != null)
                    cache.Add(new CacheItem(cacheKey, retVal), policy);
            }
            return retVal;
        }



        /// <summary>
        /// Stores a viewer URN for a model by project and path.
        /// </summary>
        public void UpdateModelViewerURN(string projectId, string path, string urn)
        {
            var wrapper = new TaskManagerConsts.FourStrings<TaskService.WebTask>(_soapService.SetRevitServerModelURN);
            attemptCallWithRetry(2, 100, wrapper, _token, projectId, path, urn);
        }


        /// <summary>
        /// Fetches a model's viewer URN by project and path; only those two values are sent to the
        /// server.
        /// </summary>
        public string GetModelViewerURN(string projectId, string path, string urn)
        {
            var wrapper = new TaskManagerConsts.ThreeStringsGivesString(_soapService.GetRevitServerModelURN);
            return attemptCallWithRetry(2, 100, wrapper, _token, projectId, path) as string;
        }


        /// <summary>
        /// Static logger named after the declaring type, shared by every instance and by the static
        /// methods.
        /// </summary>
        private static ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);



        /// <summary>
        /// Maps each requested version to a build title read from the registry. Each version starts
        /// with a default string built from the version itself. A registry error stops the scan but
        /// keeps the titles found so far.
        /// </summary>
        public static Dictionary<string, string> LookupRevitBuildsFromRegistry(IList<string> versions)
        {
            _log.Info("Collecting Revit Build Information.");
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            // Defaults are filled first, so every requested version has an entry even if the
            // registry is missing.
            foreach (var v in versions)
                retVal[v] = "Autodesk Revit " + v + ".0";

            try
            {
                // Opened under HKLM; if the key is missing, the null reference is caught below and
                // the defaults are returned.
                var key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Autodesk\\Revit");
                var allKeys = key.GetSubKeyNames();

                foreach (var version in versions)
                {
                    foreach (string subKeyName in allKeys)
                    {
                        // Matches subkey names that start with the expected prefix (compared in
                        // upper case) and end with the version string.
                        if (subKeyName.ToUpper().StartsWith("AUTODESK REVIT") && subKeyName.EndsWith(version))
                        {
                            _log.Debug("   Considering " + subKeyName);
                            // The baseline restarts for each matching subkey, so when several
                            // subkeys match, the last one with a patch entry decides the title.
                            Version latestVersion = new Version(1, 0);
                            RegistryKey subkey = key.OpenSubKey(subKeyName);
                            foreach (string keyName in subkey.GetSubKeyNames())
                            {
                                // These two child keys are skipped because they are not release
                                // entries.
                                if ((keyName == "ADLM") || (keyName == "Components"))
                                    continue;
                                RegistryKey skey = subkey.OpenSubKey(keyName);
                                _log.Debug("Examining: " + skey.Name);
                                var title = skey.GetValue("PatchTitle");
                                // Only children with a PatchTitle count. The one with the highest
                                // Release wins; for example 2.1 beats 2.0, so its title is kept.
                                if (title != null)
                                {
                                    Version vv = new Version(skey.GetValue("Release").ToString());
                                    if (vv > latestVersion)
                                    {
                                        latestVersion = vv;
                                        retVal[version] = title.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Returns the defaults merged with whatever titles were found before any exception.
            return retVal;
        }



        private void checkForceFips(string server)
        {
            _hostConfig = _fipsManager.checkForceFips(server, ref _config);
        }

        /// <summary>
        /// Handles SOAP upload completion. A cancelled upload lowers the count, an errored one only
        /// logs, and a successful one lowers the count and logs the file name from UserState.
        /// </summary>
        private void _service_UploadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancellation is checked first, since a cancelled upload also has no usable result.
            if (e.Cancelled)
            {
                _log.Warn("The upload of file: " + e.UserState + " was cancelled!");
                lock (this)
                {
                    _activeUploads -= 1;
                }
                return;
            }

            // The error path returns before the decrement below, so only cancelled and successful
            // uploads lower the count here.
            if (e.Error != null)
            {
                _log.Warn("Exception Encountered while uploading: " + e.UserState, e.Error);
                return;
            }

            // Decremented under the shared lock so that parallel completions do not lose updates.
            lock (this)
            {
                _activeUploads -= 1;
            }

            _log.Info("Completed upload of: " + e.UserState);
        }


        /// <summary>
        /// Handles a failed chunked upload; the &gt;= 1 check keeps the count from going below
        /// zero.
        /// </summary>
        private void _restFileUpload_OnFailedUpload(string sessionId, EventArgs e)
        {
            _log.Warn("The upload of file with session id: " + sessionId + " failed!");
            lock (this)
            {
                // The guard matters because these handlers can fire for uploads counted elsewhere
                // or already counted down.
                if (_activeUploads >= 1)
                    _activeUploads -= 1;
            }
        }

        /// <summary>
        /// Handles a finished chunked upload, lowering the count under the same guard and lock as
        /// the failure handler.
        /// </summary>
        private void _restFileUpload_OnCompletedUpload(string sessionId, EventArgs e)
        {
            _log.Warn("The upload of file with session id: " + sessionId + " was completed!");
            lock (this)
            {
                if (_activeUploads >= 1)
                    _activeUploads -= 1;
            }
        }

        /// <summary>
        /// Signs in with the host config through a security manager for this host and server type,
        /// first setting up FIPS from the manifest. It needs _hostConfig to be set.
        /// </summary>
        private string generateSecurityToken()
        {
            var securityManager = DistributedTasksFactory.GetSecurityManager(_hostConfig.HostName, _hostConfig.Secure, _taskServerType, null);
            _fipsManager.setupFIPSFromServerManifest(_server, _hostConfig);

            // FIPS encryption is requested only when a value was found and it is true.
            return securityManager.SignIn(_hostConfig, _fipsManager.FIPSEncryptionHasValue && _fipsManager.FIPSEncryptionValue);
        }

        #region old restsharp code

        private string getRestUrl(string relative)
        {
            return $"http{(_hostConfig.Secure ? "s" : "")}://{_hostConfig.HostName}/CentralServerWebServices/{relative.TrimStart('/')}";
        }
        #endregion

        #region Task Server Registration Helper Methods

        // This method adds more information to the already created taskserver registration object.
        // This allows for things to be added/removed without changing method signatures
        private void addOtherTaskServerInfo(TaskServerRegistration reg, TaskConfiguration config)
        {
            // The outer try means any failure leaves the registration partly filled in, while
            // Register carries on.
            try
            {
                // CLARITY-163 added concurrency information
                reg.AllowMultipleWinSessions = config.AllowMultipleHostAppSessions;
                reg.MaxMemoryConsumption = config.MaxRevitMemoryConsumptionPercentage;
                reg.MaxNumberOfProcesses = config.MaxInstancesOfRevit;

                // CLARITY-295 
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    try
                    {
                        // Only fixed local drives and similar types are reported; optical, network
                        // and removable drives are skipped.
                        if(drive.DriveType== DriveType.CDRom || drive.DriveType == DriveType.Network || drive.DriveType == DriveType.Removable)
                        {
                            continue;
                        }
                        reg.Environment.DriveInfo.Add(new ServerDriveInfo()
                        {
                            Name = drive.Name,
                            Type = drive.DriveType.ToString(),
                            FreeSpace = drive.AvailableFreeSpace


                        });
                    }catch(Exception e)
                    {
                        _log.Warn("Error during retrieval of drive information!", e);
                        //Skip the drive so we can get the rest.
                    }
                    
                }
                // Versions are sorted, so the supported list is sent in a stable order.
                var versions = config.WhichRevit.Keys.OrderBy(x => x).ToList();
                
                // Used for the builds string below, with one entry for each supported version.
                Dictionary<string, string> builds = LookupRevitBuildsFromRegistry(versions);

                reg.Environment.Office = config.Office;
                reg.Environment.VersionsSupported = String.Join(",", versions);
                reg.Environment.BuildsSupported = String.Join(",", builds.Values.ToList());

                reg.Environment.UserInfo = Environment.UserDomainName + "\\" + Environment.UserName;
                reg.Environment.TimeZone = TimeZone.CurrentTimeZone.StandardName;

                
                // CLARITY-844 added time zone and total memory information

                try {

                    // Caught here so that a memory lookup failure does not skip the login details
                    // that follow.
                    reg.Environment.MemorySize = (MemoryHelper.GetTotalMemory() / 954.0).ToString("0.##") + "gb"; //gigabytes...
                }catch (Exception ex)
                {
                    _log.Warn("Error during retrieval of memory information!", ex);
                    //skip this...if it fails, continue on...
                }

                // Reads login details; an empty dictionary leaves those registration fields unset.
                var userInfo = getBIM360Info();
                    if (userInfo != null && userInfo.Count>0)
                    {
                    
                     reg.Environment.BIM360User = userInfo["BIM360User"];

                    var expString= userInfo["BIM360LoginExpiration"];
                    // The expiry is parsed with the current culture and stored as UTC; a parse
                    // failure is handled by the outer catch.
                    reg.Environment.BIM360Expiration = DateTime.Parse(expString).ToUniversalTime();
                   
                }
                
            }
            catch (Exception ee)
            {
            

                _log.Warn("Error retrieving task server environment info", ee);
            }
        }

        /// <summary>
        /// Reads the login user and session expiry from an XML file under local application data.
        /// It returns an empty dictionary when the file is missing, when it holds no session, or on
        /// any error.
        /// </summary>
        private static Dictionary<string, string> getBIM360Info()
        {
            // CLARITY-854 attempting to find BIM360 credentials.  These are stored in a .xml file atm what we see in AppData\Local\Autodesk\Web Services\LoginState.xml
            Dictionary<string, string> loginInfo = new Dictionary<string, string>();
            try { 
            string webloginStateFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Autodesk", "Web Services", "LoginState.xml");
          
            // A missing file is a normal case and returns empty data.
            if (!File.Exists(webloginStateFile))
            {
                _log.Info("The ADSK webservices loginstate file does not exist...");
                    return loginInfo;
            }
            
            var content = System.Xml.Linq.XDocument.Parse(File.ReadAllText(webloginStateFile));
            
                // Only the first LoginSession element is used.
                var session = content.Descendants("LoginSession").FirstOrDefault();

                if (session == null)
                {
                    _log.Info("No login session info in ADSK webservices loginstate");
                    return loginInfo;
                }
           
            // The two keys added here are the ones addOtherTaskServerInfo looks up.
            loginInfo.Add("BIM360User", session.Attribute("UserName").Value);
            loginInfo.Add("BIM360LoginExpiration", session.Attribute("SessionExpiryDate").Value);

            _log.Info("BIM360 Info: " + loginInfo["BIM360User"] + "  " + loginInfo["BIM360LoginExpiration"]);
                }
            catch (Exception ex)
            {
                _log.Warn("Problem retrieving BIM360 info from the loginstate file.", ex);
            }

            return loginInfo;
        }

        #endregion //Task Server Registration Helper Methods

        #region helpers

        /// <summary>
        /// Maps the public upload destination to the SOAP enum.
        /// </summary>
        private static TaskService.FileUploadDestination convertDestination(UploadDestinationEnum destination)
        {
            switch (destination)
            {
                case UploadDestinationEnum.Artifacts:
                    return TaskService.FileUploadDestination.Artifacts;
                case UploadDestinationEnum.Backups:
                    return TaskService.FileUploadDestination.Backups;
                // Any value outside the two mapped members, such as one cast from an integer,
                // throws before anything is sent.
                default:
                    throw new NotImplementedException("The upload destination: " + destination + " does not have a mapping...");
            }
        }

        /// <summary>
        /// Returns true when at least one include filter matches the file's relative path and no
        /// exclude filter that is reached matches. Exclude filters are always tested, and the first
        /// one that matches ends the loop with false. An empty filter list returns true.
        /// </summary>
        private static bool testFileAgainstFilters(IList<ProjectFileFilter> filters, RevitFile file)
        {
            if ((filters == null) || (filters.Count == 0)) return true;

            // For example, an include filter matches and sets true; a later matching exclude
            // filter then sets false and stops the loop, so the file is left out.
            bool retVal = false;
            bool shouldTest = false;
            foreach (var f in filters)
            {
                // Include filters are skipped once the file is already included. shouldTest then
                // keeps its last value, which can only repeat the same outcome.
                if ((retVal == false) || (f.Include == false))
                {
                    shouldTest = f.Test(file.RelativePath);
                }

                if (shouldTest)
                {
                    retVal = f.Include;
                    // A matching exclude filter decides the result, so no later include can turn
                    // it back to true.
                    if (f.Include == false) break;
                }
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Public destinations accepted by the upload methods; each one must have a case in
        /// convertDestination.
        /// </summary>
        public enum UploadDestinationEnum { Artifacts, Backups };
    }
}
