namespace Clarity.DistributedTasks.TaskService {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetModelProject", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class GetModelProjectRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.taskvendor.example/TaskService")]
        public Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public string modelIdentifier;
        
        public GetModelProjectRequest() {
        }
        
        public GetModelProjectRequest(Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader, string modelIdentifier) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.modelIdentifier = modelIdentifier;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoesModelExistInProject", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class DoesModelExistInProjectRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.taskvendor.example/TaskService")]
        public Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public string modelIdentifier;
        
        public DoesModelExistInProjectRequest() {
        }
        
        public DoesModelExistInProjectRequest(Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader, string modelIdentifier) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.modelIdentifier = modelIdentifier;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectTaskSchedules", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class GetProjectTaskSchedulesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.taskvendor.example/TaskService")]
        public Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public string projectName;
        
        public GetProjectTaskSchedulesRequest() {
        }
        
        public GetProjectTaskSchedulesRequest(Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader, string projectName) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectName = projectName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateProjectTask", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class CreateProjectTaskRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.taskvendor.example/TaskService")]
        public Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public int taskScheduleId;
        
        public CreateProjectTaskRequest() {
        }
        
        public CreateProjectTaskRequest(Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader, int taskScheduleId) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.taskScheduleId = taskScheduleId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateProjectFileTask", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class CreateProjectFileTaskRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.taskvendor.example/TaskService")]
        public Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public int taskScheduleId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=1)]
        public string modelName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=2)]
        public Clarity.DistributedTasks.TaskService.WebTaskParameter[] overrideParams;
        
        public CreateProjectFileTaskRequest() {
        }
        
        public CreateProjectFileTaskRequest(Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader, int taskScheduleId, string modelName, Clarity.DistributedTasks.TaskService.WebTaskParameter[] overrideParams) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.taskScheduleId = taskScheduleId;
            this.modelName = modelName;
            this.overrideParams = overrideParams;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFile", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class UploadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public string serviceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=1)]
        public Clarity.DistributedTasks.TaskService.FileUploadDestination uploadDestination;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] fileContents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=3)]
        public string location;
        
        public UploadFileRequest() {
        }
        
        public UploadFileRequest(string serviceToken, Clarity.DistributedTasks.TaskService.FileUploadDestination uploadDestination, byte[] fileContents, string location) {
            this.serviceToken = serviceToken;
            this.uploadDestination = uploadDestination;
            this.fileContents = fileContents;
            this.location = location;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendEmail", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class SendEmailRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.taskvendor.example/TaskService")]
        public Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public string projectId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=1)]
        public string recipients;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=2)]
        public string subject;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=3)]
        public bool highPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=4)]
        public string content;
        
        public SendEmailRequest() {
        }
        
        public SendEmailRequest(Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader, string projectId, string recipients, string subject, bool highPriority, string content) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectId = projectId;
            this.recipients = recipients;
            this.subject = subject;
            this.highPriority = highPriority;
            this.content = content;
        }
    }
}
