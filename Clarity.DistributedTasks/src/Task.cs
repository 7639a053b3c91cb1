/*
 * Wraps a task record from either the on-premise web service or the cloud in one Task type and
 * forwards most properties to the wrapped ITask. It keeps its own copies of the parameter list and
 * output file list. The internal factories choose the source, and the PostActions methods hand the
 * inner record back out, merging the current output files into the on-premise form. The same file
 * holds the parameter and post-action types. It also has a RestSharp uploader that sends a byte
 * array either in one POST or as byte ranges under a server session, and a retry helper that
 * reruns an action after a fixed wait.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Clarity.DistributedTasks.ClarityCloud.Models;
using Clarity.DistributedTasks.Helpers;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;
using Clarity.DistributedTasks.TaskConfigHelpers;
using Clarity.DistributedTasks.TaskService;

namespace Clarity.DistributedTasks
{
    public class Task
    {
        #region data members

        /// <summary>
        /// Either an OnPremWebTask or a CloudTask. The PostActions methods test its runtime type to
        /// decide which inner record to return.
        /// </summary>
        private ITask _task;
        IList<TaskParameter> _params = new List<TaskParameter>();
        /// <summary>
        /// Kept apart from _task.OutputFiles. Changes made through OutputFiles reach the on-premise
        /// record only when GetInternalOnPremiseTask passes this list in.
        /// </summary>
        IList<string> _outputFiles = new List<string>();
        
        #endregion

        #region accessors

        public string TargetType => _task.TargetType;

        public string TypeName => _task.TypeName;
        public string Server => _task.Server;
        public string Project => _task.Project;
        public string ProjectExternalDatasource => _task.ProjectExternalDatasource;

        /// <summary>
        /// Client document id. Saved in the DClarityProject.ExternalId
        /// </summary>
        public string ExternalProjectId => _task.ExternalProjectId;
        

        /// <summary>
        /// 1 is top priority. 10 is last
        /// </summary>
        public int Priority => _task.Priority;
        public string ProjectSystem => _task.ProjectSystem;
        public string Processor => _task.Processor;
        
        public int Id => _task.Id;
        public string ExternalId => _task.ExternalId;
        public int RevitUserId => _task.RevitUserId;
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TaskManagerConsts.TaskScopeEnum Scope => _task.Scope;

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TaskManagerConsts.TaskStatusEnum Status { get => _task.Status; set => _task.Status = value; }
        public string ErrorMessage { get => _task.ErrorMessage; set => _task.ErrorMessage = value; }
        public bool CreateActivity { get => _task.CreateActivity; set => _task.CreateActivity = value; }
        public string ActivityMessage { get => _task.ActivityMessage; set => _task.ActivityMessage = value; }
        public string ActivityUrl { get => _task.ActivityUrl; set => _task.ActivityUrl = value; }
        public string ThumbnailUrl { get => _task.ThumbnailUrl; set => _task.ThumbnailUrl = value; }
        public string Target => _task.Target;
        public string AbsoluteTarget => _task.AbsoluteTarget;
        public DateTime DateCreate => _task.DateCreate;
        public DateTime DateStarted { get => _task.DateStarted; set => _task.DateStarted = value; }
        public DateTime DateCompleted { get => _task.DateCompleted; set => _task.DateCompleted = value; }
        /// <summary>
        /// This is the list taken from the wrapped task at construction, so AddTempParam entries
        /// show up here and in every GetTaskParam lookup.
        /// </summary>
        public IList<TaskParameter> Parameters => _params;
        public int? ParentId => _task.ParentId;
        /// <summary>
        /// Task Output Files DTOM-415 -> Full path & relative path
        /// </summary>
        public IList<string> OutputFiles {
            get => _outputFiles;
            set => _outputFiles = value;
        }
        public bool HasActions => _task.HasActions;
        public int? FileLoadTime { get => _task.FileLoadTime; set => _task.FileLoadTime = value; }
        public int? TaskProcessId { get => _task.TaskProcessId; set => _task.TaskProcessId = value; }
        public string LogFileName { get => _task.LogFile; set => _task.LogFile = value; }
        public TaskErrorType? ErrorType { get => _task.ErrorType; set => _task.ErrorType = value; }
        /// <summary>
        /// Not backed by _task; it holds whatever the caller assigns and starts out null.
        /// </summary>
        public IList<TaskEventLogEntry> LogEntries { get; set; }
        public string UserSpecificResources => _task.UserSpecificResources;
        public bool SpecificUserCredentials => _task.SpecificUserCredentials;
        public string Username => _task.Username;
        public int? ErrorNumber { get => _task.ErrorNumber; set => _task.ErrorNumber = value; }
        public List<int> ChildTasks => _task.ChildTasks;

        public bool ProcessedPostAction { get => _task.ProcessedPostAction; set => _task.ProcessedPostAction = value; }

        #endregion

        #region Construction

        private Task()
        {
            // Used only by TestConstruction. It gives an on-premise record with the empty
            // parameter and output lists from the field initializers.
            _task = new OnPremWebTask();
        }

        private Task(ITask tw)
        {
            _task = tw;
            // Every real construction path passes through here first, so _params always comes from
            // the wrapped record.
            _params = tw.GetTaskParameters();
        }
        private Task(OnPremWebTask t):this((ITask)t)
        {
            // Runs after the ITask constructor, so _task is already set when _init copies the
            // output files.
            _init(t);
        }
        private Task(CloudTask t) : this((ITask)t)
        {
            _task = t;
            _init(t);
        }

        private void _init(ITask t)
        {
            // ToList gives a separate copy, so adding or removing entries through OutputFiles does
            // not change the wrapped record's own list.
            _outputFiles = _task.OutputFiles.ToList();
            _task.FileLoadTime = t.FileLoadTime;
            _task.TaskProcessId = t.TaskProcessId;
        }

        public System.Security.SecureString Password
        {
            get
            {
                // Decrypts the stored value into a SecureString through NetworkCredential.
                // Afterwards the stored field holds only asterisks, so the encrypted original is
                // no longer kept on the record.
                var p = new NetworkCredential(string.Empty,
                    CryptoSecurityHelper.DecryptValue(_task.Password)).SecurePassword;
                _task.Password = "********";
                return p;
            }
        }

        /// <summary>
        /// Adds the parameter only to this wrapper's list, for lookups made during the current run.
        /// </summary>
        public void AddTempParam(string name, string value)
        {
            _params.Add(new TaskParameter(name, value));
        }

        /// <summary>
        /// Clarity Project Id -> Document Id.
        /// </summary>
        public string ClarityProjectId
        {
            get
            {
                // System-scope tasks belong to no project, so "-1" is returned without looking at
                // the parameters.
                if (Scope == TaskManagerConsts.TaskScopeEnum.System)
                    return "-1";
                if (_params == null) return null;
                // Matching ignores case, and the first match wins when the name appears more than
                // once. Null is returned when it is absent.
                var p = _params.FirstOrDefault(p1 => string.Equals(p1.Name, "Clarity.ProjectExternalId", StringComparison.OrdinalIgnoreCase));
                return p?.Value;
            }
        }

        public override string ToString()
        {
            return "Task: " + _task.ExternalId + ": " + _task.TypeName + ": " + _task.Status.ToString();
        }

        public string GetTaskParam(string name, string defaultValue)
        {
            // Names are compared after ToUpper, so "clarity.hubname" finds "Clarity.HubName". An
            // absent name yields defaultValue.
            var t = Parameters.FirstOrDefault(p => p.Name.ToUpper() == name.ToUpper());
            if (t == null) return defaultValue;
            return t.Value;
        }

        public string GetTaskParam(string name)
        {
            var t = Parameters.FirstOrDefault(p => p.Name.ToUpper() == name.ToUpper());
            // Unlike the overload above, an absent name yields an empty string rather than null.
            if (t == null) return string.Empty;
            return t.Value;
        }

        public bool GetTaskParamBool(string name, bool defaultValue = false)
        {
            var t = Parameters.FirstOrDefault(p => p.Name.ToUpper() == name.ToUpper());
            if (t == null || t.Value == null) return defaultValue;
            // Only "true" and "yes" in any letter case count as true. "1" or "on" give false, and
            // defaultValue is used only when the parameter or its value is missing.
            return t.Value.ToUpper() == "TRUE" || t.Value.ToUpper() == "YES" || t.Value.ToUpper() == Convert.ToString(true).ToUpper();
        }

        internal static Task CreateOnPremiseTask(WebTask wt)
        {
            // When the record has no external project id, it is filled from a
            // "Clarity.ExternalProjectId" parameter if that has a non-empty value. The record
            // itself is changed before being wrapped.
            if(string.IsNullOrEmpty(wt.ExternalProjectId))
            {
                //try to find it as a parameter
                var p = wt.TaskParameters.FirstOrDefault(p1 => p1.Name.ToUpper() == "Clarity.ExternalProjectId".ToUpper());
                if (p != null && !string.IsNullOrEmpty(p.Value))
                    wt.ExternalProjectId = p.Value;
            }
            return new Task(new OnPremWebTask(wt));
        }

        internal static Task CreateCloudTask(CloudTask ct)
        {
            return new Task(ct);
        }

        #endregion

        public static Task TestConstruction()
        {
            return new Task();
        }

        #region PostActions

        internal WebTask GetInternalOnPremiseTask()
        {
            // Returns null when the wrapped record is a CloudTask, so callers must check which
            // kind they hold.
            var t = WebTaskTypeCast.getTask<OnPremWebTask>(_task);
            if(t == null)
            {
                return null;
            }
            // The current output list is handed back in, so files added during the run reach the
            // on-premise record here.
            return t.GetInternalTask(_outputFiles);
        }

        internal CloudTask GetInternalCloudHybridTask()
        {
            var t = WebTaskTypeCast.getTask<CloudTask>(_task);
            if (t == null)
            {
                return null;
            }
            return t;
        }

        public string GetBIM360HubName()
        {
            // Throws instead of returning null, so only call this on tasks known to carry the hub
            // name parameter.
            var p = Parameters.FirstOrDefault(p1 => p1.Name.ToUpper() == "Clarity.HubName".ToUpper());
            if (p == null)
                throw new InvalidOperationException("Asking for ACC hub name but doesn't exist!");
            return p.Value;
        }

        public string GetBIM360ProjectName()
        {
            // Like GetBIM360HubName, this throws when the "Clarity.SkyscraperProjectName"
            // parameter is absent.
            var p = Parameters.FirstOrDefault(p1 => p1.Name.ToUpper() == "Clarity.SkyscraperProjectName".ToUpper());
            if (p == null)
                throw new InvalidOperationException("Asking for ACC project name but doesn't exist!");
            return p.Value;
        }

        static class WebTaskTypeCast
        {
            internal static T getTask<T>(ITask ta)
            {
                // The check uses the runtime type, so a derived type also matches. On no match the
                // result is default(T), which is null for these class types.
                if(typeof(T).IsAssignableFrom(ta.GetType()))
                {
                    return (T)ta;
                }
                return default(T);
            }
        }



        #endregion
    }

    public class TaskParameter
    {
        private WebTaskParameter _tp;
        public string Name => _tp.Name;
        public string Value => _tp.Value;

        /// <summary>
        /// Leaves _tp null, so Name and Value are usable only on instances built with the other
        /// constructors.
        /// </summary>
        internal TaskParameter()
        {

        }

        internal TaskParameter(WebTaskParameter tp)
        {
            this._tp = tp;
        }

        internal TaskParameter(string name, string val)
        {
            _tp = new WebTaskParameter {Name=name, Value=val};
        }
    }

    public class TaskPostAction
    {
        public string TypeName { get; set; }
        public IList<TaskParameter> Parameters { get; set; }

        internal TaskPostAction(WebTaskPostAction action)
        {
            this.TypeName = action.TypeName;
            this.Parameters = new List<TaskParameter>();

            // A null parameter list from the service leaves an empty list rather than null.
            if (action.Parameters != null)
            {
                foreach (var p in action.Parameters)
                {
                    this.Parameters.Add(new TaskParameter(p));
                }
            }
        }

        public string GetParam(string key, string defaultValue)
        {
            if (Parameters == null)
            {
                return defaultValue;
            }
            // Unlike Task.GetTaskParam, keys are matched exactly, with case counting. An absent
            // key or a null list returns defaultValue.
            if(Parameters.Any(p => p.Name == key) == false)
            {
                return defaultValue;
            }
            return Parameters.First(p => p.Name == key).Value;
        }


        public static Dictionary<string, string> GetParameters(string parameterJson)
        {
            if (string.IsNullOrEmpty(parameterJson)) throw new ApplicationException("There are no parameters associated with this action.");
            // The JSON must be one object whose values are all strings, e.g. {"Folder":"Out"}. An
            // empty or null input throws before parsing.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(parameterJson);
        }

    }

    public class RestFileUpload
    {
        private string _hostName;
        private bool _useSSL;
        private RestSharp.RestClient _restClient;
        internal event FailedUploadHandler OnFailedUpload;
        internal event UploadCompleteHandler OnCompletedUpload;

        public RestFileUpload(string hostName, bool useSSL)
        {
            _hostName = hostName;
            _useSSL = useSSL;
            // The base address is http or https plus the host and /CentralServerWebServices, and
            // every endpoint below is relative to it.
            _restClient = new RestSharp.RestClient(string.Format("http{0}://{1}/CentralServerWebServices",
                _useSSL ? "s" : "",
                _hostName));
            // 900000 ms is 15 minutes for both the whole request and each read or write.
            _restClient.Timeout = 900000;
            _restClient.ReadWriteTimeout = 900000;
        }

        public void UploadFile(string serviceToken, FileUploadDestination uploadDestination, byte[] fileContents, string location)
        {
            // The bytes are wrapped in a fresh stream under a new random name, and FileUploadInfo
            // decides from it whether chunking is needed.
            var fi = FileUploadInfo.CreateFromStream(Guid.NewGuid().ToString(), new System.IO.MemoryStream(fileContents));
            if(fi.NeedsChunking)
            {
                // A chunked upload needs a server session first, and its id goes in every chunk's
                // header.
                var sessionID = CreateSession(serviceToken);
                var responseT = ExecutePostUpload("REST/Artifact/resumable", fi, sessionID, serviceToken, uploadDestination, location);
                // Blocking on Result makes this call synchronous. A failed upload therefore
                // reaches the caller wrapped in an AggregateException.
                var response = responseT.Result;
            }
            else{
                var responseT = UploadFileInOneChunk("REST/Artifact/", fi, serviceToken, uploadDestination, location);
                var response = responseT.Result;
            }
        }

        public async System.Threading.Tasks.Task<RestSharp.RestResponse> ExecutePostUpload(string endpoint, 
            FileUploadInfo fileUploadInfo,
            string sessionId,
            string serviceToken, FileUploadDestination uploadDestination, string location)
        {
            // A stream that needs no chunking is sent in one request, so this method is safe for
            // either kind.
            if(fileUploadInfo.NeedsChunking == false)
            {
                return await UploadFileInOneChunk("REST/Artifact/", fileUploadInfo, serviceToken, uploadDestination, location);
            }
            
            //chunking
            const string ContentRangeHeader = "ContentRange";

            var repeat = true;
            var chunkSize = fileUploadInfo.byteRange;
            // -1 marks the first pass, so the chunk size stays at byteRange until a short last
            // chunk is known.
            long remainingBytes = -1;
            long startBytes = 0;
            long endBytes = fileUploadInfo.byteRange;

            using (var fileReader = new System.IO.BinaryReader(fileUploadInfo.InputStream))
            {
                int iter = 0;
                while (repeat)
                {
                    // Shrinks the final read to what is left. For a 10-byte file with byteRange 4,
                    // the third pass reads 2 bytes.
                    if (remainingBytes < chunkSize && remainingBytes > 0)
                    {
                        chunkSize = (int)remainingBytes;
                    }

                    var fileData = fileReader.ReadBytes(chunkSize);
                    iter++;

                    var request = new RestSharp.RestRequest(endpoint, RestSharp.Method.POST);
                    request.AddHeader("Token", serviceToken);
                    request.AddHeader("Content-Type", "application/stream");
                    request.AddHeader("Location", location);
                    request.AddHeader("FileUploadDestination", uploadDestination == FileUploadDestination.Artifacts ? "Artifacts" : "Backups");
                    request.AddHeader("SessionId", sessionId);

                    // The range is inclusive. With Length 10 and byteRange 4 the headers are
                    // "bytes 0-3/10", "bytes 4-7/10" and "bytes 8-9/10".
                    request.AddHeader(ContentRangeHeader, String.Format("bytes {0}-{1}/{2}", startBytes, endBytes - 1, fileUploadInfo.Length));
                    request.AddParameter("requestBody", fileData, RestSharp.ParameterType.RequestBody);
                    request.AddParameter("Content-Length", chunkSize);

                    var response = await _restClient.ExecuteAsync(request);
                    if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Accepted ||
                        response.StatusCode == HttpStatusCode.NoContent)
                    {                        
                        // Remaining bytes come from the chunk count rather than bytes read. In the
                        // 10/4 example this gives 6, then 2, then -2, which stops the loop.
                        remainingBytes = fileUploadInfo.Length - (fileUploadInfo.byteRange * iter);
                        startBytes = startBytes + fileData.Length;

                        // When less than a full range is left, the next range ends at the file
                        // length. Otherwise it moves forward one byteRange.
                        if (remainingBytes < fileUploadInfo.byteRange)
                        {
                            endBytes = fileUploadInfo.Length;
                        }
                        else
                        {
                            endBytes = endBytes + fileUploadInfo.byteRange;
                        }
                        
                        repeat = remainingBytes > 0;
                        if(!repeat)
                        {
                            // The completed event fires only once, after the last chunk, with the
                            // session id.
                            FireCompletedEvent(sessionId);
                            return new RestSharp.RestResponse 
                                { StatusCode = response.StatusCode, Content = response.Content };
                        }
                    }
                    else
                    {
                        var errorMsg = "(" + response.StatusCode.ToString() + ") " + response.Content;
                        if (response.ErrorException != null)
                        {
                            errorMsg += ": " + response.ErrorException.ToString();
                        }

                        // The failed event fires before the throw, so handlers learn of the
                        // failure even if the caller never awaits.
                        FireFailedEvent(sessionId);
                        throw new Exception(errorMsg);
                    }
                }
            }
            throw new Exception("Error uploading file to the endpoint: " + endpoint);
        }

        private async System.Threading.Tasks.Task<RestSharp.RestResponse> UploadFileInOneChunk(string endpoint, 
            FileUploadInfo fileUploadInfo, 
            string serviceToken, 
            FileUploadDestination uploadDestination, 
            string location)
        {
            var request = new RestSharp.RestRequest(endpoint, RestSharp.Method.POST);
            request.AddHeader("Token", serviceToken);
            request.AddHeader("Content-Type", "application/stream");
            request.AddHeader("Location", location);
            request.AddHeader("FileUploadDestination", uploadDestination == FileUploadDestination.Artifacts ? "Artifacts" : "Backups");

            using (var fileReader = new System.IO.BinaryReader(fileUploadInfo.InputStream))
            {
                // The whole stream is read in one go, with its length cast to int.
                var fileData = fileReader.ReadBytes((int)fileUploadInfo.Length);
                request.AddParameter("requestBody", fileData, RestSharp.ParameterType.RequestBody);
                request.AddParameter("Content-Length", fileUploadInfo.Length);
                
                var response = await _restClient.ExecuteAsync(request);
                if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Accepted ||
                        response.StatusCode == HttpStatusCode.NoContent)
                {
                    // Single-request uploads have no session, so both events here pass an empty
                    // string as the id.
                    FireCompletedEvent(string.Empty);
                    return new RestSharp.RestResponse { StatusCode = response.StatusCode, Content = response.Content };
                }
                else{
                    var errorMsg = "(" + response.StatusCode.ToString() + ") " + response.Content;
                    FireFailedEvent(string.Empty);
                    if (response.ErrorException != null)
                    {
                        errorMsg += ": " + response.ErrorException.ToString();
                    }
                    throw new Exception(errorMsg);
                }
            }
        }

        private void FireCompletedEvent(string sessionId)
        {
            if (OnCompletedUpload != null)
            {
                OnCompletedUpload(sessionId, new EventArgs());
            }
        }

        /// <summary>
        /// Maps the JSON body returned by the session start call.
        /// </summary>
        private class SessionModel
        {
            public string SessionId { get; set; }
        }
        private void FireFailedEvent(string sessionId)
        {
            if (OnFailedUpload != null)
            {
                OnFailedUpload(sessionId, new EventArgs());
            }
        }

        /// <summary>
        /// FIRE AND FORGET
        /// </summary>
        public string UploadFileAsync(string serviceToken, FileUploadDestination uploadDestination, byte[] fileContents, string location)
        {
            var fi = FileUploadInfo.CreateFromStream(Guid.NewGuid().ToString(), new System.IO.MemoryStream(fileContents));
            var sessionID = CreateSession(serviceToken);
            // The returned task is never awaited, so the outcome is seen only through the
            // completed and failed events. The session id is returned at once so the caller can
            // match those events.
            var responseT = ExecutePostUpload("REST/Artifact/resumable", fi, sessionID, serviceToken, uploadDestination, location);
            return sessionID;
        }

        private string CreateSession(string serviceToken)
        {
            // Opens a resumable upload session for the token.
            var request = new RestSharp.RestRequest("REST/Artifact/start", RestSharp.Method.POST);
            request.AddHeader("Token", serviceToken);
            var response = _restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Accepted)
            {                
                var sessionRs = RestSharp.SimpleJson.DeserializeObject<SessionModel>(response.Content);
                return sessionRs.SessionId;
            }
            // Any status other than OK or Accepted yields null, and that null is then sent as the
            // chunks' session id.
            return null;
        }

    }

    internal static class RetryManager
    {
        /// <summary>
        /// Retries an action.  Useful for retrying actions that may fail due to timeouts.
        /// Usage: RetryAction(() => SomeActionToExecute(), 3, 1000);
        /// </summary>
        /// <param name="action">The action to execute.  Exception will be thrown if action fails.</param>
        /// <param name="numRetries">The number of times the action should be retried before we give up.</param>
        /// <param name="waitBetweenRetries">The number of milliseconds to wait before trying again.</param>
        internal static void RetryAction(Action action, int numRetries, int waitBetweenRetries)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            // With numRetries 3 the action runs at most four times, one try plus three retries.
            // Each failure is followed by a waitBetweenRetries sleep before the next try.
            do
            {
                try
                {
                    action.Invoke();
                    break; // success!
                }
                catch (Exception ex)
                {
                    //log the error and retry
                    log.Error("An error occured during: " + action?.ToString() ?? null, ex);
                    // With zero or fewer retries left, the last exception is rethrown unchanged to
                    // the caller.
                    if(numRetries <= 0)
                        throw; //no more retries
                    System.Threading.Thread.Sleep(waitBetweenRetries);
                    log.Info("Retrying: " + action?.ToString() ?? null);
                }
            } while (numRetries-- > 0);
        }
        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
