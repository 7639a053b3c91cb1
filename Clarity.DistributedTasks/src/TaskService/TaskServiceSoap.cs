namespace Clarity.DistributedTasks.TaskService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.Clarity.com/TaskService", ConfigurationName="TaskService.TaskServiceSoap")]
    internal interface TaskServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/CheckIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CheckIn(string serviceToken, string server, string name, string clarityVersion, string updateVersion, string otherInfo, Plugin[] pluginsSupported, int maxProcesses, int maxMemoryUsage, bool allowMultipleWinSessions);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/CheckIn", ReplyAction="*")]
        System.IAsyncResult BeginCheckIn(string serviceToken, string server, string name, string clarityVersion, string updateVersion, string otherInfo, Plugin[] pluginsSupported, int maxProcesses, int maxMemoryUsage, bool allowMultipleWinSessions, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckIn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/UpdateTaskServerStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateTaskServerStatus(string serviceToken, string server, string name, string upgradeStatus);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/UpdateTaskServerStatus", ReplyAction="*")]
        System.IAsyncResult BeginUpdateTaskServerStatus(string serviceToken, string server, string name, string upgradeStatus, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateTaskServerStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/UpdateVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateVersion(string serviceToken, string server, string name, string clarityVersion, [System.ServiceModel.MessageParameterAttribute(Name="updateVersion")] string updateVersion1);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/UpdateVersion", ReplyAction="*")]
        System.IAsyncResult BeginUpdateVersion(string serviceToken, string server, string name, string clarityVersion, string updateVersion, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/CheckOut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CheckOut(string serviceToken, string server, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/CheckOut", ReplyAction="*")]
        System.IAsyncResult BeginCheckOut(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckOut(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/LookupProcessorCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Plugin[] LookupProcessorCapabilities(string serviceToken, string server, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/LookupProcessorCapabilities", ReplyAction="*")]
        System.IAsyncResult BeginLookupProcessorCapabilities(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState);
        
        Plugin[] EndLookupProcessorCapabilities(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/GetProjectModelTaskSchedules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetProjectModelTaskSchedulesResponse GetProjectModelTaskSchedules(GetProjectModelTaskSchedulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/GetProjectModelTaskSchedules", ReplyAction="*")]
        System.IAsyncResult BeginGetProjectModelTaskSchedules(GetProjectModelTaskSchedulesRequest request, System.AsyncCallback callback, object asyncState);
        
        GetProjectModelTaskSchedulesResponse EndGetProjectModelTaskSchedules(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/GetModelProject", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetModelProjectResponse GetModelProject(GetModelProjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/GetModelProject", ReplyAction="*")]
        System.IAsyncResult BeginGetModelProject(GetModelProjectRequest request, System.AsyncCallback callback, object asyncState);
        
        GetModelProjectResponse EndGetModelProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/DoesModelExistInProject", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoesModelExistInProjectResponse DoesModelExistInProject(DoesModelExistInProjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/DoesModelExistInProject", ReplyAction="*")]
        System.IAsyncResult BeginDoesModelExistInProject(DoesModelExistInProjectRequest request, System.AsyncCallback callback, object asyncState);
        
        DoesModelExistInProjectResponse EndDoesModelExistInProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/GetProjectTaskSchedules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetProjectTaskSchedulesResponse GetProjectTaskSchedules(GetProjectTaskSchedulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/GetProjectTaskSchedules", ReplyAction="*")]
        System.IAsyncResult BeginGetProjectTaskSchedules(GetProjectTaskSchedulesRequest request, System.AsyncCallback callback, object asyncState);
        
        GetProjectTaskSchedulesResponse EndGetProjectTaskSchedules(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/CreateProjectTask", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateProjectTaskResponse CreateProjectTask(CreateProjectTaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/CreateProjectTask", ReplyAction="*")]
        System.IAsyncResult BeginCreateProjectTask(CreateProjectTaskRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateProjectTaskResponse EndCreateProjectTask(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/CreateProjectFileTask", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateProjectFileTaskResponse CreateProjectFileTask(CreateProjectFileTaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/CreateProjectFileTask", ReplyAction="*")]
        System.IAsyncResult BeginCreateProjectFileTask(CreateProjectFileTaskRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateProjectFileTaskResponse EndCreateProjectFileTask(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/RequestTasks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebTask[] RequestTasks(string serviceToken, string server, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/RequestTasks", ReplyAction="*")]
        System.IAsyncResult BeginRequestTasks(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState);
        
        WebTask[] EndRequestTasks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/RequestTasksWithSecurityContext", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebTask[] RequestTasksWithSecurityContext(string serviceToken, string server, string processorName, 
                    string securityContextName, string userName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/RequestTasksWithSecurityContext", ReplyAction="*")]
        System.IAsyncResult BeginRequestTasksWithSecurityContext(string serviceToken, string server, string processorName, 
                    string securityContextName, string userName, System.AsyncCallback callback, object asyncState);
        
        WebTask[] EndRequestTasksWithSecurityContext(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/RequestMyTasks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebTask[] RequestMyTasks(string serviceToken, string server, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/RequestMyTasks", ReplyAction="*")]
        System.IAsyncResult BeginRequestMyTasks(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState);
        
        WebTask[] EndRequestMyTasks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/ClaimTasks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int[] ClaimTasks(string serviceToken, string server, string name, int processId, 
                    int[] taskIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/ClaimTasks", ReplyAction="*")]
        System.IAsyncResult BeginClaimTasks(string serviceToken, string server, string name, int processId, 
                    int[] taskIds, System.AsyncCallback callback, object asyncState);
        
        int[] EndClaimTasks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/ClaimTasks2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int[] ClaimTasks2(string serviceToken, string server, string name, int processId, 
                    string journalFile, int[] taskIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/ClaimTasks2", ReplyAction="*")]
        System.IAsyncResult BeginClaimTasks2(string serviceToken, string server, string name, int processId, 
                    string journalFile, int[] taskIds, System.AsyncCallback callback, object asyncState);
        
        int[] EndClaimTasks2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetTaskInProgress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetTaskInProgress(string serviceToken, WebTask task);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetTaskInProgress", ReplyAction="*")]
        System.IAsyncResult BeginSetTaskInProgress(string serviceToken, WebTask task, System.AsyncCallback callback, object asyncState);
        
        bool EndSetTaskInProgress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetTaskCompleted", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetTaskCompleted(string serviceToken, WebTask task);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetTaskCompleted", ReplyAction="*")]
        System.IAsyncResult BeginSetTaskCompleted(string serviceToken, WebTask task, System.AsyncCallback callback, object asyncState);
        
        bool EndSetTaskCompleted(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetCloudTaskCompleted", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetCloudTaskCompleted(string serviceToken, WebTask task, float externalJobTime, string externalJobData);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetCloudTaskCompleted", ReplyAction="*")]
        System.IAsyncResult BeginSetCloudTaskCompleted(string serviceToken, WebTask task, float externalJobTime, string externalJobData, System.AsyncCallback callback, object asyncState);
        
        bool EndSetCloudTaskCompleted(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetTaskErrored", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetTaskErrored(string serviceToken, WebTask task);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetTaskErrored", ReplyAction="*")]
        System.IAsyncResult BeginSetTaskErrored(string serviceToken, WebTask task, System.AsyncCallback callback, object asyncState);
        
        bool EndSetTaskErrored(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetCloudTaskErrored", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetCloudTaskErrored(string serviceToken, WebTask task, float externalJobTime, string externalJobData);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetCloudTaskErrored", ReplyAction="*")]
        System.IAsyncResult BeginSetCloudTaskErrored(string serviceToken, WebTask task, float externalJobTime, string externalJobData, System.AsyncCallback callback, object asyncState);
        
        bool EndSetCloudTaskErrored(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetTaskKilled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetTaskKilled(string serviceToken, int taskId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetTaskKilled", ReplyAction="*")]
        System.IAsyncResult BeginSetTaskKilled(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState);
        
        bool EndSetTaskKilled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetTaskSkipped", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetTaskSkipped(string serviceToken, int taskId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetTaskSkipped", ReplyAction="*")]
        System.IAsyncResult BeginSetTaskSkipped(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState);
        
        bool EndSetTaskSkipped(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/ResetTaskToNew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ResetTaskToNew(string serviceToken, int taskId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/ResetTaskToNew", ReplyAction="*")]
        System.IAsyncResult BeginResetTaskToNew(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState);
        
        bool EndResetTaskToNew(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/LogTaskAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogTaskAction(string serviceToken, int taskId, WebTaskEventLog[] logEntries);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/LogTaskAction", ReplyAction="*")]
        System.IAsyncResult BeginLogTaskAction(string serviceToken, int taskId, WebTaskEventLog[] logEntries, System.AsyncCallback callback, object asyncState);
        
        void EndLogTaskAction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetRevitServerModelPriority", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRevitServerModelPriority(string serviceToken, string projectExternalId, string path, int priority);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetRevitServerModelPriority", ReplyAction="*")]
        System.IAsyncResult BeginSetRevitServerModelPriority(string serviceToken, string projectExternalId, string path, int priority, System.AsyncCallback callback, object asyncState);
        
        void EndSetRevitServerModelPriority(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/GetRevitServerModelURN", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetRevitServerModelURN(string serviceToken, string projectExternalId, string path);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/GetRevitServerModelURN", ReplyAction="*")]
        System.IAsyncResult BeginGetRevitServerModelURN(string serviceToken, string projectExternalId, string path, System.AsyncCallback callback, object asyncState);
        
        string EndGetRevitServerModelURN(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SetRevitServerModelURN", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRevitServerModelURN(string serviceToken, string projectExternalId, string path, string URN);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SetRevitServerModelURN", ReplyAction="*")]
        System.IAsyncResult BeginSetRevitServerModelURN(string serviceToken, string projectExternalId, string path, string URN, System.AsyncCallback callback, object asyncState);
        
        void EndSetRevitServerModelURN(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/UploadFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadFileResponse UploadFile(UploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/UploadFile", ReplyAction="*")]
        System.IAsyncResult BeginUploadFile(UploadFileRequest request, System.AsyncCallback callback, object asyncState);
        
        UploadFileResponse EndUploadFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/GetProjectOffices", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetProjectOffices(string serviceToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/GetProjectOffices", ReplyAction="*")]
        System.IAsyncResult BeginGetProjectOffices(string serviceToken, System.AsyncCallback callback, object asyncState);
        
        string[] EndGetProjectOffices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/CleanFileFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CleanFileFolder(string serviceToken, FileUploadDestination uploadDestination, string location);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/CleanFileFolder", ReplyAction="*")]
        System.IAsyncResult BeginCleanFileFolder(string serviceToken, FileUploadDestination uploadDestination, string location, System.AsyncCallback callback, object asyncState);
        
        void EndCleanFileFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/GetTaskStatusDetailed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebTask GetTaskStatusDetailed(string serviceToken, int taskId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/GetTaskStatusDetailed", ReplyAction="*")]
        System.IAsyncResult BeginGetTaskStatusDetailed(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState);
        
        WebTask EndGetTaskStatusDetailed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/LookupPostAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebTaskPostAction LookupPostAction(string serviceToken, int taskId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/LookupPostAction", ReplyAction="*")]
        System.IAsyncResult BeginLookupPostAction(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState);
        
        WebTaskPostAction EndLookupPostAction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/GetAllPaperSizes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WebPaperSize[] GetAllPaperSizes(string serviceToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/GetAllPaperSizes", ReplyAction="*")]
        System.IAsyncResult BeginGetAllPaperSizes(string serviceToken, System.AsyncCallback callback, object asyncState);
        
        WebPaperSize[] EndGetAllPaperSizes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.Clarity.com/TaskService/SendEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SendEmailResponse SendEmail(SendEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.Clarity.com/TaskService/SendEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendEmail(SendEmailRequest request, System.AsyncCallback callback, object asyncState);
        
        SendEmailResponse EndSendEmail(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public enum WebTaskScope {
        
        Server,
        
        Project,
        
        File,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.Clarity.com/TaskService")]
    public enum WebTaskStatus {
        
        Unknown,
        
        New,
        
        InProgress,
        
        Completed,
        
        Error,
        
        Killed,
        
        Skipped,
    }
}
