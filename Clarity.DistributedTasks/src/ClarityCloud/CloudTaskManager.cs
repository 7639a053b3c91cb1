/*
 * Connects a task-processing machine to the cloud service over REST. It registers or updates this
 * machine's record, then fetches, filters and claims tasks. It reports status changes and uploads
 * result archives, either whole or in numbered chunks. Most methods build a RestRequest, attach a
 * bearer token from getCloudAuthenticationToken, execute it on the client from the base class and
 * pass the response to checkResponse with the expected status. The token comes from a security
 * manager created lazily from the task configuration, which Register stores and getTaskConfig
 * otherwise reads from file on first need. ITaskManager members with no cloud counterpart do
 * nothing, return null or throw.
 */
namespace Clarity.DistributedTasks.ClarityCloud
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Net;
    using System.Reflection;
    using System.Security.Principal;

    using AdminService;

    using Cohort.Tasks;

    using Clarity.DistributedTasks.ClarityCloud.Models;
    using Clarity.DistributedTasks.ClarityCloud.Utilities;
    using Clarity.DistributedTasks.Helpers;
    using Clarity.DistributedTasks.Interfaces;

    using log4net;

    using Newtonsoft.Json;

    using RestSharp;

    using static Clarity.DistributedTasks.ClarityCloud.Models.CloudTaskServerRegistration;

    /// <summary>
    /// Implements ITaskManager for the task lifecycle and IUploadCloud for result uploads. This
    /// server's record on the cloud is identified by the machine name together with the cloud
    /// server type derived from the processing type.
    /// </summary>
    public class CloudTaskManager : CloudRestClientBase, ITaskManager, IUploadCloud
    {
        /// <summary>
        /// App.config host info for this particular CloudTaskService instance.
        /// </summary>
        private HostConfig _hostConfig;

        /// <summary>
        /// This CloudTaskService processing type (Revit,AutoCAD, etc.)
        /// Allows Clarity server to select tasks for a particular server processor type
        /// </summary>
        private readonly TaskManagerConsts.TaskServerProcessingTypes _taskServerType;
        public TaskManagerConsts.TaskServerLocation TaskServerLocation => TaskManagerConsts.TaskServerLocation.ClarityCloud;

        /// <summary>
        /// Number of exceptions encountered since start of the process.
        /// </summary>
        protected int _recentExceptions;
        public int RecentExceptions => _recentExceptions;

        /// <summary>
        /// The name of this task server (usually the windows machine name)
        /// </summary>
        private readonly string _myServerName = Environment.MachineName;
        public string ServerName => _myServerName;

        /// <summary>
        /// The name of the Clarity cloud host
        /// </summary>
        public string CentralServer => _hostConfig.HostName;

        /// <summary>
        /// Task server configuration parameters (Revit version, number of processes, memory consumption, etc.)
        /// </summary>
        private TaskConfiguration _taskConfig;
        public TaskConfiguration TaskConfig => _taskConfig;

        /// <summary>
        /// Created on first use by getSecurityManager and reused for every later token request.
        /// </summary>
        private ISecurityManager _securityManager;

        /// <summary>
        /// Chunk size in bytes for chunked uploads. For example, a 9,500,000-byte archive is sent
        /// as 3 parts of 4,000,000, 4,000,000 and 1,500,000 bytes.
        /// </summary>
        private const int MAX_CHUNK = 4_000_000; // Cloudflare limits to 4,000,000 (4MB) POST size

        /// <summary>
        /// Stores the host config for token sign-in and host lookups. The task configuration is
        /// left unset until Register or getTaskConfig fills it. The processor name is mapped once
        /// to the processing type used for registration matching and task filtering.
        /// </summary>
        public CloudTaskManager(HostConfig hc, string processorName) : base(hc)
        {
            _hostConfig = hc;
            _taskConfig = null;
            _taskServerType = DistributedTasksFactory.ConvertProcessorName(processorName);
        }

        /// <summary>
        /// Collapses processing types to two cloud server types: Revit maps to Revit and every
        /// other type maps to Windows. As a result, any two non-Revit processors on one machine
        /// match the same registration record.
        /// </summary>
        public static CloudTaskServerRegistration.TaskServerType GetCloudServerType(TaskManagerConsts.TaskServerProcessingTypes serverType) =>
            serverType == TaskManagerConsts.TaskServerProcessingTypes.Revit
                ? TaskServerType.Revit
                : TaskServerType.Windows;

        /// <summary>
        /// Lists all task servers and looks for one with this machine's name, compared
        /// case-insensitively, and the same cloud server type. With no match it POSTs a new
        /// registration; otherwise it overwrites the found record's fields and PUTs it back by its
        /// externalId.
        /// </summary>
        public void Register(string clarityVersion, string updateVersion, TaskConfiguration taskConfig, List<Plugin> plugins)
        {
            // Set before the first token request so that, if no security manager exists yet, it is
            // built from this configuration instead of one read from file.
            _taskConfig = taskConfig;

            // Find this task server on the other end, if match, update registration else register new
            var request = new RestRequest("/TaskServer", Method.GET);
            // The GET returns every task server visible to this token; the match for this machine
            // is found client-side below.
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            var response = getRESTClient().Execute<List<CloudTaskServerRegistration>>(request);
            checkResponse("GetTaskServers", request, response, HttpStatusCode.OK);

            // FirstOrDefault yields null when no record matches. Because both names are
            // lower-cased, a stored "BUILD01" matches a machine named "build01".
            var match = JsonConvert
                .DeserializeObject<List<CloudTaskServerRegistration>>(response.Content)
                .FirstOrDefault(x =>
                    x.serverName.ToLower() == _myServerName.ToLower() &&
                    GetCloudServerType(_taskServerType) == x.serverType);

            if (match == null)
            {
                // memorySize is total memory in MiB truncated to int. version prefers
                // updateVersion and falls back to clarityVersion when updateVersion is null or
                // empty.
                var newTaskServer = new CloudTaskServerRegistration
                {
                    serverName = _myServerName,
                    maxMemoryConsumption = taskConfig.MaxRevitMemoryConsumptionPercentageAsInt,
                    maxNumberOfProcesses = taskConfig.MaxInstancesOfRevit,
                    memorySize = (int)PerformanceInfo.GetTotalMemoryInMiB(),
                    CadVersionsSupported = taskConfig.WhichRevit.Values.ToList(),
                    serverType = GetCloudServerType(_taskServerType), //Cloud Server Processing Types
                    allowMultipleWindowsSessions = taskConfig.AllowMultipleHostAppSessions,
                    autodeskUser = taskConfig.A360User,
                    autodeskUserExpiration = DateTime.MinValue.ToString(), //will be updated by the first task sent! 
                    cpuInfo = PerformanceInfo.GetCPUInfo(),
                    office = taskConfig.Office,
                    timeZone = TimeZone.CurrentTimeZone.StandardName,
                    windowsUser = WindowsIdentity.GetCurrent().Name,
                    version = string.IsNullOrEmpty(updateVersion) ? clarityVersion : updateVersion,
                    TaskDefinitions = getTaskDefinitions(plugins),
                    ExternalIPAddress = PerformanceInfo.GetIPAddress(),

                };

                //Register new task server
                var request2 = new RestRequest("/TaskServer", Method.POST);
                request2.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
                request2.RequestFormat = DataFormat.Json;
                request2.AddJsonBody(newTaskServer);
                var response2 = getRESTClient().Execute<CloudTaskServerRegistration>(request2);
                // The registration returned by the POST is not read; only the status code is
                // checked.
                checkResponse("AddTaskServer", request2, response2, HttpStatusCode.OK);
            }
            else
            {
                //Update task server
                match.version = string.IsNullOrEmpty(updateVersion) ? clarityVersion : updateVersion;
                match.office = taskConfig.Office;
                match.allowMultipleWindowsSessions = taskConfig.AllowMultipleHostAppSessions;
                match.maxNumberOfProcesses = taskConfig.MaxInstancesOfRevit;
                match.autodeskUser = taskConfig.A360User;
                match.CadVersionsSupported = taskConfig.WhichRevit.Values.ToList();
                match.timeZone = TimeZone.CurrentTimeZone.StandardName;
                match.autodeskUserExpiration = DateTime.MinValue.ToString(); //will be updated by the first task sent! 
                match.serverType = GetCloudServerType(_taskServerType);
                match.memorySize = (int)PerformanceInfo.GetTotalMemoryInMiB();
                // serverName is rewritten with this machine's exact casing, since the match above
                // ignored case.
                match.serverName = _myServerName;
                match.cpuInfo = PerformanceInfo.GetCPUInfo();
                match.windowsUser = WindowsIdentity.GetCurrent().Name;
                match.maxMemoryConsumption = taskConfig.MaxRevitMemoryConsumptionPercentageAsInt;
                match.TaskDefinitions = getTaskDefinitions(plugins);
                match.ExternalIPAddress = PerformanceInfo.GetIPAddress();

                // externalId from the fetched record selects the row to update. Fields not
                // assigned above are sent back as they were deserialized.
                var request3 = new RestRequest($"/TaskServer/{match.externalId}", Method.PUT);
                request3.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
                request3.RequestFormat = DataFormat.Json;
                request3.AddJsonBody(match);

                var response3 = getRESTClient().Execute<CloudTaskServerRegistration>(request3);
                // The PUT is checked under the same AddTaskServer label as the POST, so both
                // branches report under one name.
                checkResponse("AddTaskServer", request3, response3, HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// Rebuilds the plugin list from this server's cloud registration, using the same name and
        /// server-type match as Register. Returns null when no registration exists. Otherwise it
        /// returns one plugin per task definition, and an empty list when the definition list is
        /// empty.
        /// </summary>
        IList<Plugin> ITaskManager.LookupRegistration()
        {
            IList < Plugin > plugins= new List<Plugin>();

            var request = new RestRequest("/TaskServer", Method.GET);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            var response = getRESTClient().Execute<List<CloudTaskServerRegistration>>(request);
            checkResponse("GetTaskServers", request, response, HttpStatusCode.OK);

            // Reads RestSharp's deserialized response.Data here, whereas Register deserializes
            // response.Content with Json.NET.
            var match = response.Data.FirstOrDefault(x =>
                x.serverName.ToLower() == _myServerName.ToLower() &&
                x.serverType == GetCloudServerType(_taskServerType));

            if (match != null)
            {
                foreach (var td in match.TaskDefinitions)
                {
                    // Disabled is always false, so every registered definition comes back enabled.
                    // The configuration is serialized back to JSON, and extension and platform
                    // lists are joined with commas. For example, the list ["DESKTOP","HYBRID"]
                    // becomes "DESKTOP,HYBRID".
                    plugins.Add(new Plugin
                    {
                        Category = td.category,
                        ConfigHeader = td.configHeader,
                        Disabled = false,
                        Type = td.taskType,
                        DisplayName = td.taskDisplayName,
                        Configuration = JsonConvert.SerializeObject(td.configuration),
                        Extensions = string.Join(",", td.extensions),
                        Platforms = string.Join(",", td.platforms)
                    });
                }
                return plugins;
            }

            return null;
        }

        /// <summary>
        /// Fetches available tasks and maps each to a ProjectSystemTask (id, scope, project system,
        /// target type, type name). TaskFiltering then narrows that list by the filter, this
        /// processing type and whether upgrade tasks are allowed. Returns null when no tasks came
        /// back. On FilteringError it returns every fetched task unfiltered; otherwise it returns
        /// only the tasks that survive the filter.
        /// </summary>
        public ICollection<Task> RetrieveSuitableTasks(string projectSystemFilter, bool enableUpgradeTasks)
        {
            //To cloud
            var tasks = new List<Task>();

            var request = new RestRequest("/Task/Available", Method.GET);
            request.RequestFormat = DataFormat.Json;
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            var response = getRESTClient().Execute(request);
            checkResponse("GetAvailableTasks", request, response, HttpStatusCode.OK);

            // Only the Data of the paged wrapper is used; its paging fields are not read here.
            var cloudTasks = JsonConvert
                .DeserializeObject<PagedResponse<List<CloudTask>>>(response.Content).Data;

            var psts = cloudTasks?.Select(x => new TaskFiltering.ProjectSystemTask(x.Id, x.Scope.ToString(), x.ProjectSystem, x.TargetType, x.TypeName)).ToList();
            if (psts == null || psts.Count == 0)
                return null; //no tasks were in the available-to-be-taken folder

            // psts is passed by ref so the filter can replace or shrink it; the else branch reads
            // its count and contents after the call.
            var result = TaskFiltering.FilterByProjectSystemVersion(projectSystemFilter, _taskServerType, enableUpgradeTasks, ref psts);
            if (result == TaskFiltering.FilterResult.FilteringError)
            {
                //return all tasks unfiltered
                foreach (var item in cloudTasks)
                {
                    tasks.Add(Task.CreateCloudTask(item));
                }
            }
            else
            {
                _log?.Debug($"Filtering returned {psts.Count} available tasks");
                foreach (var pst in psts)
                {
                    // Each surviving id is looked up in the fetched list to recover the full
                    // CloudTask. For example, fetched ids 5, 7 and 9 with 7 filtered out yield
                    // tasks 5 and 9, in the order the filter left them.
                    tasks.Add(Task.CreateCloudTask(cloudTasks.FirstOrDefault(x => x.Id == pst.Id)));
                }
            }

            return tasks;
        }

        /// <summary>
        /// Sends the wanted task ids with the claiming process id and receives the ids the server
        /// actually granted. Only given tasks whose ids come back are returned. For example, asking
        /// for 3, 4 and 8 and receiving [4, 8] returns tasks 4 and 8. Returned ids not in the
        /// request are ignored, and journalFile is not used.
        /// </summary>
        ICollection<Task> ITaskManager.ClaimTasks2(ICollection<Task> tasksToClaim, int processId, string journalFile)
        {
            //to cloud
            getCloudAuthenticationToken(); // so when claim attempt errors it can be retried
            var tasks = new List<Task>();

            var taskClaimRequest = new TaskClaimRequest
            {
                TasksIds = tasksToClaim.Select(x => x.Id).ToList(),
                ProcessId = processId
            };
            var request = new RestRequest("/Task/Claim", Method.PUT);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            request.RequestFormat = DataFormat.Json;
            request.AddJsonBody(taskClaimRequest);
            var response = getRESTClient().Execute<TaskClaimRequest>(request);
            checkResponse("ClaimTasks", request, response, HttpStatusCode.OK);

            var claimedtasksIds =
                JsonConvert.DeserializeObject<List<int>>(response.Content);

            foreach (var ct in claimedtasksIds)
            {
                var task = tasksToClaim.FirstOrDefault(x => x.Id == ct);
                if (task != null)
                    tasks.Add(task);
            }

            return tasks;
        }

        /// <summary>
        /// Status updates PUT to /Status/{state}/{id} and return true once checkResponse returns.
        /// This method sends no body.
        /// </summary>
        bool ITaskManager.ResetTaskToNew(Task t)
        {
            var request = new RestRequest($"/Status/New/{t.Id}", Method.PUT);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            var response = getRESTClient().Execute(request);
            checkResponse("StatusNew", request, response, HttpStatusCode.OK);
            return true;
        }

        /// <summary>
        /// Completed, Errored and Cancelling updates carry a body built from the task by
        /// UpdateStatusRequest.Get; New, InProgress and Skipped send none.
        /// </summary>
        bool ITaskManager.SetTaskCompleted(Task t)
        {
            var request = new RestRequest($"/Status/Completed/{t.Id}", Method.PUT);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            request.RequestFormat = DataFormat.Json;
            request.AddJsonBody(UpdateStatusRequest.Get(t));
            var response = getRESTClient().Execute<UpdateStatusRequest>(request);
            checkResponse("StatusCompleted", request, response, HttpStatusCode.OK);
            return true;
        }

        /// <summary>
        /// Same pattern as SetTaskCompleted, but targets the Errored state.
        /// </summary>
        bool ITaskManager.SetTaskInErrored(Task t)
        {
            var request = new RestRequest($"/Status/Errored/{t.Id}", Method.PUT);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            request.RequestFormat = DataFormat.Json;
            request.AddJsonBody(UpdateStatusRequest.Get(t));
            var response = getRESTClient().Execute<UpdateStatusRequest>(request);
            checkResponse("StatusErrored", request, response, HttpStatusCode.OK);
            return true;
        }

        /// <summary>
        /// Marks the task InProgress with an empty-bodied PUT.
        /// </summary>
        bool ITaskManager.SetTaskInProgress(Task t)
        {
            var request = new RestRequest($"/Status/InProgress/{t.Id}", Method.PUT);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            var response = getRESTClient().Execute(request);
            checkResponse("StatusInProgress", request, response, HttpStatusCode.OK);
            return true;
        }

        /// <summary>
        /// Marks the task Skipped with an empty-bodied PUT.
        /// </summary>
        bool ITaskManager.SetTaskSkipped(Task t)
        {
            var request = new RestRequest($"/Status/Skipped/{t.Id}", Method.PUT);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            var response = getRESTClient().Execute(request);
            checkResponse("StatusSkipped", request, response, HttpStatusCode.OK);
            return true;
        }

        /// <summary>
        /// Killing a task is reported to the cloud as the Cancelling state, with the task's status
        /// body attached.
        /// </summary>
        bool ITaskManager.SetTaskKilled(Task t)
        {
            var request = new RestRequest($"/Status/Cancelling/{t.Id}", Method.PUT);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            request.RequestFormat = DataFormat.Json;
            request.AddJsonBody(UpdateStatusRequest.Get(t));

            var response = getRESTClient().Execute<UpdateStatusRequest>(request);
            checkResponse("StatusInProgress", request, response, HttpStatusCode.OK);
            return true;
        }

        void ITaskManager.CleanUploadLocation(TaskManager.UploadDestinationEnum destination, string folderRelativePath)
        {
            // Only relevant for shared file server...no folder operations required
        }

        /// <summary>
        /// Post-task actions have no cloud counterpart; both this member and GetTaskPostAction
        /// return null.
        /// </summary>
        IList<string> ITaskManager.GetDisabledPostTaskActions() => null;

        TaskPostAction ITaskManager.GetTaskPostAction(int id)
        {
            //Not endpoint,not supported
            return null;
        }

        /// <summary>
        /// Asks for already assigned tasks, either to this server or to any server when
        /// allProcessorsOnServer is true. The enum name is appended as a bare query string, e.g.
        /// /Task/Assigned?ToMyTaskServer. Returns null when the page carries no data; otherwise it
        /// returns one Task per CloudTask, with no filtering.
        /// </summary>
        IList<Task> ITaskManager.RetrieveMyTasks(bool allProcessorsOnServer)
        {
            var tasks = new List<Task>();
            var tasksLocationQueryParam = allProcessorsOnServer ? Models.Enums.QueryTaskServerAssignedType.ToAnyTaskServer.ToString() : Models.Enums.QueryTaskServerAssignedType.ToMyTaskServer.ToString() ;
            var request = new RestRequest($"/Task/Assigned?{tasksLocationQueryParam}", Method.GET);
            request.RequestFormat = DataFormat.Json;
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            var response = getRESTClient().Execute(request);

            checkResponse("GetAvailableTasks", request, response, HttpStatusCode.OK);

            var cloudTasks = JsonConvert
                .DeserializeObject<PagedResponse<List<CloudTask>>>(response.Content).Data;

            if (cloudTasks == null)
                return null;

            foreach (var item in cloudTasks)
            {
                tasks.Add(Task.CreateCloudTask(item));
            }

            return tasks;
        }

        #region IUploadCloud implementation

        /// <summary>
        /// Sends the archive in parts of at most MAX_CHUNK bytes, one POST per part, each carrying
        /// Content-Range, Part and PartCount headers. Each part must pass checkResponse before the
        /// next is read, and a token is requested for every part. The part count is fixed before
        /// reading, and a 0-byte file still sends one empty part because the count is at least 1.
        /// </summary>
        void IUploadCloud.UploadFilesInChunks(Task t, string zipFile)
        {
            // Checked before the file is opened; the task's ExternalId names the upload target in
            // every request.
            if (t == null) throw new ArgumentNullException("taskIsMissing");

            // Open up the Zipped files as a stream
            byte[] fileByteArray = null;
            var fi = new System.IO.FileInfo(zipFile); // didn't want to open file again
            var length = fi.Length;
            var isLastChunk = false;
            var lengthToRead = length;
            var partNumber = 0;
            int byteOffSet = 0;
            // Ceiling of length over MAX_CHUNK, but at least 1. For example, 8,000,000 bytes gives
            // 2 parts and 8,000,001 gives 3.
            int expectedNumberOfParts = (int)Math.Max(1, Math.Ceiling((double)length / MAX_CHUNK));
            // create filestream object from the above file
            using (System.IO.FileStream streamFile = new System.IO.FileStream(fi.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (System.IO.BinaryReader br = new System.IO.BinaryReader(streamFile))
                {
                    while (!isLastChunk)
                    {
                        partNumber++;
                        // Caps each read at MAX_CHUNK, so the last part takes the remainder, e.g.
                        // 1,500,000 bytes of a 9,500,000-byte file.
                        int amountToRead = Math.Min((int)lengthToRead, MAX_CHUNK);
                        // read bytes from file and to byte array
                        fileByteArray = br.ReadBytes(amountToRead);

                        _log.Info("  => " + fi.Name + " Chunk #" + partNumber);

                        // Build the the REST API call
                        var request = new RestRequest($"/Upload/{t.ExternalId}/Chunk", Method.POST);
                        request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
                        // RequestTimeout from the base class is applied to both the overall
                        // request and the read/write phase of each part.
                        request.ReadWriteTimeout = RequestTimeout;
                        request.Timeout = RequestTimeout;
                        request.AddHeader("Content-Type", "application/zip");
                        request.AddHeader("Content-Length", $"{fileByteArray.Length}");
                        // Inclusive byte range of this part over the total size. For example, the
                        // second part of a 9,500,000-byte file is bytes 4000000-7999999/9500000.
                        request.AddHeader("Content-Range", $"bytes {byteOffSet}-{byteOffSet + fileByteArray.Length - 1}/{length}");
                        request.AddHeader("Part", $"{partNumber}");
                        request.AddHeader("PartCount", $"{expectedNumberOfParts}");

                        // add the file parameter
                        request.AddFile("file", fileByteArray, Path.GetFileName(zipFile));

                        // now we can execute
                        var response = getRESTClient().Execute(request);
                        checkResponse("UploadFileChunk", request, response, HttpStatusCode.OK);

                        // The offset advances by the bytes actually read. The stream position is
                        // then set explicitly to that offset before the next read.
                        byteOffSet += fileByteArray.Length;
                        lengthToRead = length - byteOffSet;
                        // move the cursor along to its new position
                        br.BaseStream.Position = byteOffSet;

                        // The loop ends after the precomputed part count, not when the reader
                        // reaches end of file.
                        isLastChunk = partNumber >= expectedNumberOfParts;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same chunking and headers as UploadFilesInChunks. Each part goes through
        /// ExecuteAsync and is blocked on with .Result, so this method returns only after every
        /// part's response has been checked.
        /// </summary>
        void IUploadCloud.UploadFilesInChunksAsync(Task t, string zipFile)
        {
            if (t == null) throw new ArgumentNullException("taskIsMissing");

            // Open up the Zipped files as a stream
            byte[] fileByteArray = null;
            var fi = new System.IO.FileInfo(zipFile); // didn't want to open file again
            var length = fi.Length;
            var isLastChunk = false;
            var lengthToRead = length;
            var partNumber = 0;
            int byteOffSet = 0;
            int expectedNumberOfParts = (int)Math.Max(1, Math.Ceiling((double)length / MAX_CHUNK));
            // create filestream object from the above file
            using (System.IO.FileStream streamFile = new System.IO.FileStream(fi.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (System.IO.BinaryReader br = new System.IO.BinaryReader(streamFile))
                {
                    while (!isLastChunk)
                    {
                        partNumber++;
                        int amountToRead = Math.Min((int)lengthToRead, MAX_CHUNK);
                        // read bytes from file and to byte array
                        fileByteArray = br.ReadBytes(amountToRead);

                        _log.Info("  => " + fi.Name + " Chunk #" + partNumber);

                        // Build the the REST API call
                        var request = new RestRequest($"/Upload/{t.ExternalId}/Chunk", Method.POST);
                        request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
                        request.ReadWriteTimeout = RequestTimeout;
                        request.Timeout = RequestTimeout;
                        request.AddHeader("Content-Type", "application/zip");
                        request.AddHeader("Content-Length", $"{fileByteArray.Length}");
                        request.AddHeader("Content-Range", $"bytes {byteOffSet}-{byteOffSet + fileByteArray.Length - 1}/{length}");
                        request.AddHeader("Part", $"{partNumber}");
                        request.AddHeader("PartCount", $"{expectedNumberOfParts}");

                        // add the file parameter
                        request.AddFile("file", fileByteArray, Path.GetFileName(zipFile));

                        // now we can execute
                        var response = getRESTClient().ExecuteAsync(request).Result;
                        checkResponse("UploadFileChunk", request, response, HttpStatusCode.OK);

                        byteOffSet += fileByteArray.Length;
                        lengthToRead = length - byteOffSet;
                        // move the cursor along to its new position
                        br.BaseStream.Position = byteOffSet;

                        isLastChunk = partNumber >= expectedNumberOfParts;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the whole archive into memory and sends it as one multipart POST to
        /// /Upload/{ExternalId}, expecting 200 OK.
        /// </summary>
        void IUploadCloud.UploadFiles(Task t, string zipFile)
        {
            if (t == null) throw new ArgumentNullException("taskIsMissing");

            // Build the the REST API call
            var request = new RestRequest($"/Upload/{t.ExternalId}", Method.POST);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            request.AddFile("file", File.ReadAllBytes(zipFile), Path.GetFileName(zipFile));

            // now we can execute
            var response = getRESTClient().Execute(request);
            checkResponse("UploadFiles", request, response, HttpStatusCode.OK);
        }

        /// <summary>
        /// Starts the same single POST through ExecuteAsync and returns without waiting for or
        /// checking the response.
        /// </summary>
        void IUploadCloud.UploadFilesAsync(Task t, string zipFile)
        {
            if (t == null) throw new ArgumentNullException("taskIsMissing");

            // Build the the REST API call
            var request = new RestRequest($"/Upload/{t.ExternalId}", Method.POST);
            request.AddHeader("Authorization", $"Bearer {getCloudAuthenticationToken()}");
            request.AddFile("file", File.ReadAllBytes(zipFile), Path.GetFileName(zipFile));

            // now we can execute
            var response = getRESTClient().ExecuteAsync(request);
        }
        #endregion IUploadCloud implementation

        /// <summary>
        /// Performance reports are accepted and dropped; both SendModelPerformance overloads do
        /// nothing.
        /// </summary>
        void ITaskManager.SendModelPerformance(string modelId, string user, string revitVersion, string operation, string accelerator, TimeSpan span, DateTime start, long fileSize, string clarityProjectId)
        {
        }

        void ITaskManager.SendModelPerformance(string modelId, string user, string revitVersion, string metric, string accelerator, float val, DateTime start, long fileSize, string clarityProjectId)
        {
        }

        /// <summary>
        /// Members with no cloud endpoint throw NotImplementedException, so callers must not send
        /// these operations to this manager.
        /// </summary>
        void ITaskManager.SendOutputFolderRoot(int taskId, string folder)
        {
            throw new NotImplementedException();
        }

        void ITaskManager.SendTaskLog(int taskId, Proxies.TaskEventLogEntry entry, bool asynch)
        {
            throw new NotImplementedException();
        }

        void ITaskManager.SendTaskLogs(int taskId, List<Proxies.TaskEventLogEntry> logEntries, bool asynch)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Status text is accepted and ignored.
        /// </summary>
        void ITaskManager.UpdateTaskServerStatus(string status)
        {
        }

        IMetadataMapping ITaskManager.GetMetadataMappingMgr()
        {
            throw new NotImplementedException();
        }

        bool ITaskManager.SendAutoCADMetrics(string modelId, string user, string revitVersion, Dictionary<string, float> metrics, DateTime start, long fileSize, string clarityProjectId)
        {
            throw new NotImplementedException();
        }

        bool ITaskManager.SendModelMetrics(string modelId, string user, string revitVersion, Dictionary<string, float> metrics, DateTime start, long fileSize, string clarityProjectId)
        {
            throw new NotImplementedException();
        }

        IList<ProjectFileFilter> ITaskManager.GetProjectFilters(string validProjectId)
        {
            throw new NotImplementedException();
        }

        void ITaskManager.UpdateModelViewerURN(string projectId, string path, string urn)
        {
            throw new NotImplementedException();
        }

        bool ITaskManager.SendEmail(string projectId, string recipients, string subject, string content, bool important)
        {
            throw new NotImplementedException();
        }

        IList<Proxies.PaperSize> ITaskManager.GetAllPaperSizes()
        {
            throw new NotImplementedException();
        }

        bool ITaskManager.SendModelClassification(string modelId, string classification)
        {
            throw new NotImplementedException();
        }

        bool ITaskManager.SendModelMetric(string modelId, string user, string revitVersion, string metric, float value, DateTime start, long fileSize, string clarityProjectId)
        {
            throw new NotImplementedException();
        }

        void ITaskManager.UpdateModelPriority(string projectId, string path, int priority)
        {
            throw new NotImplementedException();
        }

        void ITaskManager.SendTaskServerAlert(Proxies.TaskServerAlert alert)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Version updates are ignored here; Register sends the version instead.
        /// </summary>
        void ITaskManager.UpdateTaskServerVersion(string clarityVersion, string updateVersion)
        {
        }

        WebProject[] ITaskManager.GetProjects()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Retreive settings like BaseWorkingFolders from the Server.
        /// </summary>
        public IServerSettings GetSettingsMgr()
        {
            // Builds a new CloudSettingsMgr for the host name on each call; nothing is kept
            // between calls.
            return new CloudSettingsMgr(CentralServer);
        }

        string[] ITaskManager.GetProjectOffices()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Security contexts and detailed status are rejected with NotSupportedException rather
        /// than NotImplementedException.
        /// </summary>
        ICollection<Task> ITaskManager.RetrieveSuitableTaskWithSecurityContext(string versionNumber, bool enableUpgradeTasks, string securityContext)
        {
            throw new NotSupportedException("Security Context is not suppored in Cloud!");
        }

        Task ITaskManager.GetTaskStatusDetailed(int taskId)
        {
            throw new NotSupportedException("No diagnostics supported in Cloud Task Servers!");
        }

        /// <summary>
        /// Static factory that returns a new manager typed as ITaskManager.
        /// </summary>
        public static ITaskManager GetTaskManager(HostConfig hc, string processorName)
        {
            return new CloudTaskManager(hc, processorName);
        }

        /// <summary>
        /// No upload is counted here, so this always reports 0.
        /// </summary>
        public int ActiveUploads => 0;

        #region Utility functions
        /// <summary>
        /// Returns the configuration given to Register if one is set; otherwise it reads one with
        /// TaskConfiguration.Read and keeps it for later calls.
        /// </summary>
        private TaskConfiguration getTaskConfig()
        {
            if (_taskConfig != null) return _taskConfig;
            _taskConfig = TaskConfiguration.Read(); // ensure we can get settings (sets ConfigFile)
            return _taskConfig;
        }

        /// <summary>
        /// Built once from the task configuration, host name and processing type, then returned on
        /// every later call.
        /// </summary>
        private ISecurityManager getSecurityManager()
        {
            if (_securityManager != null) return _securityManager;
            _securityManager = DistributedTasksFactory.GetSecurityManager(getTaskConfig(), _hostConfig.HostName, _taskServerType);
            return _securityManager;
        }


        /// <summary>
        /// Signs in through the security manager with the host config and true, so every request
        /// triggers its own sign-in. A null or empty token throws ApplicationException, which
        /// aborts the calling method before its request is sent.
        /// </summary>
        private string getCloudAuthenticationToken()
        {
            // Note that this local token will NOT be cached
            var token = getSecurityManager().SignIn(_hostConfig,true);
            if (string.IsNullOrEmpty(token))
                throw new ApplicationException("Failed to authorize username with Clarity Cloud!");

            return token;
        }
        #endregion Utility functions

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        static log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Converts plugins to cloud task definitions. Platforms, scopes and extensions are
        /// upper-cased, split on commas and trimmed, and the configuration becomes JSON via
        /// TaskHelper. Only definitions whose platforms list contains HYBRID are kept. For example,
        /// "desktop, hybrid" gives ["DESKTOP","HYBRID"] and is kept, while "hybrid-x" is dropped
        /// because Contains matches whole items.
        /// </summary>
        private IList<TaskDefinitions> getTaskDefinitions(List<Plugin> plugins)
        {
            //Only plugins that have the HYBRID platform are registered with the cloud
            IList<string> propsNotFound = new List<string>();
            var td = plugins.Select(x => new TaskDefinitions()
            {
                taskType = x.Type,
                taskDisplayName = x.DisplayName,
                category = x.Category,
                configHeader = x.ConfigHeader,
                platforms = x.Platforms.ToUpper().Split(',').Select(p=>p.Trim()).ToList(),
                scope = x.Scopes.ToUpper().Split(',').Select(p=>p.Trim()).ToList(),
                configuration = TaskHelper.TaskParametersAsJSON(x.Configuration, ref propsNotFound),
                extensions = x.Extensions.ToUpper().Split(',').Select(p=>p.Trim()).ToList(),
                engine = x.GetEngine()
            }).Where(x=>x.platforms.Contains("HYBRID")).ToList();

            // propsNotFound is filled as the query runs inside ToList, including for plugins later
            // dropped by the HYBRID check. Missing properties are only logged, and the built
            // definitions are still returned.
            if (propsNotFound.Count > 0) _log.Error($"{propsNotFound.Count} properties were not found on Task JSON : {string.Join(",",propsNotFound)}");
            return td;
        }
    }
}
