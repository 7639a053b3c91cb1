namespace Clarity.DistributedTasks.TaskService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectModelTaskSchedules", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class GetProjectModelTaskSchedulesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.taskvendor.example/TaskService")]
        public Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public string projectIdentifier;
        
        public GetProjectModelTaskSchedulesRequest() {
        }
        
        public GetProjectModelTaskSchedulesRequest(Clarity.DistributedTasks.TaskService.ClarityServiceHeader ClarityServiceHeader, string projectIdentifier) {
            this.ClarityServiceHeader = ClarityServiceHeader;
            this.projectIdentifier = projectIdentifier;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectModelTaskSchedulesResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class GetProjectModelTaskSchedulesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public Clarity.DistributedTasks.TaskService.WebTaskSchedule[] GetProjectModelTaskSchedulesResult;
        
        public GetProjectModelTaskSchedulesResponse() {
        }
        
        public GetProjectModelTaskSchedulesResponse(Clarity.DistributedTasks.TaskService.WebTaskSchedule[] GetProjectModelTaskSchedulesResult) {
            this.GetProjectModelTaskSchedulesResult = GetProjectModelTaskSchedulesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetModelProjectResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class GetModelProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public string GetModelProjectResult;
        
        public GetModelProjectResponse() {
        }
        
        public GetModelProjectResponse(string GetModelProjectResult) {
            this.GetModelProjectResult = GetModelProjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoesModelExistInProjectResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class DoesModelExistInProjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public bool DoesModelExistInProjectResult;
        
        public DoesModelExistInProjectResponse() {
        }
        
        public DoesModelExistInProjectResponse(bool DoesModelExistInProjectResult) {
            this.DoesModelExistInProjectResult = DoesModelExistInProjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProjectTaskSchedulesResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class GetProjectTaskSchedulesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public Clarity.DistributedTasks.TaskService.WebTaskSchedule[] GetProjectTaskSchedulesResult;
        
        public GetProjectTaskSchedulesResponse() {
        }
        
        public GetProjectTaskSchedulesResponse(Clarity.DistributedTasks.TaskService.WebTaskSchedule[] GetProjectTaskSchedulesResult) {
            this.GetProjectTaskSchedulesResult = GetProjectTaskSchedulesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateProjectTaskResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class CreateProjectTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public int CreateProjectTaskResult;
        
        public CreateProjectTaskResponse() {
        }
        
        public CreateProjectTaskResponse(int CreateProjectTaskResult) {
            this.CreateProjectTaskResult = CreateProjectTaskResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateProjectFileTaskResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class CreateProjectFileTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.taskvendor.example/TaskService", Order=0)]
        public int CreateProjectFileTaskResult;
        
        public CreateProjectFileTaskResponse() {
        }
        
        public CreateProjectFileTaskResponse(int CreateProjectFileTaskResult) {
            this.CreateProjectFileTaskResult = CreateProjectFileTaskResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFileResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class UploadFileResponse {
        
        public UploadFileResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendEmailResponse", WrapperNamespace="http://www.taskvendor.example/TaskService", IsWrapped=true)]
    internal class SendEmailResponse {
        
        public SendEmailResponse() {
        }
    }
}
