namespace Clarity.DistributedTasks.TaskService {
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class TaskServiceSoapClient : System.ServiceModel.ClientBase<TaskServiceSoap>, TaskServiceSoap {
        private BeginOperationDelegate onBeginCheckInDelegate;
        private EndOperationDelegate onEndCheckInDelegate;
        private System.Threading.SendOrPostCallback onCheckInCompletedDelegate;
        private BeginOperationDelegate onBeginUpdateTaskServerStatusDelegate;
        private EndOperationDelegate onEndUpdateTaskServerStatusDelegate;
        private System.Threading.SendOrPostCallback onUpdateTaskServerStatusCompletedDelegate;
        private BeginOperationDelegate onBeginUpdateVersionDelegate;
        private EndOperationDelegate onEndUpdateVersionDelegate;
        private System.Threading.SendOrPostCallback onUpdateVersionCompletedDelegate;
        private BeginOperationDelegate onBeginCheckOutDelegate;
        private EndOperationDelegate onEndCheckOutDelegate;
        private System.Threading.SendOrPostCallback onCheckOutCompletedDelegate;
        private BeginOperationDelegate onBeginLookupProcessorCapabilitiesDelegate;
        private EndOperationDelegate onEndLookupProcessorCapabilitiesDelegate;
        private System.Threading.SendOrPostCallback onLookupProcessorCapabilitiesCompletedDelegate;
        private BeginOperationDelegate onBeginGetProjectModelTaskSchedulesDelegate;
        private EndOperationDelegate onEndGetProjectModelTaskSchedulesDelegate;
        private System.Threading.SendOrPostCallback onGetProjectModelTaskSchedulesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetModelProjectDelegate;
        
        private EndOperationDelegate onEndGetModelProjectDelegate;
        
        private System.Threading.SendOrPostCallback onGetModelProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginDoesModelExistInProjectDelegate;
        
        private EndOperationDelegate onEndDoesModelExistInProjectDelegate;
        
        private System.Threading.SendOrPostCallback onDoesModelExistInProjectCompletedDelegate;

        private BeginOperationDelegate onBeginGetProjectTaskSchedulesDelegate;
        private EndOperationDelegate onEndGetProjectTaskSchedulesDelegate;
        private System.Threading.SendOrPostCallback onGetProjectTaskSchedulesCompletedDelegate;
        private BeginOperationDelegate onBeginCreateProjectTaskDelegate;
        private EndOperationDelegate onEndCreateProjectTaskDelegate;
        private System.Threading.SendOrPostCallback onCreateProjectTaskCompletedDelegate;
        private BeginOperationDelegate onBeginCreateProjectFileTaskDelegate;
        private EndOperationDelegate onEndCreateProjectFileTaskDelegate;
        private System.Threading.SendOrPostCallback onCreateProjectFileTaskCompletedDelegate;
        private BeginOperationDelegate onBeginRequestTasksDelegate;
        private EndOperationDelegate onEndRequestTasksDelegate;
        private System.Threading.SendOrPostCallback onRequestTasksCompletedDelegate;
        private BeginOperationDelegate onBeginRequestTasksWithSecurityContextDelegate;
        private EndOperationDelegate onEndRequestTasksWithSecurityContextDelegate;
        private System.Threading.SendOrPostCallback onRequestTasksWithSecurityContextCompletedDelegate;
        private BeginOperationDelegate onBeginRequestMyTasksDelegate;
        private EndOperationDelegate onEndRequestMyTasksDelegate;
        private System.Threading.SendOrPostCallback onRequestMyTasksCompletedDelegate;
        private BeginOperationDelegate onBeginClaimTasksDelegate;
        private EndOperationDelegate onEndClaimTasksDelegate;
        private System.Threading.SendOrPostCallback onClaimTasksCompletedDelegate;
        private BeginOperationDelegate onBeginClaimTasks2Delegate;
        private EndOperationDelegate onEndClaimTasks2Delegate;
        private System.Threading.SendOrPostCallback onClaimTasks2CompletedDelegate;
        private BeginOperationDelegate onBeginSetTaskInProgressDelegate;
        private EndOperationDelegate onEndSetTaskInProgressDelegate;
        private System.Threading.SendOrPostCallback onSetTaskInProgressCompletedDelegate;
        private BeginOperationDelegate onBeginSetTaskCompletedDelegate;
        private EndOperationDelegate onEndSetTaskCompletedDelegate;
        private System.Threading.SendOrPostCallback onSetTaskCompletedCompletedDelegate;
        private BeginOperationDelegate onBeginSetCloudTaskCompletedDelegate;
        private EndOperationDelegate onEndSetCloudTaskCompletedDelegate;
        private System.Threading.SendOrPostCallback onSetCloudTaskCompletedCompletedDelegate;
        private BeginOperationDelegate onBeginSetTaskErroredDelegate;
        private EndOperationDelegate onEndSetTaskErroredDelegate;
        private System.Threading.SendOrPostCallback onSetTaskErroredCompletedDelegate;
        private BeginOperationDelegate onBeginSetCloudTaskErroredDelegate;
        private EndOperationDelegate onEndSetCloudTaskErroredDelegate;
        private System.Threading.SendOrPostCallback onSetCloudTaskErroredCompletedDelegate;
        private BeginOperationDelegate onBeginSetTaskKilledDelegate;
        private EndOperationDelegate onEndSetTaskKilledDelegate;
        private System.Threading.SendOrPostCallback onSetTaskKilledCompletedDelegate;
        private BeginOperationDelegate onBeginSetTaskSkippedDelegate;
        private EndOperationDelegate onEndSetTaskSkippedDelegate;
        private System.Threading.SendOrPostCallback onSetTaskSkippedCompletedDelegate;
        private BeginOperationDelegate onBeginResetTaskToNewDelegate;
        private EndOperationDelegate onEndResetTaskToNewDelegate;
        private System.Threading.SendOrPostCallback onResetTaskToNewCompletedDelegate;
        private BeginOperationDelegate onBeginLogTaskActionDelegate;
        private EndOperationDelegate onEndLogTaskActionDelegate;
        private System.Threading.SendOrPostCallback onLogTaskActionCompletedDelegate;
        private BeginOperationDelegate onBeginSetRevitServerModelPriorityDelegate;
        private EndOperationDelegate onEndSetRevitServerModelPriorityDelegate;
        private System.Threading.SendOrPostCallback onSetRevitServerModelPriorityCompletedDelegate;
        private BeginOperationDelegate onBeginGetRevitServerModelURNDelegate;
        private EndOperationDelegate onEndGetRevitServerModelURNDelegate;
        private System.Threading.SendOrPostCallback onGetRevitServerModelURNCompletedDelegate;
        private BeginOperationDelegate onBeginSetRevitServerModelURNDelegate;
        private EndOperationDelegate onEndSetRevitServerModelURNDelegate;
        private System.Threading.SendOrPostCallback onSetRevitServerModelURNCompletedDelegate;
        private BeginOperationDelegate onBeginUploadFileDelegate;
        private EndOperationDelegate onEndUploadFileDelegate;
        private System.Threading.SendOrPostCallback onUploadFileCompletedDelegate;
        private BeginOperationDelegate onBeginGetProjectOfficesDelegate;
        private EndOperationDelegate onEndGetProjectOfficesDelegate;
        private System.Threading.SendOrPostCallback onGetProjectOfficesCompletedDelegate;
        private BeginOperationDelegate onBeginCleanFileFolderDelegate;
        private EndOperationDelegate onEndCleanFileFolderDelegate;
        private System.Threading.SendOrPostCallback onCleanFileFolderCompletedDelegate;
        private BeginOperationDelegate onBeginGetTaskStatusDetailedDelegate;
        private EndOperationDelegate onEndGetTaskStatusDetailedDelegate;
        private System.Threading.SendOrPostCallback onGetTaskStatusDetailedCompletedDelegate;
        private BeginOperationDelegate onBeginLookupPostActionDelegate;
        private EndOperationDelegate onEndLookupPostActionDelegate;
        private System.Threading.SendOrPostCallback onLookupPostActionCompletedDelegate;
        private BeginOperationDelegate onBeginGetAllPaperSizesDelegate;
        private EndOperationDelegate onEndGetAllPaperSizesDelegate;
        private System.Threading.SendOrPostCallback onGetAllPaperSizesCompletedDelegate;
        private BeginOperationDelegate onBeginSendEmailDelegate;
        private EndOperationDelegate onEndSendEmailDelegate;
        private System.Threading.SendOrPostCallback onSendEmailCompletedDelegate;
        
        public TaskServiceSoapClient() {
        }
        
        public TaskServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TaskServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TaskServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TaskServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<CheckInCompletedEventArgs> CheckInCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateTaskServerStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateVersionCompleted;
        
        public event System.EventHandler<CheckOutCompletedEventArgs> CheckOutCompleted;
        
        public event System.EventHandler<LookupProcessorCapabilitiesCompletedEventArgs> LookupProcessorCapabilitiesCompleted;
        
        public event System.EventHandler<GetProjectModelTaskSchedulesCompletedEventArgs> GetProjectModelTaskSchedulesCompleted;
        
        public event System.EventHandler<GetModelProjectCompletedEventArgs> GetModelProjectCompleted;
        
        public event System.EventHandler<DoesModelExistInProjectCompletedEventArgs> DoesModelExistInProjectCompleted;
        
        public event System.EventHandler<GetProjectTaskSchedulesCompletedEventArgs> GetProjectTaskSchedulesCompleted;
        
        public event System.EventHandler<CreateProjectTaskCompletedEventArgs> CreateProjectTaskCompleted;
        
        public event System.EventHandler<CreateProjectFileTaskCompletedEventArgs> CreateProjectFileTaskCompleted;
        
        public event System.EventHandler<RequestTasksCompletedEventArgs> RequestTasksCompleted;
        
        public event System.EventHandler<RequestTasksWithSecurityContextCompletedEventArgs> RequestTasksWithSecurityContextCompleted;
        
        public event System.EventHandler<RequestMyTasksCompletedEventArgs> RequestMyTasksCompleted;
        
        public event System.EventHandler<ClaimTasksCompletedEventArgs> ClaimTasksCompleted;
        
        public event System.EventHandler<ClaimTasks2CompletedEventArgs> ClaimTasks2Completed;
        
        public event System.EventHandler<SetTaskInProgressCompletedEventArgs> SetTaskInProgressCompleted;
        
        public event System.EventHandler<SetTaskCompletedCompletedEventArgs> SetTaskCompletedCompleted;
        
        public event System.EventHandler<SetCloudTaskCompletedCompletedEventArgs> SetCloudTaskCompletedCompleted;
        
        public event System.EventHandler<SetTaskErroredCompletedEventArgs> SetTaskErroredCompleted;
        
        public event System.EventHandler<SetCloudTaskErroredCompletedEventArgs> SetCloudTaskErroredCompleted;
        
        public event System.EventHandler<SetTaskKilledCompletedEventArgs> SetTaskKilledCompleted;
        
        public event System.EventHandler<SetTaskSkippedCompletedEventArgs> SetTaskSkippedCompleted;
        
        public event System.EventHandler<ResetTaskToNewCompletedEventArgs> ResetTaskToNewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogTaskActionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRevitServerModelPriorityCompleted;
        
        public event System.EventHandler<GetRevitServerModelURNCompletedEventArgs> GetRevitServerModelURNCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRevitServerModelURNCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UploadFileCompleted;
        
        public event System.EventHandler<GetProjectOfficesCompletedEventArgs> GetProjectOfficesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CleanFileFolderCompleted;
        
        public event System.EventHandler<GetTaskStatusDetailedCompletedEventArgs> GetTaskStatusDetailedCompleted;
        
        public event System.EventHandler<LookupPostActionCompletedEventArgs> LookupPostActionCompleted;
        
        public event System.EventHandler<GetAllPaperSizesCompletedEventArgs> GetAllPaperSizesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendEmailCompleted;
        
        public bool CheckIn(string serviceToken, string server, string name, string clarityVersion, string updateVersion, string otherInfo, Plugin[] pluginsSupported, int maxProcesses, int maxMemoryUsage, bool allowMultipleWinSessions) {
            return base.Channel.CheckIn(serviceToken, server, name, clarityVersion, updateVersion, otherInfo, pluginsSupported, maxProcesses, maxMemoryUsage, allowMultipleWinSessions);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckIn(string serviceToken, string server, string name, string clarityVersion, string updateVersion, string otherInfo, Plugin[] pluginsSupported, int maxProcesses, int maxMemoryUsage, bool allowMultipleWinSessions, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckIn(serviceToken, server, name, clarityVersion, updateVersion, otherInfo, pluginsSupported, maxProcesses, maxMemoryUsage, allowMultipleWinSessions, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckIn(System.IAsyncResult result) {
            return base.Channel.EndCheckIn(result);
        }
        
        private System.IAsyncResult OnBeginCheckIn(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            string clarityVersion = ((string)(inValues[3]));
            string updateVersion = ((string)(inValues[4]));
            string otherInfo = ((string)(inValues[5]));
            Plugin[] pluginsSupported = ((Plugin[])(inValues[6]));
            int maxProcesses = ((int)(inValues[7]));
            int maxMemoryUsage = ((int)(inValues[8]));
            bool allowMultipleWinSessions = ((bool)(inValues[9]));
            return this.BeginCheckIn(serviceToken, server, name, clarityVersion, updateVersion, otherInfo, pluginsSupported, maxProcesses, maxMemoryUsage, allowMultipleWinSessions, callback, asyncState);
        }
        
        private object[] OnEndCheckIn(System.IAsyncResult result) {
            bool retVal = this.EndCheckIn(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckInCompleted(object state) {
            if ((this.CheckInCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckInCompleted(this, new CheckInCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckInAsync(string serviceToken, string server, string name, string clarityVersion, string updateVersion, string otherInfo, Plugin[] pluginsSupported, int maxProcesses, int maxMemoryUsage, bool allowMultipleWinSessions) {
            this.CheckInAsync(serviceToken, server, name, clarityVersion, updateVersion, otherInfo, pluginsSupported, maxProcesses, maxMemoryUsage, allowMultipleWinSessions, null);
        }
        
        public void CheckInAsync(string serviceToken, string server, string name, string clarityVersion, string updateVersion, string otherInfo, Plugin[] pluginsSupported, int maxProcesses, int maxMemoryUsage, bool allowMultipleWinSessions, object userState) {
            if ((this.onBeginCheckInDelegate == null)) {
                this.onBeginCheckInDelegate = new BeginOperationDelegate(this.OnBeginCheckIn);
            }
            if ((this.onEndCheckInDelegate == null)) {
                this.onEndCheckInDelegate = new EndOperationDelegate(this.OnEndCheckIn);
            }
            if ((this.onCheckInCompletedDelegate == null)) {
                this.onCheckInCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckInCompleted);
            }
            base.InvokeAsync(this.onBeginCheckInDelegate, new object[] {
                        serviceToken,
                        server,
                        name,
                        clarityVersion,
                        updateVersion,
                        otherInfo,
                        pluginsSupported,
                        maxProcesses,
                        maxMemoryUsage,
                        allowMultipleWinSessions}, this.onEndCheckInDelegate, this.onCheckInCompletedDelegate, userState);
        }
        
        public void UpdateTaskServerStatus(string serviceToken, string server, string name, string upgradeStatus) {
            base.Channel.UpdateTaskServerStatus(serviceToken, server, name, upgradeStatus);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateTaskServerStatus(string serviceToken, string server, string name, string upgradeStatus, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateTaskServerStatus(serviceToken, server, name, upgradeStatus, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateTaskServerStatus(System.IAsyncResult result) {
            base.Channel.EndUpdateTaskServerStatus(result);
        }
        
        private System.IAsyncResult OnBeginUpdateTaskServerStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            string upgradeStatus = ((string)(inValues[3]));
            return this.BeginUpdateTaskServerStatus(serviceToken, server, name, upgradeStatus, callback, asyncState);
        }
        
        private object[] OnEndUpdateTaskServerStatus(System.IAsyncResult result) {
            this.EndUpdateTaskServerStatus(result);
            return null;
        }
        
        private void OnUpdateTaskServerStatusCompleted(object state) {
            if ((this.UpdateTaskServerStatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateTaskServerStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateTaskServerStatusAsync(string serviceToken, string server, string name, string upgradeStatus) {
            this.UpdateTaskServerStatusAsync(serviceToken, server, name, upgradeStatus, null);
        }
        
        public void UpdateTaskServerStatusAsync(string serviceToken, string server, string name, string upgradeStatus, object userState) {
            if ((this.onBeginUpdateTaskServerStatusDelegate == null)) {
                this.onBeginUpdateTaskServerStatusDelegate = new BeginOperationDelegate(this.OnBeginUpdateTaskServerStatus);
            }
            if ((this.onEndUpdateTaskServerStatusDelegate == null)) {
                this.onEndUpdateTaskServerStatusDelegate = new EndOperationDelegate(this.OnEndUpdateTaskServerStatus);
            }
            if ((this.onUpdateTaskServerStatusCompletedDelegate == null)) {
                this.onUpdateTaskServerStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateTaskServerStatusCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateTaskServerStatusDelegate, new object[] {
                        serviceToken,
                        server,
                        name,
                        upgradeStatus}, this.onEndUpdateTaskServerStatusDelegate, this.onUpdateTaskServerStatusCompletedDelegate, userState);
        }
        
        public void UpdateVersion(string serviceToken, string server, string name, string clarityVersion, string updateVersion1) {
            base.Channel.UpdateVersion(serviceToken, server, name, clarityVersion, updateVersion1);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateVersion(string serviceToken, string server, string name, string clarityVersion, string updateVersion, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVersion(serviceToken, server, name, clarityVersion, updateVersion, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateVersion(System.IAsyncResult result) {
            base.Channel.EndUpdateVersion(result);
        }
        
        private System.IAsyncResult OnBeginUpdateVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            string clarityVersion = ((string)(inValues[3]));
            string updateVersion = ((string)(inValues[4]));
            return this.BeginUpdateVersion(serviceToken, server, name, clarityVersion, updateVersion, callback, asyncState);
        }
        
        private object[] OnEndUpdateVersion(System.IAsyncResult result) {
            this.EndUpdateVersion(result);
            return null;
        }
        
        private void OnUpdateVersionCompleted(object state) {
            if ((this.UpdateVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateVersionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateVersionAsync(string serviceToken, string server, string name, string clarityVersion, string updateVersion) {
            this.UpdateVersionAsync(serviceToken, server, name, clarityVersion, updateVersion, null);
        }
        
        public void UpdateVersionAsync(string serviceToken, string server, string name, string clarityVersion, string updateVersion, object userState) {
            if ((this.onBeginUpdateVersionDelegate == null)) {
                this.onBeginUpdateVersionDelegate = new BeginOperationDelegate(this.OnBeginUpdateVersion);
            }
            if ((this.onEndUpdateVersionDelegate == null)) {
                this.onEndUpdateVersionDelegate = new EndOperationDelegate(this.OnEndUpdateVersion);
            }
            if ((this.onUpdateVersionCompletedDelegate == null)) {
                this.onUpdateVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateVersionCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateVersionDelegate, new object[] {
                        serviceToken,
                        server,
                        name,
                        clarityVersion,
                        updateVersion}, this.onEndUpdateVersionDelegate, this.onUpdateVersionCompletedDelegate, userState);
        }
        
        public bool CheckOut(string serviceToken, string server, string name) {
            return base.Channel.CheckOut(serviceToken, server, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckOut(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckOut(serviceToken, server, name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckOut(System.IAsyncResult result) {
            return base.Channel.EndCheckOut(result);
        }
        
        private System.IAsyncResult OnBeginCheckOut(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginCheckOut(serviceToken, server, name, callback, asyncState);
        }
        
        private object[] OnEndCheckOut(System.IAsyncResult result) {
            bool retVal = this.EndCheckOut(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckOutCompleted(object state) {
            if ((this.CheckOutCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckOutCompleted(this, new CheckOutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckOutAsync(string serviceToken, string server, string name) {
            this.CheckOutAsync(serviceToken, server, name, null);
        }
        
        public void CheckOutAsync(string serviceToken, string server, string name, object userState) {
            if ((this.onBeginCheckOutDelegate == null)) {
                this.onBeginCheckOutDelegate = new BeginOperationDelegate(this.OnBeginCheckOut);
            }
            if ((this.onEndCheckOutDelegate == null)) {
                this.onEndCheckOutDelegate = new EndOperationDelegate(this.OnEndCheckOut);
            }
            if ((this.onCheckOutCompletedDelegate == null)) {
                this.onCheckOutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckOutCompleted);
            }
            base.InvokeAsync(this.onBeginCheckOutDelegate, new object[] {
                        serviceToken,
                        server,
                        name}, this.onEndCheckOutDelegate, this.onCheckOutCompletedDelegate, userState);
        }
        
        public Plugin[] LookupProcessorCapabilities(string serviceToken, string server, string name) {
            return base.Channel.LookupProcessorCapabilities(serviceToken, server, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLookupProcessorCapabilities(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupProcessorCapabilities(serviceToken, server, name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Plugin[] EndLookupProcessorCapabilities(System.IAsyncResult result) {
            return base.Channel.EndLookupProcessorCapabilities(result);
        }
        
        private System.IAsyncResult OnBeginLookupProcessorCapabilities(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginLookupProcessorCapabilities(serviceToken, server, name, callback, asyncState);
        }
        
        private object[] OnEndLookupProcessorCapabilities(System.IAsyncResult result) {
            Plugin[] retVal = this.EndLookupProcessorCapabilities(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLookupProcessorCapabilitiesCompleted(object state) {
            if ((this.LookupProcessorCapabilitiesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LookupProcessorCapabilitiesCompleted(this, new LookupProcessorCapabilitiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LookupProcessorCapabilitiesAsync(string serviceToken, string server, string name) {
            this.LookupProcessorCapabilitiesAsync(serviceToken, server, name, null);
        }
        
        public void LookupProcessorCapabilitiesAsync(string serviceToken, string server, string name, object userState) {
            if ((this.onBeginLookupProcessorCapabilitiesDelegate == null)) {
                this.onBeginLookupProcessorCapabilitiesDelegate = new BeginOperationDelegate(this.OnBeginLookupProcessorCapabilities);
            }
            if ((this.onEndLookupProcessorCapabilitiesDelegate == null)) {
                this.onEndLookupProcessorCapabilitiesDelegate = new EndOperationDelegate(this.OnEndLookupProcessorCapabilities);
            }
            if ((this.onLookupProcessorCapabilitiesCompletedDelegate == null)) {
                this.onLookupProcessorCapabilitiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLookupProcessorCapabilitiesCompleted);
            }
            base.InvokeAsync(this.onBeginLookupProcessorCapabilitiesDelegate, new object[] {
                        serviceToken,
                        server,
                        name}, this.onEndLookupProcessorCapabilitiesDelegate, this.onLookupProcessorCapabilitiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesResponse TaskServiceSoap.GetProjectModelTaskSchedules(Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesRequest request) {
            return base.Channel.GetProjectModelTaskSchedules(request);
        }
        
        public WebTaskSchedule[] GetProjectModelTaskSchedules(ClarityServiceHeader ClarityServiceHeader, string projectIdentifier) {
            Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesRequest inValue = new Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectIdentifier = projectIdentifier;
            Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesResponse retVal = ((TaskServiceSoap)(this)).GetProjectModelTaskSchedules(inValue);
            return retVal.GetProjectModelTaskSchedulesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginGetProjectModelTaskSchedules(Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProjectModelTaskSchedules(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProjectModelTaskSchedules(ClarityServiceHeader ClarityServiceHeader, string projectIdentifier, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesRequest inValue = new Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectIdentifier = projectIdentifier;
            return ((TaskServiceSoap)(this)).BeginGetProjectModelTaskSchedules(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesResponse TaskServiceSoap.EndGetProjectModelTaskSchedules(System.IAsyncResult result) {
            return base.Channel.EndGetProjectModelTaskSchedules(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebTaskSchedule[] EndGetProjectModelTaskSchedules(System.IAsyncResult result) {
            Clarity.DistributedTasks.TaskService.GetProjectModelTaskSchedulesResponse retVal = ((TaskServiceSoap)(this)).EndGetProjectModelTaskSchedules(result);
            return retVal.GetProjectModelTaskSchedulesResult;
        }
        
        private System.IAsyncResult OnBeginGetProjectModelTaskSchedules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClarityServiceHeader ClarityServiceHeader = ((Clarity.DistributedTasks.TaskService.ClarityServiceHeader)(inValues[0]));
            string projectIdentifier = ((string)(inValues[1]));
            return this.BeginGetProjectModelTaskSchedules(ClarityServiceHeader, projectIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetProjectModelTaskSchedules(System.IAsyncResult result) {
            WebTaskSchedule[] retVal = this.EndGetProjectModelTaskSchedules(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProjectModelTaskSchedulesCompleted(object state) {
            if ((this.GetProjectModelTaskSchedulesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProjectModelTaskSchedulesCompleted(this, new GetProjectModelTaskSchedulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProjectModelTaskSchedulesAsync(ClarityServiceHeader ClarityServiceHeader, string projectIdentifier) {
            this.GetProjectModelTaskSchedulesAsync(ClarityServiceHeader, projectIdentifier, null);
        }
        
        public void GetProjectModelTaskSchedulesAsync(ClarityServiceHeader ClarityServiceHeader, string projectIdentifier, object userState) {
            if ((this.onBeginGetProjectModelTaskSchedulesDelegate == null)) {
                this.onBeginGetProjectModelTaskSchedulesDelegate = new BeginOperationDelegate(this.OnBeginGetProjectModelTaskSchedules);
            }
            if ((this.onEndGetProjectModelTaskSchedulesDelegate == null)) {
                this.onEndGetProjectModelTaskSchedulesDelegate = new EndOperationDelegate(this.OnEndGetProjectModelTaskSchedules);
            }
            if ((this.onGetProjectModelTaskSchedulesCompletedDelegate == null)) {
                this.onGetProjectModelTaskSchedulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProjectModelTaskSchedulesCompleted);
            }
            base.InvokeAsync(this.onBeginGetProjectModelTaskSchedulesDelegate, new object[] {
                        ClarityServiceHeader,
                        projectIdentifier}, this.onEndGetProjectModelTaskSchedulesDelegate, this.onGetProjectModelTaskSchedulesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.GetModelProjectResponse TaskServiceSoap.GetModelProject(Clarity.DistributedTasks.TaskService.GetModelProjectRequest request) {
            return base.Channel.GetModelProject(request);
        }

        public string GetModelProject(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier) {
            Clarity.DistributedTasks.TaskService.GetModelProjectRequest inValue = new Clarity.DistributedTasks.TaskService.GetModelProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.modelIdentifier = modelIdentifier;
            Clarity.DistributedTasks.TaskService.GetModelProjectResponse retVal = ((TaskServiceSoap)(this)).GetModelProject(inValue);
            return retVal.GetModelProjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginGetModelProject(Clarity.DistributedTasks.TaskService.GetModelProjectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModelProject(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelProject(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.GetModelProjectRequest inValue = new Clarity.DistributedTasks.TaskService.GetModelProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.modelIdentifier = modelIdentifier;
            return ((TaskServiceSoap)(this)).BeginGetModelProject(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.GetModelProjectResponse TaskServiceSoap.EndGetModelProject(System.IAsyncResult result) {
            return base.Channel.EndGetModelProject(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetModelProject(System.IAsyncResult result) {
            Clarity.DistributedTasks.TaskService.GetModelProjectResponse retVal = ((TaskServiceSoap)(this)).EndGetModelProject(result);
            return retVal.GetModelProjectResult;
        }
        
        private System.IAsyncResult OnBeginGetModelProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClarityServiceHeader ClarityServiceHeader = ((Clarity.DistributedTasks.TaskService.ClarityServiceHeader)(inValues[0]));
            string modelIdentifier = ((string)(inValues[1]));
            return this.BeginGetModelProject(ClarityServiceHeader, modelIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetModelProject(System.IAsyncResult result) {
            string retVal = this.EndGetModelProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetModelProjectCompleted(object state) {
            if ((this.GetModelProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetModelProjectCompleted(this, new GetModelProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModelProjectAsync(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier) {
            this.GetModelProjectAsync(ClarityServiceHeader, modelIdentifier, null);
        }
        
        public void GetModelProjectAsync(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier, object userState) {
            if ((this.onBeginGetModelProjectDelegate == null)) {
                this.onBeginGetModelProjectDelegate = new BeginOperationDelegate(this.OnBeginGetModelProject);
            }
            if ((this.onEndGetModelProjectDelegate == null)) {
                this.onEndGetModelProjectDelegate = new EndOperationDelegate(this.OnEndGetModelProject);
            }
            if ((this.onGetModelProjectCompletedDelegate == null)) {
                this.onGetModelProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelProjectCompleted);
            }
            base.InvokeAsync(this.onBeginGetModelProjectDelegate, new object[] {
                        ClarityServiceHeader,
                        modelIdentifier}, this.onEndGetModelProjectDelegate, this.onGetModelProjectCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.DoesModelExistInProjectResponse TaskServiceSoap.DoesModelExistInProject(Clarity.DistributedTasks.TaskService.DoesModelExistInProjectRequest request) {
            return base.Channel.DoesModelExistInProject(request);
        }
        
        public bool DoesModelExistInProject(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier) {
            Clarity.DistributedTasks.TaskService.DoesModelExistInProjectRequest inValue = new Clarity.DistributedTasks.TaskService.DoesModelExistInProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.modelIdentifier = modelIdentifier;
            Clarity.DistributedTasks.TaskService.DoesModelExistInProjectResponse retVal = ((TaskServiceSoap)(this)).DoesModelExistInProject(inValue);
            return retVal.DoesModelExistInProjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginDoesModelExistInProject(Clarity.DistributedTasks.TaskService.DoesModelExistInProjectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoesModelExistInProject(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDoesModelExistInProject(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.DoesModelExistInProjectRequest inValue = new Clarity.DistributedTasks.TaskService.DoesModelExistInProjectRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.modelIdentifier = modelIdentifier;
            return ((TaskServiceSoap)(this)).BeginDoesModelExistInProject(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.DoesModelExistInProjectResponse TaskServiceSoap.EndDoesModelExistInProject(System.IAsyncResult result) {
            return base.Channel.EndDoesModelExistInProject(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDoesModelExistInProject(System.IAsyncResult result) {
            Clarity.DistributedTasks.TaskService.DoesModelExistInProjectResponse retVal = ((TaskServiceSoap)(this)).EndDoesModelExistInProject(result);
            return retVal.DoesModelExistInProjectResult;
        }
        
        private System.IAsyncResult OnBeginDoesModelExistInProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClarityServiceHeader ClarityServiceHeader = ((Clarity.DistributedTasks.TaskService.ClarityServiceHeader)(inValues[0]));
            string modelIdentifier = ((string)(inValues[1]));
            return this.BeginDoesModelExistInProject(ClarityServiceHeader, modelIdentifier, callback, asyncState);
        }
        
        private object[] OnEndDoesModelExistInProject(System.IAsyncResult result) {
            bool retVal = this.EndDoesModelExistInProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDoesModelExistInProjectCompleted(object state) {
            if ((this.DoesModelExistInProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DoesModelExistInProjectCompleted(this, new DoesModelExistInProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DoesModelExistInProjectAsync(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier) {
            this.DoesModelExistInProjectAsync(ClarityServiceHeader, modelIdentifier, null);
        }
        
        public void DoesModelExistInProjectAsync(ClarityServiceHeader ClarityServiceHeader, string modelIdentifier, object userState) {
            if ((this.onBeginDoesModelExistInProjectDelegate == null)) {
                this.onBeginDoesModelExistInProjectDelegate = new BeginOperationDelegate(this.OnBeginDoesModelExistInProject);
            }
            if ((this.onEndDoesModelExistInProjectDelegate == null)) {
                this.onEndDoesModelExistInProjectDelegate = new EndOperationDelegate(this.OnEndDoesModelExistInProject);
            }
            if ((this.onDoesModelExistInProjectCompletedDelegate == null)) {
                this.onDoesModelExistInProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoesModelExistInProjectCompleted);
            }
            base.InvokeAsync(this.onBeginDoesModelExistInProjectDelegate, new object[] {
                        ClarityServiceHeader,
                        modelIdentifier}, this.onEndDoesModelExistInProjectDelegate, this.onDoesModelExistInProjectCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesResponse TaskServiceSoap.GetProjectTaskSchedules(Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesRequest request) {
            return base.Channel.GetProjectTaskSchedules(request);
        }
        
        public WebTaskSchedule[] GetProjectTaskSchedules(ClarityServiceHeader ClarityServiceHeader, string projectName) {
            Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesRequest inValue = new Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectName = projectName;
            Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesResponse retVal = ((TaskServiceSoap)(this)).GetProjectTaskSchedules(inValue);
            return retVal.GetProjectTaskSchedulesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginGetProjectTaskSchedules(Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProjectTaskSchedules(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProjectTaskSchedules(ClarityServiceHeader ClarityServiceHeader, string projectName, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesRequest inValue = new Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectName = projectName;
            return ((TaskServiceSoap)(this)).BeginGetProjectTaskSchedules(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesResponse TaskServiceSoap.EndGetProjectTaskSchedules(System.IAsyncResult result) {
            return base.Channel.EndGetProjectTaskSchedules(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebTaskSchedule[] EndGetProjectTaskSchedules(System.IAsyncResult result) {
            Clarity.DistributedTasks.TaskService.GetProjectTaskSchedulesResponse retVal = ((TaskServiceSoap)(this)).EndGetProjectTaskSchedules(result);
            return retVal.GetProjectTaskSchedulesResult;
        }
        
        private System.IAsyncResult OnBeginGetProjectTaskSchedules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClarityServiceHeader ClarityServiceHeader = ((Clarity.DistributedTasks.TaskService.ClarityServiceHeader)(inValues[0]));
            string projectName = ((string)(inValues[1]));
            return this.BeginGetProjectTaskSchedules(ClarityServiceHeader, projectName, callback, asyncState);
        }
        
        private object[] OnEndGetProjectTaskSchedules(System.IAsyncResult result) {
            WebTaskSchedule[] retVal = this.EndGetProjectTaskSchedules(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProjectTaskSchedulesCompleted(object state) {
            if ((this.GetProjectTaskSchedulesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProjectTaskSchedulesCompleted(this, new GetProjectTaskSchedulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProjectTaskSchedulesAsync(ClarityServiceHeader ClarityServiceHeader, string projectName) {
            this.GetProjectTaskSchedulesAsync(ClarityServiceHeader, projectName, null);
        }
        
        public void GetProjectTaskSchedulesAsync(ClarityServiceHeader ClarityServiceHeader, string projectName, object userState) {
            if ((this.onBeginGetProjectTaskSchedulesDelegate == null)) {
                this.onBeginGetProjectTaskSchedulesDelegate = new BeginOperationDelegate(this.OnBeginGetProjectTaskSchedules);
            }
            if ((this.onEndGetProjectTaskSchedulesDelegate == null)) {
                this.onEndGetProjectTaskSchedulesDelegate = new EndOperationDelegate(this.OnEndGetProjectTaskSchedules);
            }
            if ((this.onGetProjectTaskSchedulesCompletedDelegate == null)) {
                this.onGetProjectTaskSchedulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProjectTaskSchedulesCompleted);
            }
            base.InvokeAsync(this.onBeginGetProjectTaskSchedulesDelegate, new object[] {
                        ClarityServiceHeader,
                        projectName}, this.onEndGetProjectTaskSchedulesDelegate, this.onGetProjectTaskSchedulesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.CreateProjectTaskResponse TaskServiceSoap.CreateProjectTask(Clarity.DistributedTasks.TaskService.CreateProjectTaskRequest request) {
            return base.Channel.CreateProjectTask(request);
        }

        public int CreateProjectTask(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId) {
            Clarity.DistributedTasks.TaskService.CreateProjectTaskRequest inValue = new Clarity.DistributedTasks.TaskService.CreateProjectTaskRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.taskScheduleId = taskScheduleId;
            Clarity.DistributedTasks.TaskService.CreateProjectTaskResponse retVal = ((TaskServiceSoap)(this)).CreateProjectTask(inValue);
            return retVal.CreateProjectTaskResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginCreateProjectTask(Clarity.DistributedTasks.TaskService.CreateProjectTaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateProjectTask(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateProjectTask(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.CreateProjectTaskRequest inValue = new Clarity.DistributedTasks.TaskService.CreateProjectTaskRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.taskScheduleId = taskScheduleId;
            return ((TaskServiceSoap)(this)).BeginCreateProjectTask(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.CreateProjectTaskResponse TaskServiceSoap.EndCreateProjectTask(System.IAsyncResult result) {
            return base.Channel.EndCreateProjectTask(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCreateProjectTask(System.IAsyncResult result) {
            Clarity.DistributedTasks.TaskService.CreateProjectTaskResponse retVal = ((TaskServiceSoap)(this)).EndCreateProjectTask(result);
            return retVal.CreateProjectTaskResult;
        }
        
        private System.IAsyncResult OnBeginCreateProjectTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClarityServiceHeader ClarityServiceHeader = ((Clarity.DistributedTasks.TaskService.ClarityServiceHeader)(inValues[0]));
            int taskScheduleId = ((int)(inValues[1]));
            return this.BeginCreateProjectTask(ClarityServiceHeader, taskScheduleId, callback, asyncState);
        }
        
        private object[] OnEndCreateProjectTask(System.IAsyncResult result) {
            int retVal = this.EndCreateProjectTask(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateProjectTaskCompleted(object state) {
            if ((this.CreateProjectTaskCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateProjectTaskCompleted(this, new CreateProjectTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateProjectTaskAsync(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId) {
            this.CreateProjectTaskAsync(ClarityServiceHeader, taskScheduleId, null);
        }
        
        public void CreateProjectTaskAsync(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId, object userState) {
            if ((this.onBeginCreateProjectTaskDelegate == null)) {
                this.onBeginCreateProjectTaskDelegate = new BeginOperationDelegate(this.OnBeginCreateProjectTask);
            }
            if ((this.onEndCreateProjectTaskDelegate == null)) {
                this.onEndCreateProjectTaskDelegate = new EndOperationDelegate(this.OnEndCreateProjectTask);
            }
            if ((this.onCreateProjectTaskCompletedDelegate == null)) {
                this.onCreateProjectTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateProjectTaskCompleted);
            }
            base.InvokeAsync(this.onBeginCreateProjectTaskDelegate, new object[] {
                        ClarityServiceHeader,
                        taskScheduleId}, this.onEndCreateProjectTaskDelegate, this.onCreateProjectTaskCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.CreateProjectFileTaskResponse TaskServiceSoap.CreateProjectFileTask(Clarity.DistributedTasks.TaskService.CreateProjectFileTaskRequest request) {
            return base.Channel.CreateProjectFileTask(request);
        }
        
        public int CreateProjectFileTask(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId, string modelName, WebTaskParameter[] overrideParams) {
            Clarity.DistributedTasks.TaskService.CreateProjectFileTaskRequest inValue = new Clarity.DistributedTasks.TaskService.CreateProjectFileTaskRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.taskScheduleId = taskScheduleId;
            inValue.modelName = modelName;
            inValue.overrideParams = overrideParams;
            Clarity.DistributedTasks.TaskService.CreateProjectFileTaskResponse retVal = ((TaskServiceSoap)(this)).CreateProjectFileTask(inValue);
            return retVal.CreateProjectFileTaskResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginCreateProjectFileTask(Clarity.DistributedTasks.TaskService.CreateProjectFileTaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateProjectFileTask(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateProjectFileTask(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId, string modelName, WebTaskParameter[] overrideParams, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.CreateProjectFileTaskRequest inValue = new Clarity.DistributedTasks.TaskService.CreateProjectFileTaskRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.taskScheduleId = taskScheduleId;
            inValue.modelName = modelName;
            inValue.overrideParams = overrideParams;
            return ((TaskServiceSoap)(this)).BeginCreateProjectFileTask(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.CreateProjectFileTaskResponse TaskServiceSoap.EndCreateProjectFileTask(System.IAsyncResult result) {
            return base.Channel.EndCreateProjectFileTask(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCreateProjectFileTask(System.IAsyncResult result) {
            Clarity.DistributedTasks.TaskService.CreateProjectFileTaskResponse retVal = ((TaskServiceSoap)(this)).EndCreateProjectFileTask(result);
            return retVal.CreateProjectFileTaskResult;
        }
        
        private System.IAsyncResult OnBeginCreateProjectFileTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClarityServiceHeader ClarityServiceHeader = ((Clarity.DistributedTasks.TaskService.ClarityServiceHeader)(inValues[0]));
            int taskScheduleId = ((int)(inValues[1]));
            string modelName = ((string)(inValues[2]));
            WebTaskParameter[] overrideParams = ((WebTaskParameter[])(inValues[3]));
            return this.BeginCreateProjectFileTask(ClarityServiceHeader, taskScheduleId, modelName, overrideParams, callback, asyncState);
        }
        
        private object[] OnEndCreateProjectFileTask(System.IAsyncResult result) {
            int retVal = this.EndCreateProjectFileTask(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateProjectFileTaskCompleted(object state) {
            if ((this.CreateProjectFileTaskCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateProjectFileTaskCompleted(this, new CreateProjectFileTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateProjectFileTaskAsync(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId, string modelName, WebTaskParameter[] overrideParams) {
            this.CreateProjectFileTaskAsync(ClarityServiceHeader, taskScheduleId, modelName, overrideParams, null);
        }
        
        public void CreateProjectFileTaskAsync(ClarityServiceHeader ClarityServiceHeader, int taskScheduleId, string modelName, WebTaskParameter[] overrideParams, object userState) {
            if ((this.onBeginCreateProjectFileTaskDelegate == null)) {
                this.onBeginCreateProjectFileTaskDelegate = new BeginOperationDelegate(this.OnBeginCreateProjectFileTask);
            }
            if ((this.onEndCreateProjectFileTaskDelegate == null)) {
                this.onEndCreateProjectFileTaskDelegate = new EndOperationDelegate(this.OnEndCreateProjectFileTask);
            }
            if ((this.onCreateProjectFileTaskCompletedDelegate == null)) {
                this.onCreateProjectFileTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateProjectFileTaskCompleted);
            }
            base.InvokeAsync(this.onBeginCreateProjectFileTaskDelegate, new object[] {
                        ClarityServiceHeader,
                        taskScheduleId,
                        modelName,
                        overrideParams}, this.onEndCreateProjectFileTaskDelegate, this.onCreateProjectFileTaskCompletedDelegate, userState);
        }
        
        public WebTask[] RequestTasks(string serviceToken, string server, string name) {
            return base.Channel.RequestTasks(serviceToken, server, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestTasks(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestTasks(serviceToken, server, name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebTask[] EndRequestTasks(System.IAsyncResult result) {
            return base.Channel.EndRequestTasks(result);
        }
        
        private System.IAsyncResult OnBeginRequestTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginRequestTasks(serviceToken, server, name, callback, asyncState);
        }
        
        private object[] OnEndRequestTasks(System.IAsyncResult result) {
            WebTask[] retVal = this.EndRequestTasks(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestTasksCompleted(object state) {
            if ((this.RequestTasksCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestTasksCompleted(this, new RequestTasksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestTasksAsync(string serviceToken, string server, string name) {
            this.RequestTasksAsync(serviceToken, server, name, null);
        }
        
        public void RequestTasksAsync(string serviceToken, string server, string name, object userState) {
            if ((this.onBeginRequestTasksDelegate == null)) {
                this.onBeginRequestTasksDelegate = new BeginOperationDelegate(this.OnBeginRequestTasks);
            }
            if ((this.onEndRequestTasksDelegate == null)) {
                this.onEndRequestTasksDelegate = new EndOperationDelegate(this.OnEndRequestTasks);
            }
            if ((this.onRequestTasksCompletedDelegate == null)) {
                this.onRequestTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestTasksCompleted);
            }
            base.InvokeAsync(this.onBeginRequestTasksDelegate, new object[] {
                        serviceToken,
                        server,
                        name}, this.onEndRequestTasksDelegate, this.onRequestTasksCompletedDelegate, userState);
        }
        
        public WebTask[] RequestTasksWithSecurityContext(string serviceToken, string server, string processorName, string securityContextName, string userName) {
            return base.Channel.RequestTasksWithSecurityContext(serviceToken, server, processorName, securityContextName, userName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestTasksWithSecurityContext(string serviceToken, string server, string processorName, string securityContextName, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestTasksWithSecurityContext(serviceToken, server, processorName, securityContextName, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebTask[] EndRequestTasksWithSecurityContext(System.IAsyncResult result) {
            return base.Channel.EndRequestTasksWithSecurityContext(result);
        }
        
        private System.IAsyncResult OnBeginRequestTasksWithSecurityContext(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string processorName = ((string)(inValues[2]));
            string securityContextName = ((string)(inValues[3]));
            string userName = ((string)(inValues[4]));
            return this.BeginRequestTasksWithSecurityContext(serviceToken, server, processorName, securityContextName, userName, callback, asyncState);
        }
        
        private object[] OnEndRequestTasksWithSecurityContext(System.IAsyncResult result) {
            WebTask[] retVal = this.EndRequestTasksWithSecurityContext(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestTasksWithSecurityContextCompleted(object state) {
            if ((this.RequestTasksWithSecurityContextCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestTasksWithSecurityContextCompleted(this, new RequestTasksWithSecurityContextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestTasksWithSecurityContextAsync(string serviceToken, string server, string processorName, string securityContextName, string userName) {
            this.RequestTasksWithSecurityContextAsync(serviceToken, server, processorName, securityContextName, userName, null);
        }
        
        public void RequestTasksWithSecurityContextAsync(string serviceToken, string server, string processorName, string securityContextName, string userName, object userState) {
            if ((this.onBeginRequestTasksWithSecurityContextDelegate == null)) {
                this.onBeginRequestTasksWithSecurityContextDelegate = new BeginOperationDelegate(this.OnBeginRequestTasksWithSecurityContext);
            }
            if ((this.onEndRequestTasksWithSecurityContextDelegate == null)) {
                this.onEndRequestTasksWithSecurityContextDelegate = new EndOperationDelegate(this.OnEndRequestTasksWithSecurityContext);
            }
            if ((this.onRequestTasksWithSecurityContextCompletedDelegate == null)) {
                this.onRequestTasksWithSecurityContextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestTasksWithSecurityContextCompleted);
            }
            base.InvokeAsync(this.onBeginRequestTasksWithSecurityContextDelegate, new object[] {
                        serviceToken,
                        server,
                        processorName,
                        securityContextName,
                        userName}, this.onEndRequestTasksWithSecurityContextDelegate, this.onRequestTasksWithSecurityContextCompletedDelegate, userState);
        }
        
        public WebTask[] RequestMyTasks(string serviceToken, string server, string name) {
            return base.Channel.RequestMyTasks(serviceToken, server, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestMyTasks(string serviceToken, string server, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestMyTasks(serviceToken, server, name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebTask[] EndRequestMyTasks(System.IAsyncResult result) {
            return base.Channel.EndRequestMyTasks(result);
        }
        
        private System.IAsyncResult OnBeginRequestMyTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginRequestMyTasks(serviceToken, server, name, callback, asyncState);
        }
        
        private object[] OnEndRequestMyTasks(System.IAsyncResult result) {
            WebTask[] retVal = this.EndRequestMyTasks(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestMyTasksCompleted(object state) {
            if ((this.RequestMyTasksCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestMyTasksCompleted(this, new RequestMyTasksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestMyTasksAsync(string serviceToken, string server, string name) {
            this.RequestMyTasksAsync(serviceToken, server, name, null);
        }
        
        public void RequestMyTasksAsync(string serviceToken, string server, string name, object userState) {
            if ((this.onBeginRequestMyTasksDelegate == null)) {
                this.onBeginRequestMyTasksDelegate = new BeginOperationDelegate(this.OnBeginRequestMyTasks);
            }
            if ((this.onEndRequestMyTasksDelegate == null)) {
                this.onEndRequestMyTasksDelegate = new EndOperationDelegate(this.OnEndRequestMyTasks);
            }
            if ((this.onRequestMyTasksCompletedDelegate == null)) {
                this.onRequestMyTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestMyTasksCompleted);
            }
            base.InvokeAsync(this.onBeginRequestMyTasksDelegate, new object[] {
                        serviceToken,
                        server,
                        name}, this.onEndRequestMyTasksDelegate, this.onRequestMyTasksCompletedDelegate, userState);
        }
        
        public int[] ClaimTasks(string serviceToken, string server, string name, int processId, int[] taskIds) {
            return base.Channel.ClaimTasks(serviceToken, server, name, processId, taskIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClaimTasks(string serviceToken, string server, string name, int processId, int[] taskIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaimTasks(serviceToken, server, name, processId, taskIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int[] EndClaimTasks(System.IAsyncResult result) {
            return base.Channel.EndClaimTasks(result);
        }
        
        private System.IAsyncResult OnBeginClaimTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            int processId = ((int)(inValues[3]));
            int[] taskIds = ((int[])(inValues[4]));
            return this.BeginClaimTasks(serviceToken, server, name, processId, taskIds, callback, asyncState);
        }
        
        private object[] OnEndClaimTasks(System.IAsyncResult result) {
            int[] retVal = this.EndClaimTasks(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClaimTasksCompleted(object state) {
            if ((this.ClaimTasksCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimTasksCompleted(this, new ClaimTasksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimTasksAsync(string serviceToken, string server, string name, int processId, int[] taskIds) {
            this.ClaimTasksAsync(serviceToken, server, name, processId, taskIds, null);
        }
        
        public void ClaimTasksAsync(string serviceToken, string server, string name, int processId, int[] taskIds, object userState) {
            if ((this.onBeginClaimTasksDelegate == null)) {
                this.onBeginClaimTasksDelegate = new BeginOperationDelegate(this.OnBeginClaimTasks);
            }
            if ((this.onEndClaimTasksDelegate == null)) {
                this.onEndClaimTasksDelegate = new EndOperationDelegate(this.OnEndClaimTasks);
            }
            if ((this.onClaimTasksCompletedDelegate == null)) {
                this.onClaimTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimTasksCompleted);
            }
            base.InvokeAsync(this.onBeginClaimTasksDelegate, new object[] {
                        serviceToken,
                        server,
                        name,
                        processId,
                        taskIds}, this.onEndClaimTasksDelegate, this.onClaimTasksCompletedDelegate, userState);
        }
        
        public int[] ClaimTasks2(string serviceToken, string server, string name, int processId, string journalFile, int[] taskIds) {
            return base.Channel.ClaimTasks2(serviceToken, server, name, processId, journalFile, taskIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClaimTasks2(string serviceToken, string server, string name, int processId, string journalFile, int[] taskIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaimTasks2(serviceToken, server, name, processId, journalFile, taskIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int[] EndClaimTasks2(System.IAsyncResult result) {
            return base.Channel.EndClaimTasks2(result);
        }
        
        private System.IAsyncResult OnBeginClaimTasks2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string server = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            int processId = ((int)(inValues[3]));
            string journalFile = ((string)(inValues[4]));
            int[] taskIds = ((int[])(inValues[5]));
            return this.BeginClaimTasks2(serviceToken, server, name, processId, journalFile, taskIds, callback, asyncState);
        }
        
        private object[] OnEndClaimTasks2(System.IAsyncResult result) {
            int[] retVal = this.EndClaimTasks2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClaimTasks2Completed(object state) {
            if ((this.ClaimTasks2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimTasks2Completed(this, new ClaimTasks2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimTasks2Async(string serviceToken, string server, string name, int processId, string journalFile, int[] taskIds) {
            this.ClaimTasks2Async(serviceToken, server, name, processId, journalFile, taskIds, null);
        }
        
        public void ClaimTasks2Async(string serviceToken, string server, string name, int processId, string journalFile, int[] taskIds, object userState) {
            if ((this.onBeginClaimTasks2Delegate == null)) {
                this.onBeginClaimTasks2Delegate = new BeginOperationDelegate(this.OnBeginClaimTasks2);
            }
            if ((this.onEndClaimTasks2Delegate == null)) {
                this.onEndClaimTasks2Delegate = new EndOperationDelegate(this.OnEndClaimTasks2);
            }
            if ((this.onClaimTasks2CompletedDelegate == null)) {
                this.onClaimTasks2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimTasks2Completed);
            }
            base.InvokeAsync(this.onBeginClaimTasks2Delegate, new object[] {
                        serviceToken,
                        server,
                        name,
                        processId,
                        journalFile,
                        taskIds}, this.onEndClaimTasks2Delegate, this.onClaimTasks2CompletedDelegate, userState);
        }
        
        public bool SetTaskInProgress(string serviceToken, WebTask task) {
            return base.Channel.SetTaskInProgress(serviceToken, task);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTaskInProgress(string serviceToken, WebTask task, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskInProgress(serviceToken, task, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetTaskInProgress(System.IAsyncResult result) {
            return base.Channel.EndSetTaskInProgress(result);
        }
        
        private System.IAsyncResult OnBeginSetTaskInProgress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            WebTask task = ((WebTask)(inValues[1]));
            return this.BeginSetTaskInProgress(serviceToken, task, callback, asyncState);
        }
        
        private object[] OnEndSetTaskInProgress(System.IAsyncResult result) {
            bool retVal = this.EndSetTaskInProgress(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetTaskInProgressCompleted(object state) {
            if ((this.SetTaskInProgressCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetTaskInProgressCompleted(this, new SetTaskInProgressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTaskInProgressAsync(string serviceToken, WebTask task) {
            this.SetTaskInProgressAsync(serviceToken, task, null);
        }
        
        public void SetTaskInProgressAsync(string serviceToken, WebTask task, object userState) {
            if ((this.onBeginSetTaskInProgressDelegate == null)) {
                this.onBeginSetTaskInProgressDelegate = new BeginOperationDelegate(this.OnBeginSetTaskInProgress);
            }
            if ((this.onEndSetTaskInProgressDelegate == null)) {
                this.onEndSetTaskInProgressDelegate = new EndOperationDelegate(this.OnEndSetTaskInProgress);
            }
            if ((this.onSetTaskInProgressCompletedDelegate == null)) {
                this.onSetTaskInProgressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTaskInProgressCompleted);
            }
            base.InvokeAsync(this.onBeginSetTaskInProgressDelegate, new object[] {
                        serviceToken,
                        task}, this.onEndSetTaskInProgressDelegate, this.onSetTaskInProgressCompletedDelegate, userState);
        }
        
        public bool SetTaskCompleted(string serviceToken, WebTask task) {
            return base.Channel.SetTaskCompleted(serviceToken, task);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTaskCompleted(string serviceToken, WebTask task, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskCompleted(serviceToken, task, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetTaskCompleted(System.IAsyncResult result) {
            return base.Channel.EndSetTaskCompleted(result);
        }
        
        private System.IAsyncResult OnBeginSetTaskCompleted(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            WebTask task = ((WebTask)(inValues[1]));
            return this.BeginSetTaskCompleted(serviceToken, task, callback, asyncState);
        }
        
        private object[] OnEndSetTaskCompleted(System.IAsyncResult result) {
            bool retVal = this.EndSetTaskCompleted(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetTaskCompletedCompleted(object state) {
            if ((this.SetTaskCompletedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetTaskCompletedCompleted(this, new SetTaskCompletedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTaskCompletedAsync(string serviceToken, WebTask task) {
            this.SetTaskCompletedAsync(serviceToken, task, null);
        }
        
        public void SetTaskCompletedAsync(string serviceToken, WebTask task, object userState) {
            if ((this.onBeginSetTaskCompletedDelegate == null)) {
                this.onBeginSetTaskCompletedDelegate = new BeginOperationDelegate(this.OnBeginSetTaskCompleted);
            }
            if ((this.onEndSetTaskCompletedDelegate == null)) {
                this.onEndSetTaskCompletedDelegate = new EndOperationDelegate(this.OnEndSetTaskCompleted);
            }
            if ((this.onSetTaskCompletedCompletedDelegate == null)) {
                this.onSetTaskCompletedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTaskCompletedCompleted);
            }
            base.InvokeAsync(this.onBeginSetTaskCompletedDelegate, new object[] {
                        serviceToken,
                        task}, this.onEndSetTaskCompletedDelegate, this.onSetTaskCompletedCompletedDelegate, userState);
        }
        
        public bool SetCloudTaskCompleted(string serviceToken, WebTask task, float externalJobTime, string externalJobData) {
            return base.Channel.SetCloudTaskCompleted(serviceToken, task, externalJobTime, externalJobData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCloudTaskCompleted(string serviceToken, WebTask task, float externalJobTime, string externalJobData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCloudTaskCompleted(serviceToken, task, externalJobTime, externalJobData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetCloudTaskCompleted(System.IAsyncResult result) {
            return base.Channel.EndSetCloudTaskCompleted(result);
        }
        
        private System.IAsyncResult OnBeginSetCloudTaskCompleted(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            WebTask task = ((WebTask)(inValues[1]));
            float externalJobTime = ((float)(inValues[2]));
            string externalJobData = ((string)(inValues[3]));
            return this.BeginSetCloudTaskCompleted(serviceToken, task, externalJobTime, externalJobData, callback, asyncState);
        }
        
        private object[] OnEndSetCloudTaskCompleted(System.IAsyncResult result) {
            bool retVal = this.EndSetCloudTaskCompleted(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetCloudTaskCompletedCompleted(object state) {
            if ((this.SetCloudTaskCompletedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCloudTaskCompletedCompleted(this, new SetCloudTaskCompletedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetCloudTaskCompletedAsync(string serviceToken, WebTask task, float externalJobTime, string externalJobData) {
            this.SetCloudTaskCompletedAsync(serviceToken, task, externalJobTime, externalJobData, null);
        }
        
        public void SetCloudTaskCompletedAsync(string serviceToken, WebTask task, float externalJobTime, string externalJobData, object userState) {
            if ((this.onBeginSetCloudTaskCompletedDelegate == null)) {
                this.onBeginSetCloudTaskCompletedDelegate = new BeginOperationDelegate(this.OnBeginSetCloudTaskCompleted);
            }
            if ((this.onEndSetCloudTaskCompletedDelegate == null)) {
                this.onEndSetCloudTaskCompletedDelegate = new EndOperationDelegate(this.OnEndSetCloudTaskCompleted);
            }
            if ((this.onSetCloudTaskCompletedCompletedDelegate == null)) {
                this.onSetCloudTaskCompletedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCloudTaskCompletedCompleted);
            }
            base.InvokeAsync(this.onBeginSetCloudTaskCompletedDelegate, new object[] {
                        serviceToken,
                        task,
                        externalJobTime,
                        externalJobData}, this.onEndSetCloudTaskCompletedDelegate, this.onSetCloudTaskCompletedCompletedDelegate, userState);
        }
        
        public bool SetTaskErrored(string serviceToken, WebTask task) {
            return base.Channel.SetTaskErrored(serviceToken, task);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTaskErrored(string serviceToken, WebTask task, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskErrored(serviceToken, task, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetTaskErrored(System.IAsyncResult result) {
            return base.Channel.EndSetTaskErrored(result);
        }
        
        private System.IAsyncResult OnBeginSetTaskErrored(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            WebTask task = ((WebTask)(inValues[1]));
            return this.BeginSetTaskErrored(serviceToken, task, callback, asyncState);
        }
        
        private object[] OnEndSetTaskErrored(System.IAsyncResult result) {
            bool retVal = this.EndSetTaskErrored(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetTaskErroredCompleted(object state) {
            if ((this.SetTaskErroredCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetTaskErroredCompleted(this, new SetTaskErroredCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTaskErroredAsync(string serviceToken, WebTask task) {
            this.SetTaskErroredAsync(serviceToken, task, null);
        }
        
        public void SetTaskErroredAsync(string serviceToken, WebTask task, object userState) {
            if ((this.onBeginSetTaskErroredDelegate == null)) {
                this.onBeginSetTaskErroredDelegate = new BeginOperationDelegate(this.OnBeginSetTaskErrored);
            }
            if ((this.onEndSetTaskErroredDelegate == null)) {
                this.onEndSetTaskErroredDelegate = new EndOperationDelegate(this.OnEndSetTaskErrored);
            }
            if ((this.onSetTaskErroredCompletedDelegate == null)) {
                this.onSetTaskErroredCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTaskErroredCompleted);
            }
            base.InvokeAsync(this.onBeginSetTaskErroredDelegate, new object[] {
                        serviceToken,
                        task}, this.onEndSetTaskErroredDelegate, this.onSetTaskErroredCompletedDelegate, userState);
        }
        
        public bool SetCloudTaskErrored(string serviceToken, WebTask task, float externalJobTime, string externalJobData) {
            return base.Channel.SetCloudTaskErrored(serviceToken, task, externalJobTime, externalJobData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCloudTaskErrored(string serviceToken, WebTask task, float externalJobTime, string externalJobData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCloudTaskErrored(serviceToken, task, externalJobTime, externalJobData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetCloudTaskErrored(System.IAsyncResult result) {
            return base.Channel.EndSetCloudTaskErrored(result);
        }
        
        private System.IAsyncResult OnBeginSetCloudTaskErrored(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            WebTask task = ((WebTask)(inValues[1]));
            float externalJobTime = ((float)(inValues[2]));
            string externalJobData = ((string)(inValues[3]));
            return this.BeginSetCloudTaskErrored(serviceToken, task, externalJobTime, externalJobData, callback, asyncState);
        }
        
        private object[] OnEndSetCloudTaskErrored(System.IAsyncResult result) {
            bool retVal = this.EndSetCloudTaskErrored(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetCloudTaskErroredCompleted(object state) {
            if ((this.SetCloudTaskErroredCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCloudTaskErroredCompleted(this, new SetCloudTaskErroredCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetCloudTaskErroredAsync(string serviceToken, WebTask task, float externalJobTime, string externalJobData) {
            this.SetCloudTaskErroredAsync(serviceToken, task, externalJobTime, externalJobData, null);
        }
        
        public void SetCloudTaskErroredAsync(string serviceToken, WebTask task, float externalJobTime, string externalJobData, object userState) {
            if ((this.onBeginSetCloudTaskErroredDelegate == null)) {
                this.onBeginSetCloudTaskErroredDelegate = new BeginOperationDelegate(this.OnBeginSetCloudTaskErrored);
            }
            if ((this.onEndSetCloudTaskErroredDelegate == null)) {
                this.onEndSetCloudTaskErroredDelegate = new EndOperationDelegate(this.OnEndSetCloudTaskErrored);
            }
            if ((this.onSetCloudTaskErroredCompletedDelegate == null)) {
                this.onSetCloudTaskErroredCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCloudTaskErroredCompleted);
            }
            base.InvokeAsync(this.onBeginSetCloudTaskErroredDelegate, new object[] {
                        serviceToken,
                        task,
                        externalJobTime,
                        externalJobData}, this.onEndSetCloudTaskErroredDelegate, this.onSetCloudTaskErroredCompletedDelegate, userState);
        }
        
        public bool SetTaskKilled(string serviceToken, int taskId) {
            return base.Channel.SetTaskKilled(serviceToken, taskId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTaskKilled(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskKilled(serviceToken, taskId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetTaskKilled(System.IAsyncResult result) {
            return base.Channel.EndSetTaskKilled(result);
        }
        
        private System.IAsyncResult OnBeginSetTaskKilled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            int taskId = ((int)(inValues[1]));
            return this.BeginSetTaskKilled(serviceToken, taskId, callback, asyncState);
        }
        
        private object[] OnEndSetTaskKilled(System.IAsyncResult result) {
            bool retVal = this.EndSetTaskKilled(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetTaskKilledCompleted(object state) {
            if ((this.SetTaskKilledCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetTaskKilledCompleted(this, new SetTaskKilledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTaskKilledAsync(string serviceToken, int taskId) {
            this.SetTaskKilledAsync(serviceToken, taskId, null);
        }
        
        public void SetTaskKilledAsync(string serviceToken, int taskId, object userState) {
            if ((this.onBeginSetTaskKilledDelegate == null)) {
                this.onBeginSetTaskKilledDelegate = new BeginOperationDelegate(this.OnBeginSetTaskKilled);
            }
            if ((this.onEndSetTaskKilledDelegate == null)) {
                this.onEndSetTaskKilledDelegate = new EndOperationDelegate(this.OnEndSetTaskKilled);
            }
            if ((this.onSetTaskKilledCompletedDelegate == null)) {
                this.onSetTaskKilledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTaskKilledCompleted);
            }
            base.InvokeAsync(this.onBeginSetTaskKilledDelegate, new object[] {
                        serviceToken,
                        taskId}, this.onEndSetTaskKilledDelegate, this.onSetTaskKilledCompletedDelegate, userState);
        }
        
        public bool SetTaskSkipped(string serviceToken, int taskId) {
            return base.Channel.SetTaskSkipped(serviceToken, taskId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTaskSkipped(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskSkipped(serviceToken, taskId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetTaskSkipped(System.IAsyncResult result) {
            return base.Channel.EndSetTaskSkipped(result);
        }
        
        private System.IAsyncResult OnBeginSetTaskSkipped(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            int taskId = ((int)(inValues[1]));
            return this.BeginSetTaskSkipped(serviceToken, taskId, callback, asyncState);
        }
        
        private object[] OnEndSetTaskSkipped(System.IAsyncResult result) {
            bool retVal = this.EndSetTaskSkipped(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetTaskSkippedCompleted(object state) {
            if ((this.SetTaskSkippedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetTaskSkippedCompleted(this, new SetTaskSkippedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTaskSkippedAsync(string serviceToken, int taskId) {
            this.SetTaskSkippedAsync(serviceToken, taskId, null);
        }
        
        public void SetTaskSkippedAsync(string serviceToken, int taskId, object userState) {
            if ((this.onBeginSetTaskSkippedDelegate == null)) {
                this.onBeginSetTaskSkippedDelegate = new BeginOperationDelegate(this.OnBeginSetTaskSkipped);
            }
            if ((this.onEndSetTaskSkippedDelegate == null)) {
                this.onEndSetTaskSkippedDelegate = new EndOperationDelegate(this.OnEndSetTaskSkipped);
            }
            if ((this.onSetTaskSkippedCompletedDelegate == null)) {
                this.onSetTaskSkippedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTaskSkippedCompleted);
            }
            base.InvokeAsync(this.onBeginSetTaskSkippedDelegate, new object[] {
                        serviceToken,
                        taskId}, this.onEndSetTaskSkippedDelegate, this.onSetTaskSkippedCompletedDelegate, userState);
        }
        
        public bool ResetTaskToNew(string serviceToken, int taskId) {
            return base.Channel.ResetTaskToNew(serviceToken, taskId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetTaskToNew(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetTaskToNew(serviceToken, taskId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndResetTaskToNew(System.IAsyncResult result) {
            return base.Channel.EndResetTaskToNew(result);
        }
        
        private System.IAsyncResult OnBeginResetTaskToNew(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            int taskId = ((int)(inValues[1]));
            return this.BeginResetTaskToNew(serviceToken, taskId, callback, asyncState);
        }
        
        private object[] OnEndResetTaskToNew(System.IAsyncResult result) {
            bool retVal = this.EndResetTaskToNew(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResetTaskToNewCompleted(object state) {
            if ((this.ResetTaskToNewCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResetTaskToNewCompleted(this, new ResetTaskToNewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetTaskToNewAsync(string serviceToken, int taskId) {
            this.ResetTaskToNewAsync(serviceToken, taskId, null);
        }
        
        public void ResetTaskToNewAsync(string serviceToken, int taskId, object userState) {
            if ((this.onBeginResetTaskToNewDelegate == null)) {
                this.onBeginResetTaskToNewDelegate = new BeginOperationDelegate(this.OnBeginResetTaskToNew);
            }
            if ((this.onEndResetTaskToNewDelegate == null)) {
                this.onEndResetTaskToNewDelegate = new EndOperationDelegate(this.OnEndResetTaskToNew);
            }
            if ((this.onResetTaskToNewCompletedDelegate == null)) {
                this.onResetTaskToNewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetTaskToNewCompleted);
            }
            base.InvokeAsync(this.onBeginResetTaskToNewDelegate, new object[] {
                        serviceToken,
                        taskId}, this.onEndResetTaskToNewDelegate, this.onResetTaskToNewCompletedDelegate, userState);
        }
        
        public void LogTaskAction(string serviceToken, int taskId, WebTaskEventLog[] logEntries) {
            base.Channel.LogTaskAction(serviceToken, taskId, logEntries);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogTaskAction(string serviceToken, int taskId, WebTaskEventLog[] logEntries, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogTaskAction(serviceToken, taskId, logEntries, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogTaskAction(System.IAsyncResult result) {
            base.Channel.EndLogTaskAction(result);
        }
        
        private System.IAsyncResult OnBeginLogTaskAction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            int taskId = ((int)(inValues[1]));
            WebTaskEventLog[] logEntries = ((WebTaskEventLog[])(inValues[2]));
            return this.BeginLogTaskAction(serviceToken, taskId, logEntries, callback, asyncState);
        }
        
        private object[] OnEndLogTaskAction(System.IAsyncResult result) {
            this.EndLogTaskAction(result);
            return null;
        }
        
        private void OnLogTaskActionCompleted(object state) {
            if ((this.LogTaskActionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogTaskActionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogTaskActionAsync(string serviceToken, int taskId, WebTaskEventLog[] logEntries) {
            this.LogTaskActionAsync(serviceToken, taskId, logEntries, null);
        }
        
        public void LogTaskActionAsync(string serviceToken, int taskId, WebTaskEventLog[] logEntries, object userState) {
            if ((this.onBeginLogTaskActionDelegate == null)) {
                this.onBeginLogTaskActionDelegate = new BeginOperationDelegate(this.OnBeginLogTaskAction);
            }
            if ((this.onEndLogTaskActionDelegate == null)) {
                this.onEndLogTaskActionDelegate = new EndOperationDelegate(this.OnEndLogTaskAction);
            }
            if ((this.onLogTaskActionCompletedDelegate == null)) {
                this.onLogTaskActionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogTaskActionCompleted);
            }
            base.InvokeAsync(this.onBeginLogTaskActionDelegate, new object[] {
                        serviceToken,
                        taskId,
                        logEntries}, this.onEndLogTaskActionDelegate, this.onLogTaskActionCompletedDelegate, userState);
        }
        
        public void SetRevitServerModelPriority(string serviceToken, string projectExternalId, string path, int priority) {
            base.Channel.SetRevitServerModelPriority(serviceToken, projectExternalId, path, priority);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetRevitServerModelPriority(string serviceToken, string projectExternalId, string path, int priority, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRevitServerModelPriority(serviceToken, projectExternalId, path, priority, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetRevitServerModelPriority(System.IAsyncResult result) {
            base.Channel.EndSetRevitServerModelPriority(result);
        }
        
        private System.IAsyncResult OnBeginSetRevitServerModelPriority(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string projectExternalId = ((string)(inValues[1]));
            string path = ((string)(inValues[2]));
            int priority = ((int)(inValues[3]));
            return this.BeginSetRevitServerModelPriority(serviceToken, projectExternalId, path, priority, callback, asyncState);
        }
        
        private object[] OnEndSetRevitServerModelPriority(System.IAsyncResult result) {
            this.EndSetRevitServerModelPriority(result);
            return null;
        }
        
        private void OnSetRevitServerModelPriorityCompleted(object state) {
            if ((this.SetRevitServerModelPriorityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetRevitServerModelPriorityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetRevitServerModelPriorityAsync(string serviceToken, string projectExternalId, string path, int priority) {
            this.SetRevitServerModelPriorityAsync(serviceToken, projectExternalId, path, priority, null);
        }
        
        public void SetRevitServerModelPriorityAsync(string serviceToken, string projectExternalId, string path, int priority, object userState) {
            if ((this.onBeginSetRevitServerModelPriorityDelegate == null)) {
                this.onBeginSetRevitServerModelPriorityDelegate = new BeginOperationDelegate(this.OnBeginSetRevitServerModelPriority);
            }
            if ((this.onEndSetRevitServerModelPriorityDelegate == null)) {
                this.onEndSetRevitServerModelPriorityDelegate = new EndOperationDelegate(this.OnEndSetRevitServerModelPriority);
            }
            if ((this.onSetRevitServerModelPriorityCompletedDelegate == null)) {
                this.onSetRevitServerModelPriorityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRevitServerModelPriorityCompleted);
            }
            base.InvokeAsync(this.onBeginSetRevitServerModelPriorityDelegate, new object[] {
                        serviceToken,
                        projectExternalId,
                        path,
                        priority}, this.onEndSetRevitServerModelPriorityDelegate, this.onSetRevitServerModelPriorityCompletedDelegate, userState);
        }
        
        public string GetRevitServerModelURN(string serviceToken, string projectExternalId, string path) {
            return base.Channel.GetRevitServerModelURN(serviceToken, projectExternalId, path);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRevitServerModelURN(string serviceToken, string projectExternalId, string path, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRevitServerModelURN(serviceToken, projectExternalId, path, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetRevitServerModelURN(System.IAsyncResult result) {
            return base.Channel.EndGetRevitServerModelURN(result);
        }
        
        private System.IAsyncResult OnBeginGetRevitServerModelURN(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string projectExternalId = ((string)(inValues[1]));
            string path = ((string)(inValues[2]));
            return this.BeginGetRevitServerModelURN(serviceToken, projectExternalId, path, callback, asyncState);
        }
        
        private object[] OnEndGetRevitServerModelURN(System.IAsyncResult result) {
            string retVal = this.EndGetRevitServerModelURN(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRevitServerModelURNCompleted(object state) {
            if ((this.GetRevitServerModelURNCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRevitServerModelURNCompleted(this, new GetRevitServerModelURNCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRevitServerModelURNAsync(string serviceToken, string projectExternalId, string path) {
            this.GetRevitServerModelURNAsync(serviceToken, projectExternalId, path, null);
        }
        
        public void GetRevitServerModelURNAsync(string serviceToken, string projectExternalId, string path, object userState) {
            if ((this.onBeginGetRevitServerModelURNDelegate == null)) {
                this.onBeginGetRevitServerModelURNDelegate = new BeginOperationDelegate(this.OnBeginGetRevitServerModelURN);
            }
            if ((this.onEndGetRevitServerModelURNDelegate == null)) {
                this.onEndGetRevitServerModelURNDelegate = new EndOperationDelegate(this.OnEndGetRevitServerModelURN);
            }
            if ((this.onGetRevitServerModelURNCompletedDelegate == null)) {
                this.onGetRevitServerModelURNCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRevitServerModelURNCompleted);
            }
            base.InvokeAsync(this.onBeginGetRevitServerModelURNDelegate, new object[] {
                        serviceToken,
                        projectExternalId,
                        path}, this.onEndGetRevitServerModelURNDelegate, this.onGetRevitServerModelURNCompletedDelegate, userState);
        }
        
        public void SetRevitServerModelURN(string serviceToken, string projectExternalId, string path, string URN) {
            base.Channel.SetRevitServerModelURN(serviceToken, projectExternalId, path, URN);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetRevitServerModelURN(string serviceToken, string projectExternalId, string path, string URN, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRevitServerModelURN(serviceToken, projectExternalId, path, URN, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetRevitServerModelURN(System.IAsyncResult result) {
            base.Channel.EndSetRevitServerModelURN(result);
        }
        
        private System.IAsyncResult OnBeginSetRevitServerModelURN(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            string projectExternalId = ((string)(inValues[1]));
            string path = ((string)(inValues[2]));
            string URN = ((string)(inValues[3]));
            return this.BeginSetRevitServerModelURN(serviceToken, projectExternalId, path, URN, callback, asyncState);
        }
        
        private object[] OnEndSetRevitServerModelURN(System.IAsyncResult result) {
            this.EndSetRevitServerModelURN(result);
            return null;
        }
        
        private void OnSetRevitServerModelURNCompleted(object state) {
            if ((this.SetRevitServerModelURNCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetRevitServerModelURNCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetRevitServerModelURNAsync(string serviceToken, string projectExternalId, string path, string URN) {
            this.SetRevitServerModelURNAsync(serviceToken, projectExternalId, path, URN, null);
        }
        
        public void SetRevitServerModelURNAsync(string serviceToken, string projectExternalId, string path, string URN, object userState) {
            if ((this.onBeginSetRevitServerModelURNDelegate == null)) {
                this.onBeginSetRevitServerModelURNDelegate = new BeginOperationDelegate(this.OnBeginSetRevitServerModelURN);
            }
            if ((this.onEndSetRevitServerModelURNDelegate == null)) {
                this.onEndSetRevitServerModelURNDelegate = new EndOperationDelegate(this.OnEndSetRevitServerModelURN);
            }
            if ((this.onSetRevitServerModelURNCompletedDelegate == null)) {
                this.onSetRevitServerModelURNCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRevitServerModelURNCompleted);
            }
            base.InvokeAsync(this.onBeginSetRevitServerModelURNDelegate, new object[] {
                        serviceToken,
                        projectExternalId,
                        path,
                        URN}, this.onEndSetRevitServerModelURNDelegate, this.onSetRevitServerModelURNCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.UploadFileResponse TaskServiceSoap.UploadFile(Clarity.DistributedTasks.TaskService.UploadFileRequest request) {
            return base.Channel.UploadFile(request);
        }
        
        public void UploadFile(string serviceToken, FileUploadDestination uploadDestination, byte[] fileContents, string location) {
            Clarity.DistributedTasks.TaskService.UploadFileRequest inValue = new Clarity.DistributedTasks.TaskService.UploadFileRequest();
            inValue.serviceToken = serviceToken;
            inValue.uploadDestination = uploadDestination;
            inValue.fileContents = fileContents;
            inValue.location = location;
            ((TaskServiceSoap)(this)).UploadFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginUploadFile(Clarity.DistributedTasks.TaskService.UploadFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadFile(string serviceToken, FileUploadDestination uploadDestination, byte[] fileContents, string location, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.UploadFileRequest inValue = new Clarity.DistributedTasks.TaskService.UploadFileRequest();
            inValue.serviceToken = serviceToken;
            inValue.uploadDestination = uploadDestination;
            inValue.fileContents = fileContents;
            inValue.location = location;
            return ((TaskServiceSoap)(this)).BeginUploadFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.UploadFileResponse TaskServiceSoap.EndUploadFile(System.IAsyncResult result) {
            return base.Channel.EndUploadFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUploadFile(System.IAsyncResult result) {
            ((TaskServiceSoap)(this)).EndUploadFile(result);
        }
        
        private System.IAsyncResult OnBeginUploadFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            FileUploadDestination uploadDestination = ((FileUploadDestination)(inValues[1]));
            byte[] fileContents = ((byte[])(inValues[2]));
            string location = ((string)(inValues[3]));
            return this.BeginUploadFile(serviceToken, uploadDestination, fileContents, location, callback, asyncState);
        }
        
        private object[] OnEndUploadFile(System.IAsyncResult result) {
            this.EndUploadFile(result);
            return null;
        }
        
        private void OnUploadFileCompleted(object state) {
            if ((this.UploadFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UploadFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadFileAsync(string serviceToken, FileUploadDestination uploadDestination, byte[] fileContents, string location) {
            this.UploadFileAsync(serviceToken, uploadDestination, fileContents, location, null);
        }
        
        public void UploadFileAsync(string serviceToken, FileUploadDestination uploadDestination, byte[] fileContents, string location, object userState) {
            if ((this.onBeginUploadFileDelegate == null)) {
                this.onBeginUploadFileDelegate = new BeginOperationDelegate(this.OnBeginUploadFile);
            }
            if ((this.onEndUploadFileDelegate == null)) {
                this.onEndUploadFileDelegate = new EndOperationDelegate(this.OnEndUploadFile);
            }
            if ((this.onUploadFileCompletedDelegate == null)) {
                this.onUploadFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadFileCompleted);
            }
            base.InvokeAsync(this.onBeginUploadFileDelegate, new object[] {
                        serviceToken,
                        uploadDestination,
                        fileContents,
                        location}, this.onEndUploadFileDelegate, this.onUploadFileCompletedDelegate, userState);
        }
        
        public string[] GetProjectOffices(string serviceToken) {
            return base.Channel.GetProjectOffices(serviceToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProjectOffices(string serviceToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProjectOffices(serviceToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetProjectOffices(System.IAsyncResult result) {
            return base.Channel.EndGetProjectOffices(result);
        }
        
        private System.IAsyncResult OnBeginGetProjectOffices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            return this.BeginGetProjectOffices(serviceToken, callback, asyncState);
        }
        
        private object[] OnEndGetProjectOffices(System.IAsyncResult result) {
            string[] retVal = this.EndGetProjectOffices(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProjectOfficesCompleted(object state) {
            if ((this.GetProjectOfficesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProjectOfficesCompleted(this, new GetProjectOfficesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProjectOfficesAsync(string serviceToken) {
            this.GetProjectOfficesAsync(serviceToken, null);
        }
        
        public void GetProjectOfficesAsync(string serviceToken, object userState) {
            if ((this.onBeginGetProjectOfficesDelegate == null)) {
                this.onBeginGetProjectOfficesDelegate = new BeginOperationDelegate(this.OnBeginGetProjectOffices);
            }
            if ((this.onEndGetProjectOfficesDelegate == null)) {
                this.onEndGetProjectOfficesDelegate = new EndOperationDelegate(this.OnEndGetProjectOffices);
            }
            if ((this.onGetProjectOfficesCompletedDelegate == null)) {
                this.onGetProjectOfficesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProjectOfficesCompleted);
            }
            base.InvokeAsync(this.onBeginGetProjectOfficesDelegate, new object[] {
                        serviceToken}, this.onEndGetProjectOfficesDelegate, this.onGetProjectOfficesCompletedDelegate, userState);
        }
        
        public void CleanFileFolder(string serviceToken, FileUploadDestination uploadDestination, string location) {
            base.Channel.CleanFileFolder(serviceToken, uploadDestination, location);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCleanFileFolder(string serviceToken, FileUploadDestination uploadDestination, string location, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCleanFileFolder(serviceToken, uploadDestination, location, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCleanFileFolder(System.IAsyncResult result) {
            base.Channel.EndCleanFileFolder(result);
        }
        
        private System.IAsyncResult OnBeginCleanFileFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            FileUploadDestination uploadDestination = ((FileUploadDestination)(inValues[1]));
            string location = ((string)(inValues[2]));
            return this.BeginCleanFileFolder(serviceToken, uploadDestination, location, callback, asyncState);
        }
        
        private object[] OnEndCleanFileFolder(System.IAsyncResult result) {
            this.EndCleanFileFolder(result);
            return null;
        }
        
        private void OnCleanFileFolderCompleted(object state) {
            if ((this.CleanFileFolderCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CleanFileFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CleanFileFolderAsync(string serviceToken, FileUploadDestination uploadDestination, string location) {
            this.CleanFileFolderAsync(serviceToken, uploadDestination, location, null);
        }
        
        public void CleanFileFolderAsync(string serviceToken, FileUploadDestination uploadDestination, string location, object userState) {
            if ((this.onBeginCleanFileFolderDelegate == null)) {
                this.onBeginCleanFileFolderDelegate = new BeginOperationDelegate(this.OnBeginCleanFileFolder);
            }
            if ((this.onEndCleanFileFolderDelegate == null)) {
                this.onEndCleanFileFolderDelegate = new EndOperationDelegate(this.OnEndCleanFileFolder);
            }
            if ((this.onCleanFileFolderCompletedDelegate == null)) {
                this.onCleanFileFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCleanFileFolderCompleted);
            }
            base.InvokeAsync(this.onBeginCleanFileFolderDelegate, new object[] {
                        serviceToken,
                        uploadDestination,
                        location}, this.onEndCleanFileFolderDelegate, this.onCleanFileFolderCompletedDelegate, userState);
        }
        
        public WebTask GetTaskStatusDetailed(string serviceToken, int taskId) {
            return base.Channel.GetTaskStatusDetailed(serviceToken, taskId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTaskStatusDetailed(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTaskStatusDetailed(serviceToken, taskId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebTask EndGetTaskStatusDetailed(System.IAsyncResult result) {
            return base.Channel.EndGetTaskStatusDetailed(result);
        }
        
        private System.IAsyncResult OnBeginGetTaskStatusDetailed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            int taskId = ((int)(inValues[1]));
            return this.BeginGetTaskStatusDetailed(serviceToken, taskId, callback, asyncState);
        }
        
        private object[] OnEndGetTaskStatusDetailed(System.IAsyncResult result) {
            WebTask retVal = this.EndGetTaskStatusDetailed(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTaskStatusDetailedCompleted(object state) {
            if ((this.GetTaskStatusDetailedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTaskStatusDetailedCompleted(this, new GetTaskStatusDetailedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTaskStatusDetailedAsync(string serviceToken, int taskId) {
            this.GetTaskStatusDetailedAsync(serviceToken, taskId, null);
        }
        
        public void GetTaskStatusDetailedAsync(string serviceToken, int taskId, object userState) {
            if ((this.onBeginGetTaskStatusDetailedDelegate == null)) {
                this.onBeginGetTaskStatusDetailedDelegate = new BeginOperationDelegate(this.OnBeginGetTaskStatusDetailed);
            }
            if ((this.onEndGetTaskStatusDetailedDelegate == null)) {
                this.onEndGetTaskStatusDetailedDelegate = new EndOperationDelegate(this.OnEndGetTaskStatusDetailed);
            }
            if ((this.onGetTaskStatusDetailedCompletedDelegate == null)) {
                this.onGetTaskStatusDetailedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTaskStatusDetailedCompleted);
            }
            base.InvokeAsync(this.onBeginGetTaskStatusDetailedDelegate, new object[] {
                        serviceToken,
                        taskId}, this.onEndGetTaskStatusDetailedDelegate, this.onGetTaskStatusDetailedCompletedDelegate, userState);
        }
        
        public WebTaskPostAction LookupPostAction(string serviceToken, int taskId) {
            return base.Channel.LookupPostAction(serviceToken, taskId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLookupPostAction(string serviceToken, int taskId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupPostAction(serviceToken, taskId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebTaskPostAction EndLookupPostAction(System.IAsyncResult result) {
            return base.Channel.EndLookupPostAction(result);
        }
        
        private System.IAsyncResult OnBeginLookupPostAction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            int taskId = ((int)(inValues[1]));
            return this.BeginLookupPostAction(serviceToken, taskId, callback, asyncState);
        }
        
        private object[] OnEndLookupPostAction(System.IAsyncResult result) {
            WebTaskPostAction retVal = this.EndLookupPostAction(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLookupPostActionCompleted(object state) {
            if ((this.LookupPostActionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LookupPostActionCompleted(this, new LookupPostActionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LookupPostActionAsync(string serviceToken, int taskId) {
            this.LookupPostActionAsync(serviceToken, taskId, null);
        }
        
        public void LookupPostActionAsync(string serviceToken, int taskId, object userState) {
            if ((this.onBeginLookupPostActionDelegate == null)) {
                this.onBeginLookupPostActionDelegate = new BeginOperationDelegate(this.OnBeginLookupPostAction);
            }
            if ((this.onEndLookupPostActionDelegate == null)) {
                this.onEndLookupPostActionDelegate = new EndOperationDelegate(this.OnEndLookupPostAction);
            }
            if ((this.onLookupPostActionCompletedDelegate == null)) {
                this.onLookupPostActionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLookupPostActionCompleted);
            }
            base.InvokeAsync(this.onBeginLookupPostActionDelegate, new object[] {
                        serviceToken,
                        taskId}, this.onEndLookupPostActionDelegate, this.onLookupPostActionCompletedDelegate, userState);
        }
        
        public WebPaperSize[] GetAllPaperSizes(string serviceToken) {
            return base.Channel.GetAllPaperSizes(serviceToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPaperSizes(string serviceToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPaperSizes(serviceToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WebPaperSize[] EndGetAllPaperSizes(System.IAsyncResult result) {
            return base.Channel.EndGetAllPaperSizes(result);
        }
        
        private System.IAsyncResult OnBeginGetAllPaperSizes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serviceToken = ((string)(inValues[0]));
            return this.BeginGetAllPaperSizes(serviceToken, callback, asyncState);
        }
        
        private object[] OnEndGetAllPaperSizes(System.IAsyncResult result) {
            WebPaperSize[] retVal = this.EndGetAllPaperSizes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllPaperSizesCompleted(object state) {
            if ((this.GetAllPaperSizesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPaperSizesCompleted(this, new GetAllPaperSizesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllPaperSizesAsync(string serviceToken) {
            this.GetAllPaperSizesAsync(serviceToken, null);
        }
        
        public void GetAllPaperSizesAsync(string serviceToken, object userState) {
            if ((this.onBeginGetAllPaperSizesDelegate == null)) {
                this.onBeginGetAllPaperSizesDelegate = new BeginOperationDelegate(this.OnBeginGetAllPaperSizes);
            }
            if ((this.onEndGetAllPaperSizesDelegate == null)) {
                this.onEndGetAllPaperSizesDelegate = new EndOperationDelegate(this.OnEndGetAllPaperSizes);
            }
            if ((this.onGetAllPaperSizesCompletedDelegate == null)) {
                this.onGetAllPaperSizesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPaperSizesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllPaperSizesDelegate, new object[] {
                        serviceToken}, this.onEndGetAllPaperSizesDelegate, this.onGetAllPaperSizesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.SendEmailResponse TaskServiceSoap.SendEmail(Clarity.DistributedTasks.TaskService.SendEmailRequest request) {
            return base.Channel.SendEmail(request);
        }
        
        public void SendEmail(ClarityServiceHeader ClarityServiceHeader, string projectId, string recipients, string subject, bool highPriority, string content) {
            Clarity.DistributedTasks.TaskService.SendEmailRequest inValue = new Clarity.DistributedTasks.TaskService.SendEmailRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            inValue.recipients = recipients;
            inValue.subject = subject;
            inValue.highPriority = highPriority;
            inValue.content = content;
            ((TaskServiceSoap)(this)).SendEmail(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TaskServiceSoap.BeginSendEmail(Clarity.DistributedTasks.TaskService.SendEmailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEmail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEmail(ClarityServiceHeader ClarityServiceHeader, string projectId, string recipients, string subject, bool highPriority, string content, System.AsyncCallback callback, object asyncState) {
            Clarity.DistributedTasks.TaskService.SendEmailRequest inValue = new Clarity.DistributedTasks.TaskService.SendEmailRequest();
            inValue.ClarityServiceHeader = ClarityServiceHeader;
            inValue.projectId = projectId;
            inValue.recipients = recipients;
            inValue.subject = subject;
            inValue.highPriority = highPriority;
            inValue.content = content;
            return ((TaskServiceSoap)(this)).BeginSendEmail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Clarity.DistributedTasks.TaskService.SendEmailResponse TaskServiceSoap.EndSendEmail(System.IAsyncResult result) {
            return base.Channel.EndSendEmail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendEmail(System.IAsyncResult result) {
            ((TaskServiceSoap)(this)).EndSendEmail(result);
        }
        
        private System.IAsyncResult OnBeginSendEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClarityServiceHeader ClarityServiceHeader = ((Clarity.DistributedTasks.TaskService.ClarityServiceHeader)(inValues[0]));
            string projectId = ((string)(inValues[1]));
            string recipients = ((string)(inValues[2]));
            string subject = ((string)(inValues[3]));
            bool highPriority = ((bool)(inValues[4]));
            string content = ((string)(inValues[5]));
            return this.BeginSendEmail(ClarityServiceHeader, projectId, recipients, subject, highPriority, content, callback, asyncState);
        }
        
        private object[] OnEndSendEmail(System.IAsyncResult result) {
            this.EndSendEmail(result);
            return null;
        }
        
        private void OnSendEmailCompleted(object state) {
            if ((this.SendEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendEmailAsync(ClarityServiceHeader ClarityServiceHeader, string projectId, string recipients, string subject, bool highPriority, string content) {
            this.SendEmailAsync(ClarityServiceHeader, projectId, recipients, subject, highPriority, content, null);
        }
        
        public void SendEmailAsync(ClarityServiceHeader ClarityServiceHeader, string projectId, string recipients, string subject, bool highPriority, string content, object userState) {
            if ((this.onBeginSendEmailDelegate == null)) {
                this.onBeginSendEmailDelegate = new BeginOperationDelegate(this.OnBeginSendEmail);
            }
            if ((this.onEndSendEmailDelegate == null)) {
                this.onEndSendEmailDelegate = new EndOperationDelegate(this.OnEndSendEmail);
            }
            if ((this.onSendEmailCompletedDelegate == null)) {
                this.onSendEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendEmailDelegate, new object[] {
                        ClarityServiceHeader,
                        projectId,
                        recipients,
                        subject,
                        highPriority,
                        content}, this.onEndSendEmailDelegate, this.onSendEmailCompletedDelegate, userState);
        }
    }
}
